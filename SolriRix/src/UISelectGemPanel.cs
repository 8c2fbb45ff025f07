/*
 * Lets the player pick one gem from the bag and hands it to a callback supplied by the caller.
 * ShowSelectPanel stores the callback and fills the grid with one icon per bag item of gem type.
 * It also wires the grid's RadioButton so that each selection change shows that item in the
 * attached ItemInfoComponent. The inlay button reads the current entry back out of its appendInfo
 * and passes it to the callback, and both buttons close the window.
 */
using UnityEngine;
using System.Collections.Generic;
using S1;

public class UISelectGemPanel : UIWindow
{
    public UIGrid grid;//列表的根节点位置
    public GameObject btn_close;
    public GameObject btn_inalyGem;
    public GameObject pfb_item;//itemGrid 的预设

    private ItemInfoComponent com_ItemInfo;
    /// <summary>
    /// Set on each opening by ShowSelectPanel and given the chosen gem; it is null if the panel was
    /// never shown.
    /// </summary>
    private System.Action<ItemBase> enterAction;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Prefabs/item", ref pfb_item);
        QUtil.FindTo<UIGrid>(transform, "roleBag/Scroll View/Grid", ref grid);
        QUtil.FindTo(transform, "btn_close", ref btn_close);
        QUtil.FindTo(transform, "btn_inlayGem", ref btn_inalyGem);
    }

    protected override void OnInit()
    {
        com_ItemInfo = AppendComponent(eUIComponents.ItemInfoComponent, true) as ItemInfoComponent;
        com_ItemInfo.SetBackground(false);
        com_ItemInfo.SetComponentHeight(832);
        com_ItemInfo.SetComponentPosition(-192, 62);
    }

    /// <summary>
    /// 打开界面调用该方法
    /// </summary>
    /// <param name="action"></param>
    public void ShowSelectPanel(System.Action<ItemBase> action)
    {
        enterAction = action;
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_inalyGem).onClick = Inlay_Click;
        List<ItemBase> items = GameClient.Instance.ItemMap.FilterItems(ContainerType.Bag, (item) => { return item.ItemType == eItemType.Gem; });
        grid.AddChilds<GameIcon>(pfb_item, items.Count, (icon, i) =>
        {
            // The item is kept on the icon so SelectItem_Change and Inlay_Click can recover it
            // from the button's appendInfo.
            icon.appendInfo = items[i];
            icon.SetIcon(eIconType.equip, items[i].iconName, items[i].itemNum, items[i].quality);
        });
        RadioButton rb = grid.GetComponent<RadioButton>();
        rb.OnChange = SelectItem_Change;
        rb.Resets(0);
    }

    /// <summary>
    /// 选择item 改变装备事件
    /// </summary>
    /// <param name="index"></param>
    /// <param name="gb"></param>
    private void SelectItem_Change(int index, GameButton gb)
    {
        // A null button passes null to SetData rather than being dereferenced.
        com_ItemInfo.SetData(gb != null ? gb.appendInfo as ItemBase : null);
    }

    /// <summary>
    /// 镶嵌按钮监听事件
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult Inlay_Click(GameButton gb)
    {
        // Without a callback or a selected row nothing is sent, but the window still closes below.
        if(enterAction != null && grid.GetComponent<RadioButton>().Current != null)
        {
            enterAction(grid.GetComponent<RadioButton>().Current.appendInfo as ItemBase);
        }
        Close();
        return eClickResult.None;
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
