/*
 * Shows the growth-fund window, rebuilding its content through InitData at init time and again on
 * every S2C_ActivityResponse notification rather than in OnOpenWindow. InitData reads the fund
 * table data and the activity record, then fills the title, duration and a tip showing the fund's
 * table-wide diamond total. It then sets up the single action button for one of four states: not
 * yet invested, rebate claimable, rebate pending a higher level, or all rebates taken. Finally it
 * lists every rebate tier with a flag on tiers already received. Both button handlers only send
 * requests; the displayed state changes when the following notification reruns InitData.
 */
using UnityEngine;
using S1;
using QUtils;
using System.Collections.Generic;

/// <summary>
/// 成长基金
/// </summary>
public class UIActivity_GrowthFund : UIWindow
{
    public GameObject pfb_item;
    public UILabel lab_title;
    public UILabel lab_duration;

    public UILabel lab_tips;

    public UILabel lab_desc;

    public GameObject btn_close;
    public GameObject btn_invest;

    public UIGrid grid;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Prefabs/item", ref pfb_item);
        QUtil.FindTo<UILabel>(transform, "panel/title/Label", ref lab_title);
        QUtil.FindTo<UILabel>(transform, "panel/lab_duration", ref lab_duration);
        QUtil.FindTo<UILabel>(transform, "panel/container/lab_desc", ref lab_desc);
        QUtil.FindTo<UILabel>(transform, "panel/container/tips_bg/Label", ref lab_tips);
        QUtil.FindTo(transform, "panel/btn_close", ref btn_close);
        QUtil.FindTo(transform, "panel/container/btn_invest", ref btn_invest);
        QUtil.FindTo<UIGrid>(transform, "panel/container/ScrollView/Grid", ref grid);
    }
    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        // The content is filled here once at init; later updates come only through Refresh.
        InitData();
        //该活动需要实时更新
        ListeningNotify(eNotifyMessage.S2C_ActivityResponse, Refresh);
    }
    /// <summary>
    /// 活动数据改变时，需要重新获取数据展示
    /// </summary>
    /// <param name="obj"></param>
    void Refresh(object obj)
    {
        InitData();
    }
    void InitData()
    {
        var grownFundData = Singleton<ActivityMgr>.Instance.GetGrownFundData();
        var activity = Singleton<ActivityMgr>.Instance.GetActivity(5);
        // If either the fund data or the activity record is missing, the whole window is left as
        // it was.
        if (grownFundData != null && activity != null)
        {
            lab_title.text = activity.Name;
            GameUIExtend.TextLocalize(lab_duration, "activity_duration_{1}", activity.TimeDescribe);
            //领取总额显示
            var totalDiamond = grownFundData.GetTableTotalDiamond();
            // ListTitle is a format string that receives the table total as its first argument.
            lab_tips.text = string.Format(grownFundData.td.ListTitle, totalDiamond.ToString());

            var bg = btn_invest.GetComponent<UISprite>();
            var label = btn_invest.transform.GetChild(0).GetComponent<UILabel>();
            //状态描述
            var data = GameClient.Instance.activityData;
            // A nonzero buy time marks the fund as purchased.
            if (data.buyGrowthFundTime > 0)
            {//已经投资
                // Returns a pair: Key tells whether a rebate can be claimed now, and Value is the
                // rebate amount shown on the button. Example: (true, 200) gives a green button
                // labelled 200 bound to Receive_Click. (false, 200) gives a disabled button still
                // showing 200. (false, 0) hides the button.
                var kv = grownFundData.GetCurrentCanReceiveRebate(data.receivedGrowthFundLevel, GameClient.Instance.m_UserData.CurLevel);
                if (kv.Key)
                {//可领取返利
                    GameUIExtend.SetButtonBackground(bg, eButtonBackground.Normal_Green);
                    label.text = kv.Value.ToString();
                    GameButton.Get(btn_invest).onClick = Receive_Click;
                    GameButton.Get(btn_invest).Active = true;
                    lab_desc.text = string.Format(grownFundData.td.StateDescribe3, GameClient.Instance.m_UserData.CurLevel.ToString());
                }
                else
                {
                    if (kv.Value > 0)
                    {//返利未到领取等级
                        bg.spriteName = "ui_common_39";
                        label.text = kv.Value.ToString();
                        // The button keeps its label and sprite but is made inactive as a
                        // GameButton, so it cannot trigger a claim.
                        GameButton.Get(btn_invest).Active = false;
                        lab_desc.text = string.Format(grownFundData.td.StateDescribe2, GameClient.Instance.m_UserData.CurLevel.ToString());
                    }
                    else
                    {//已领取完所有的返利
                        GameButton.Get(btn_invest).Active = false;
                        // Both the GameButton flag and the GameObject are turned off, removing the
                        // button entirely.
                        btn_invest.SetActive(false);
                        lab_desc.text = string.Format(grownFundData.td.StateDescribe4, totalDiamond.ToString());
                    }
                }
            }
            else
            {
                GameUIExtend.SetButtonBackground(bg, eButtonBackground.Normal_Green);
                GameUIExtend.TextLocalize(label, "grownfund_invest");
                GameButton.Get(btn_invest).onClick = Invest_Click;
                // The not-invested description is formatted with the player's VIP level rather
                // than their character level.
                lab_desc.text = string.Format(grownFundData.td.StateDescribe1, GameClient.Instance.m_UserData.n_vip.ToString());
            }
            //返利显示
            List<KIVIClass> infos = grownFundData.GetRebates();
            // Each row is a prefab child whose lab_desc, lab_rebate and flag children are found by
            // name.
            QUtil.AddChilds<Transform>(grid, pfb_item, infos.Count, (tran, index) =>
            {
                var lab_level = tran.Find("lab_desc").GetComponent<UILabel>();
                var lab_rebate = tran.Find("lab_rebate").GetComponent<UILabel>();
                var kv = infos[index];
                lab_level.text = string.Format(grownFundData.td.RebateDescribe1, kv.Key.ToString());
                lab_rebate.text = string.Format(grownFundData.td.RebateDescribe2, kv.Value.ToString());
                // A tier is flagged once the received level reaches its key. Example: with a
                // received level of 30, a tier at 20 is flagged and a tier at 40 is not.
                tran.Find("flag").gameObject.SetActive(data.receivedGrowthFundLevel >= kv.Key);
            });
        }
    }
    /// <summary>
    /// 领取返利
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    eClickResult Receive_Click(GameButton gb)
    {
        // Takes no tier argument; which rebate is granted is left to the request's handling.
        MessagesSend.CSReceiveGrowthFund();
        return eClickResult.None;
    }
    /// <summary>
    /// 直接投资
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    eClickResult Invest_Click(GameButton gb)
    {
        MessagesSend.CSBuyGrowthFund();
        return eClickResult.None;
    }
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
