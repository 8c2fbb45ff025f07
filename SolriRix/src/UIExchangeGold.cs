/*
 * Window for trading diamonds for gold, limited by the player's VIP entry. InitLabels fills the
 * tip, the remaining count, the gold amount and the next diamond cost from that entry, the
 * player's level and the number of exchanges already made. It runs on open and on each
 * C2C_ExchangeGoldRefresh notification. Both exchange buttons check the remaining count before
 * sending a request, and show an error tip when none remain.
 */
using UnityEngine;
using S1;

public class UIExchangeGold : UIWindow
{
    // 退出按钮
    public GameObject btn_close;
    // 兑换按钮
    public GameObject btn_exchange;
    // 全部兑换
    public GameObject btn_exchangeAll;

    public UILabel lab_tips;
    public UILabel lab_exchangeGold;
    public UILabel lab_expendDiamond;
    public UILabel lab_remainNumber;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Container/btn_close", ref btn_close);
        QUtil.FindTo(transform, "Container/btn_Exchange", ref btn_exchange);
        QUtil.FindTo(transform, "Container/btn_ExchangeAll", ref btn_exchangeAll);
        QUtil.FindTo<UILabel>(transform, "Container/ExchangeUI/lab_tips", ref lab_tips);
        QUtil.FindTo<UILabel>(transform, "Container/ExchangeUI/goldNumber/Label", ref lab_exchangeGold);
        QUtil.FindTo<UILabel>(transform, "Container/ExchangeUI/diamondNumber/Label", ref lab_expendDiamond);
        QUtil.FindTo<UILabel>(transform, "Container/ExchangeUI/lab_TodayExchangeNum", ref lab_remainNumber);
    }

    protected override void OnInit()
    {
        // Handlers are assigned with =, which replaces any earlier handler on the same button.
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_exchange).onClick = Exchange_Click;
        GameButton.Get(btn_exchangeAll).onClick = ExchangeAll_Click;
        // 监听初始化金额兑换回馈
        ListeningNotify(eNotifyMessage.C2C_ExchangeGoldRefresh, InitLabels,false);
    }

    void InitLabels(object obj)
    {
        int n_Vip = GameClient.Instance.m_UserData.n_vip;
        VipData myvipData = GetMyVipData();
        GameUIExtend.TextLocalize(lab_tips, "exchange_gold_tips_{2}", n_Vip.ToString(), myvipData.transGoldTimes.ToString());
        // Remaining exchanges are the VIP allowance minus those already made; e.g. 10 allowed and
        // 3 made leaves 7.
        int n_remainNumber = myvipData.transGoldTimes - GameClient.Instance.n_PlayerGoldExchangeNumber;
        GameUIExtend.TextLocalize(lab_remainNumber, "exchange_gold_remainNumber_{1}", n_remainNumber.ToString());
        // The value from GetExchangeGoldByLevel for the current level goes into the gold label.
        int n_expendDiamond = Singleton<ExchangeMgr>.Instance.GetExchangeGoldByLevel(GameClient.Instance.m_UserData.CurLevel);
        GameUIExtend.TextLocalize(lab_exchangeGold, "exchange_gold_exchangGold_{1}", n_expendDiamond.ToString());
        // The price is looked up for the next exchange, so after 3 exchanges the price for number
        // 4 is shown.
        int n_expendDi = Singleton<ExchangeMgr>.Instance.GetExpendDiamondByNumber(GameClient.Instance.n_PlayerGoldExchangeNumber + 1);
        GameUIExtend.TextLocalize(lab_expendDiamond, "exchange_gold_expendDiamond_{1}", n_expendDi.ToString());

    }
    public override void OnOpenWindow(object data)
    {
        InitLabels(null);
    }

    ///点击全部兑换
    eClickResult ExchangeAll_Click(GameButton gb)
    {
        VipData myvipData = GetMyVipData();
        // A request is sent only while at least one exchange remains; otherwise the errorCode_1003
        // tip is shown.
        if (myvipData.transGoldTimes - GameClient.Instance.n_PlayerGoldExchangeNumber > 0)
        {
            MessagesSend.GoldExchangeAll();
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1003"), true);
        }
       
        return eClickResult.None;
    }

    /// <summary>
    /// Reads dic_VipArray at n_vip + 1, so VIP level 0 reads entry 1; shared by InitLabels and both
    /// click handlers.
    /// </summary>
    static VipData GetMyVipData()
    {
        int n_Vip = GameClient.Instance.m_UserData.n_vip;
        return Singleton<GameVip>.Instance.dic_VipArray[n_Vip + 1];
    }

    /// 点击兑换
    eClickResult Exchange_Click(GameButton gb)
    {
        VipData myvipData = GetMyVipData();
        // Same remaining-count check as exchange-all, for a single exchange.
        if (myvipData.transGoldTimes - GameClient.Instance.n_PlayerGoldExchangeNumber > 0)
        {
            MessagesSend.GoldExchange();
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1003"), true);
        }
        return eClickResult.None;
    }

    eClickResult Close_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }
}
