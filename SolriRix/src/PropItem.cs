/*
 * A grid cell for one mall prop. SetData stores the prop id and binds the Enter and icon clicks,
 * and InitItem sets an item icon with a count and the diamond price. Pressing Enter opens a
 * confirmation popup that shows the price. Confirming it calls EnterBuy, which sends MallPropBuy
 * for the stored id.
 */
using UnityEngine;

public class PropItem : MonoBehaviour, IItem<int>, IBindComponent
{

    public GameIcon itemIcon;                                                     //节点图标
    public UILabel itemCostLabel;                                                 //价格数值
    public GameObject btn_Enter;                                                  //Enter按钮
    /// <summary>
    /// The dic_MallProp id stored by SetData. It is sent with both the tips message and the
    /// purchase request.
    /// </summary>
    private int i_SaveIndex;                                                      //节点序列
    /// <summary>
    /// The price shown in the popup, copied from InitItem's i_CostCount.
    /// </summary>
    private int i_SaveCost;                                                       //装备消耗

    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(transform, "GameIcon", ref itemIcon);
        QUtil.FindTo<UILabel>(transform, "CostLabel", ref itemCostLabel);
        QUtil.FindTo(transform, "Btn_Enter", ref btn_Enter);
    }

    public void SetData(int data)
    {
        i_SaveIndex = data;
        GameButton.Get(btn_Enter).onClick = Click_EnterRecharge;
        GameButton.Get(itemIcon.gameObject).onClick = Click_ShowTips;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="s_Icon">图标</param>
    /// <param name="i_DiamondCount">花费钻石</param>
    /// <param name="i_CostCount">消费金额</param>
    public void InitItem(string s_Icon, int i_DiamondCount, int i_CostCount, int i_ItemCount)
    {
        // i_ItemCount becomes the icon's count; PropView passes the table's itemValue here.
        itemIcon.SetIcon(eIconType.item, s_Icon, i_ItemCount);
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
    /// 点击显示tips
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_ShowTips(GameButton go)
    {
        // This is the same tips message that FunctionItem sends, with a leading 3 in place of 2.
        NotifySystem.Send(eNotifyMessage.C2C_Mall_Show_Tips, new int[] { 3, i_SaveIndex });
        return eClickResult.None;
    }

    public void EnterBuy(object param)
    {
        MessagesSend.MallPropBuy(i_SaveIndex);
    }

    /// <summary>
    /// 点击功能进行购买
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_EnterRecharge(GameButton go)
    {
        string s_Text = BaseUI.GetLocalizeText("mallDiamonds") + (i_SaveCost.ToString());
        s_Text = GameString.SetStringColor(s_Text, GameString.eColor.Blue);
        // Nothing is bought until the player confirms, and the popup then calls EnterBuy.
        GameCenter.ShowPopup(BaseUI.GetLocalizeText("mallBuyTips") + s_Text, EnterBuy);
        return eClickResult.None;
    }

}
