/*
 * Shows the account's roles and lets the player go back to login. Opening the window requests the
 * role list for the last-used server. The list reply and the sign-in reply both rebuild the grid
 * from GameClient.Instance.PlayerRoleArray, and OnEnable redraws from whatever array is already
 * cached. The sign-in reply also switches the game state to entering the game.
 */
using UnityEngine;

public class UISelectRole : UIWindow
{
    public GameObject btn_back;
    public GameObject roleItemPrefab;
    public UIGrid itemGrid;

    public override void BindComponent()
    {
        QUtil.FindTo<UIGrid>(transform, "panel/grid", ref itemGrid);
        QUtil.FindTo(transform, "btn_back", ref btn_back);
        QUtil.FindTo(transform, "Prefabs/roleItem", ref roleItemPrefab);
    }

    protected override void OnInit()
    {
        ListeningNotify(eNotifyMessage.S2C_SignIn_Back, RoleArrayServerBack, false); 
        ListeningNotify(eNotifyMessage.S2C_SignIn_Back, FightBack,false);
        //监听角色列表
        ListeningNotify(eNotifyMessage.S2C_Role_List_Back, RoleArrayServerBack, false);
        GameButton.Get(btn_back).onClick = Back_Click;
    }


    public override void OnOpenWindow(object data)
    {
        MessagesSend.PlayerList(GameClient.Instance.serverLastIndex.id.ToString());
    }

    protected override void OnEnable()
    {
        //刷新角色选择信息
        base.OnEnable();
        RoleArrayServerBack(null);
    }

    private void RoleArrayServerBack(object p_Obj)
    {
        S1.SCAccountData pSCLoginPlayerListMsg = GameClient.Instance.PlayerRoleArray;
        // With no role data yet, the grid is left untouched.
        if (pSCLoginPlayerListMsg.datas == null)
        {
            return;
        }

        // One row beyond the roles is built. With 3 roles, rows 0 to 2 get role data and row 3 is
        // laid out as the create-role slot.
        itemGrid.AddChilds<SelectRoleItem>(roleItemPrefab, pSCLoginPlayerListMsg.datas.Count + 1, (item, i) =>
        {
            if (i < pSCLoginPlayerListMsg.datas.Count)
            {
                item.SetData(pSCLoginPlayerListMsg.datas[i]);
            }
            else
            {
                item.SetCreateLayout();
            }
        });
    }

    private eClickResult Back_Click(GameButton gb)
    {
        Close();
        GameCenter.WindowManager.OpenWindow("UILogin", GameUIProxy.eUILayer.Normal);
        return eClickResult.None;
    }
    private void FightBack(object p_Obj)
    {
        //切换进入游戏场景
        GameCenter.StateController.SwitchState("entergame");   
    }
}
