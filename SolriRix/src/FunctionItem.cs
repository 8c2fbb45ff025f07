/*
 * One cell of the mall's function grid. FunctionView gives each cell a function id through
 * SetData, then a price through InitItem, then a name and a button state. The icon type chosen in
 * InitItem drives later behaviour: only a diamond icon gets a green Enter button and a
 * confirmation popup, while a skill icon gets a gray button and a tip. When the player confirms
 * the popup, EnterBuy looks up the stored id in GameMall's function table and sends either a
 * function purchase or a skill learn request.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionItem : MonoBehaviour,IItem<int>,IBindComponent {

    public GameIcon itemIcon;                                                     //节点图标
    public UILabel itemCostLabel;                                                 //价格数值
    public UISprite enterSprite;                                                  //Enter按钮sprite
    public GameObject btn_Enter;                                                  //Enter按钮
    /// <summary>
    /// This is the dic_MallFunction key set by SetData. GetId, the tips message and EnterBuy read
    /// it back.
    /// </summary>
    private int i_SaveIndex;                                                      //节点序列
    /// <summary>
    /// The price shown in the confirmation popup, copied from InitItem's i_CostCount.
    /// </summary>
    private int i_SaveCost;                                                       //装备消耗

    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(transform, "GameIcon", ref itemIcon);
        QUtil.FindTo<UILabel>(transform, "CostLabel", ref itemCostLabel);
        QUtil.FindTo<UISprite>(transform, "Btn_Enter/Background", ref enterSprite);
        QUtil.FindTo(transform, "Btn_Enter", ref btn_Enter);
    }

    public void SetData(int data)
    {
        i_SaveIndex = data;
        // Both handlers are reassigned on every SetData, so a reused cell never keeps the click
        // target of its previous entry.
        GameButton.Get(btn_Enter).onClick = Click_EnterRecharge;
        GameButton.Get(itemIcon.gameObject).onClick = Click_ShowTips;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="s_Icon">图标</param>
    /// <param name="i_DiamondCount">花费钻石</param>
    /// <param name="i_CostCount">消费金额</param>
    public void InitItem(string s_Icon, int i_DiamondCount, int i_CostCount)
    {
        //价格为钻石
        if (s_Icon == string.Empty)
        {
            // An empty icon name selects the diamond icon. That choice makes SetNormalButton and
            // Click_EnterRecharge treat the cell as buyable.
            itemIcon.SetIcon(eIconType.diamond, 0);
        }
        else
        {
            itemIcon.SetIcon(eIconType.skill, s_Icon, 0);
        }
        // The label is the localized prefix followed by the raw number, so a cost of 60 shows the
        // prefix text and then 60.
        itemCostLabel.text = BaseUI.GetLocalizeText("mallDiamonds") + i_CostCount.ToString();
        i_SaveCost = i_CostCount;
    }
    /// <summary>
    /// 设置功能名称
    /// </summary>
    /// <param name="s_Name"></param>
    public void SetName(string s_Name)
    {
        itemIcon.SetName(s_Name);
    }

    /// <summary>
    /// 设置不能按钮
    /// </summary>
    public void SetEmptyButton()
    {
        // Disabling the collider is what actually blocks clicks; the gray background is only the
        // visual cue.
        btn_Enter.GetComponent<BoxCollider>().enabled = false;
        GameUIExtend.SetButtonBackground(enterSprite, eButtonBackground.Normal_Gray);
    }

    /// <summary>
    /// 设置能点按钮
    /// </summary>
    public void SetNormalButton() {

        btn_Enter.GetComponent<BoxCollider>().enabled = true;
        // The collider is turned back on for every icon type, but only a diamond icon gets the
        // green background. For any other type, Click_EnterRecharge shows a tip instead of buying.
        if (itemIcon.m_type != eIconType.diamond)
        {
            GameUIExtend.SetButtonBackground(enterSprite, eButtonBackground.Normal_Gray);
        }
        else
        {
            GameUIExtend.SetButtonBackground(enterSprite, eButtonBackground.Normal_Green);
        }
        
    }

    /// <summary>
    /// 点击显示tips
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_ShowTips(GameButton go) {
        // The message carries the stored id after a leading 2, while PropItem sends the same
        // message with a leading 3.
        NotifySystem.Send(eNotifyMessage.C2C_Mall_Show_Tips, new int[]{2, i_SaveIndex});
        return eClickResult.None;
    }

    public void EnterBuy(object param) {
        // The stored id is used directly as the key, so it must exist in dic_MallFunction or the
        // lookup throws KeyNotFoundException.
        Dictionary<int, MallFunction> dic = Singleton<GameMall>.Instance.dic_MallFunction;
        // A type 1 entry is bought by its own id; for any other type, the entry's skillId is sent
        // to learn that skill.
        if (dic[i_SaveIndex].type == 1)
        {
            MessagesSend.MallFunctionBuy(i_SaveIndex);
        }
        else
        {
            int n_id = dic[i_SaveIndex].skillId;
            MessagesSend.LearnSkillByDiamond(n_id);
        }
    }

    /// <summary>
    /// 点击功能进行购买
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_EnterRecharge(GameButton go)
    {
        // This branch reads the icon type that InitItem set, so InitItem must have run before the
        // click is handled.
        if (itemIcon.m_type == eIconType.diamond)
        {
            string s_Text = BaseUI.GetLocalizeText("mallDiamonds") + i_SaveCost.ToString();
            s_Text = GameString.SetStringColor(s_Text, GameString.eColor.Blue);
            // EnterBuy is passed as the popup callback, so no request goes out until the player
            // confirms.
            GameCenter.ShowPopup(BaseUI.GetLocalizeText("mallBuyTips") + s_Text, EnterBuy);
        }
        else
        {
            GameCenter.TipsPool.ShowTips("功能尚未开放", true);
        }
         
        return eClickResult.None;
    }

    public int GetId() {
        return i_SaveIndex;
    }

}
