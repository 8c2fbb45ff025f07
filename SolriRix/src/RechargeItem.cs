/*
 * Shows one diamond-recharge entry. InitItem copies a MallRecharge record's id, icon, name and
 * price into the bound widgets, wires the two buttons, and sets the first-recharge double flag.
 * Both click handlers send the stored id, so InitItem must run before either button is pressed.
 */
using System;
using UnityEngine;

public class RechargeItem : MonoBehaviour, IItem<int>, IBindComponent
{
    public GameIcon itemIcon;
    public GameObject itemDoubleFlag;//首充双倍标识
    public UILabel itemCostLabel;
    public GameObject btn_EnterRecharge;
    
    int i_SaveIndex;
    
    #region IBindComponent Members
    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(transform, "GameIcon", ref this.itemIcon);
        QUtil.FindTo<UILabel>(transform, "CostLabel", ref itemCostLabel);
        QUtil.FindTo(transform, "FirstDoubleFlag", ref itemDoubleFlag);
        QUtil.FindTo(transform, "Btn_EnterRecharge", ref btn_EnterRecharge);
    }
    #endregion
    
    #region IItem<int> Members
    public void SetData(int data)
    {

    }
    #endregion
    
    public void InitItem(MallRecharge mr)
    {
        // Kept for the click handlers, which run later and see only this id.
        i_SaveIndex = mr.id;

        itemIcon.SetIcon(eIconType.item,mr.iconName,0);
        itemCostLabel.text = BaseUI.GetLocalizeText("mallRmb") + mr.itemCost.ToString();
        itemIcon.SetName(mr.itemName);

        //设置点击充值按钮的响应
        GameButton.Get(btn_EnterRecharge).onClick = Click_EnterRecharge;
        GameButton.Get(itemIcon.gameObject).onClick = Click_ShowTips;

        // The double flag shows only when the record has isDouble == 1 and the player's recharge
        // history does not yet contain this id. Once the id is recorded, the next InitItem hides
        // the flag.
        if (mr.isDouble == 1 && !GameClient.Instance.m_UserData.list_historyRechargeDiamondID.Contains(mr.id))//首冲双倍
        {
            itemDoubleFlag.SetActive(true);
        }
        else
        {
            itemDoubleFlag.SetActive(false);
        }
    }

    public eClickResult Click_ShowTips(GameButton go)
    {
        // The third value is 1 while the double flag is visible in the hierarchy, so the tips view
        // learns whether double applies.
        NotifySystem.Send(eNotifyMessage.C2C_Mall_Show_Tips, new int[] { (int)BelongtoType.Gocheck_Diamond, i_SaveIndex,itemDoubleFlag.activeInHierarchy?1:0 });
        return eClickResult.None;
    }

    /// <summary>
    /// 点击跳转充值界面
    /// </summary>
    public eClickResult Click_EnterRecharge(GameButton go)
    {
        MessagesSend.RequsestRecharge(i_SaveIndex);
        return eClickResult.None;
    }
}
