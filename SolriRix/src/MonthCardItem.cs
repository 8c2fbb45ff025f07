/*
 * A row for one month card. SetData works out the row's state from the player's card data and the
 * server time. It looks up the card's cut time and last claim time by card id. When the cut time
 * exists and MoreThanOneDay reports no more than a day since it, the card can be claimed if it has
 * no claim record or its last claim is over a day old; otherwise it shows as claimed. Every other
 * case shows the buy button. SetState then shows one of the buy button, the claim button or the
 * claimed label, and binds the matching request handler.
 */
using UnityEngine;

public class MonthCardItem : MonoBehaviour,IItem<int>,IBindComponent {

    public GameIcon itemIcon;                                                     //节点图标
    public UILabel itemCostLabel;                                                 //价格数值
    public UILabel itemExplainLabel;                                              //月卡说明
    public GameObject btn_Enter;                                                  //Enter按钮
    public GameObject btn_Reward;                                                 //Reward按钮
    public GameObject lab_AlrReward;                                              //已领取

    /// <summary>
    /// The card key. It is used for both timestamp lookups, for the month card table, and for the
    /// buy and claim requests.
    /// </summary>
    private int cardId;

    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(transform, "GameIcon", ref itemIcon);
        QUtil.FindTo<UILabel>(transform, "CostLabel", ref itemCostLabel);
        QUtil.FindTo<UILabel>(transform, "ExplainLabel", ref itemExplainLabel);
        QUtil.FindTo(transform, "Btn_Enter", ref btn_Enter);
        QUtil.FindTo(transform, "Btn_Reward", ref btn_Reward);
        QUtil.FindTo(transform, "lab_alrReward", ref lab_AlrReward);
    }

    public void SetData(int data)
    {
        cardId = data;

        S1.SCPlayerCard cardData = GameClient.Instance.cardData;
        // The state stays 0 (buy) when there is no card data, no cut time for this card, or the
        // cut time is more than a day from server time.
        int state = 0;
        if (cardData != null)
        {
            // The null checks below cover the case where no entry in either list has this card's
            // key.
            S1.KIVSStruct cardCutTimeStamp = cardData.cardCutTime.Find(
                c =>
                {
                    return c.key == cardId;
                });
            S1.KIVSStruct receivedTimeStamp = cardData.receivedTime.Find(
                c =>
                {
                    return c.key == cardId;
                });
            if (cardCutTimeStamp != null)
            {
                // The stored value is a date string read with DateTime.Parse under the current
                // culture, so text that cannot be parsed throws FormatException.
                System.DateTime lastBuyTime = System.DateTime.Parse(cardCutTimeStamp.value);
                // Both comparisons use the server time as the reference, not the device clock.
                System.DateTime nowTime = QUtils.TimeConvert.ConvertTimestamp(GameClient.Instance.ServerTime);
                //是否超过一天
                if (!QUtils.TimeConvert.MoreThanOneDay(lastBuyTime, nowTime))
                {
                    if (receivedTimeStamp != null)
                    {
                        System.DateTime lastReceiveTime = System.DateTime.Parse(receivedTimeStamp.value);
                        //超过一天没领取
                        if (QUtils.TimeConvert.MoreThanOneDay(lastReceiveTime, nowTime))
                        {
                            state = 1;
                        }
                        else
                        {
                            state = 2;
                        }
                    }
                    else
                    {
                        // A card with no claim record can be claimed straight away.
                        state = 1;
                    }
                }
            }
        }

        // SetState binds the buy and claim button handlers; the icon handler is bound here for
        // every state.
        SetState(state);
        GameButton.Get(itemIcon.gameObject).onClick = Click_ShowTips;
    }

    /// <summary>
    /// state
    /// 0：可以买
    /// 1：可以领
    /// 2：已领取
    /// </summary>
    /// <param name="state"></param>
    private void SetState(int state)
    {
        // Each case sets all three objects, so a reused row never shows two of them at once. Only
        // the buy and claim cases bind a handler.
        switch (state)
        {
            //可以买
            case 0:
                btn_Enter.SetActive(true);
                btn_Reward.SetActive(false);
                lab_AlrReward.SetActive(false);
                GameButton.Get(btn_Enter).onClick = Click_EnterRecharge;
                break;
            //可以领
            case 1:
                btn_Enter.SetActive(false);
                btn_Reward.SetActive(true);
                lab_AlrReward.SetActive(false);
                // cardId must be a key in dic_MallMonthCard. The claim button shows that entry's
                // itemDiamond.
                MallMonthCard mmc = Singleton<GameMall>.Instance.dic_MallMonthCard[cardId];
                // The amount is shown by a child named value under the claim button.
                UILabel dayRwd = btn_Reward.transform.Find("value").GetComponent<UILabel>();
                dayRwd.text = mmc.itemDiamond.ToString();
                GameButton.Get(btn_Reward).onClick = Click_Reward;
                break;
            //已领取
            case 2:
                btn_Enter.SetActive(false);
                btn_Reward.SetActive(false);
                lab_AlrReward.SetActive(true);
                break;
        }
        
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="s_Icon">图标</param>
    /// <param name="i_DiamondCount">花费钻石</param>
    /// <param name="i_CostCount">消费金额</param>
    public void InitItem(string s_Icon, int i_DiamondCount, int i_CostCount)
    {
        //价格为钻石 目前月卡设定的图标是钻石的
        itemIcon.SetIcon(eIconType.diamond, 0);
        // The label is the mallRmb text followed by i_CostCount. MonthCardView fills that value
        // from the table's itemCost.
        itemCostLabel.text = BaseUI.GetLocalizeText("mallRmb") + i_CostCount.ToString();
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
    /// 设置月卡说明
    /// </summary>
    /// <param name="s_Explain"></param>
    public void SetExplain(string s_Explain)
    {
        itemExplainLabel.text = s_Explain;
    }

    /// <summary>
    /// 点击显示tips
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_ShowTips(GameButton go) {
        return eClickResult.None;
    }

    /// <summary>
    /// 领取月卡
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult Click_Reward(GameButton gb)
    {
        // This only sends the claim request. The row's shown state does not change until SetData
        // runs again.
        MessagesSend.CSReceiveCardRebate(cardId);
        return eClickResult.None;
    }

    /// <summary>
    /// 点击功能进行购买
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_EnterRecharge(GameButton go)
    {
        // Unlike FunctionItem and PropItem, the buy request goes out right away, with no
        // confirmation popup.
        MessagesSend.CSBuyCard(cardId);

        return eClickResult.None;
    }

}
