/*
 * Shows the cumulative-recharge reward list and rebuilds it when the window opens and whenever an
 * S2C_ActivityResponse notification arrives. Each open fills the title and duration from the
 * activity record, then creates one ActivityDataItem per cumulative-charge entry. An entry's state
 * comes from comparing the player's total recharged diamonds with its condition and checking the
 * list of already-received ids. Only claimable entries get a callback, which sends a claim request
 * by id; the list changes only when the next notification rebuilds it.
 */
using UnityEngine;

/// <summary>
/// 累计充值
/// </summary>
public class UIActivity_CumulativeCharge : UIWindow
{
    public UILabel lab_title;
    public GameObject pfb_item;
    public UIGrid grid;
    public GameObject btn_close;
    public UILabel lab_duration;

    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "panel/title/Label",ref lab_title);
        QUtil.FindTo(transform, "Prefabs/Item", ref pfb_item);
        QUtil.FindTo(transform, "panel/btn_close", ref btn_close);
        QUtil.FindTo<UIGrid>(transform, "panel/Scroll View/grid", ref grid);
        QUtil.FindTo<UILabel>(transform, "panel/lab_duration", ref lab_duration);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        ListeningNotify(eNotifyMessage.S2C_ActivityResponse, OnOpenWindow);
    }

    public override void OnOpenWindow(object data)
    {
        var ad = Singleton<ActivityMgr>.Instance.GetActivity(2);
        lab_title.text = ad.Name;
        GameUIExtend.TextLocalize(lab_duration, "activity_duration_{1}", ad.TimeDescribe);

        var datas = Singleton<ActivityMgr>.Instance.GetCumulativeChargeData();
        var rechargeIds = GameClient.Instance.activityData.receviedRechargeReward;
        var totalDiamond = GameClient.Instance.m_UserData.n_totalRechargeDiamond;

        QUtil.AddChilds<ActivityDataItem>(grid, pfb_item, datas.Count, (item, index) =>
        {
            var d = datas[index];
            // The threshold is checked before the received list, so an id listed as received still
            // shows CanNotReward if the total is below its condition. Example: with a total of
            // 500, a condition-300 entry whose id is not in the list is CanReward, and a
            // condition-1000 entry is CanNotReward.
            if (totalDiamond >= d.condition)
            {
                if (rechargeIds.Contains(d.id))
                {
                    item.SetData(d, ActivityDataItem.eItemState.AlreadReward);
                    // OnReward is assigned in every branch, so an item's callback is always set
                    // explicitly on each fill.
                    item.OnReward = null;
                }
                else
                {
                    item.SetData(d, ActivityDataItem.eItemState.CanReward);
                    item.OnReward = RewardItem;
                }
            }
            else
            {
                item.SetData(d, ActivityDataItem.eItemState.CanNotReward);
                item.OnReward = null;
            }
        });
    }

    void RewardItem(ActivityData ad)
    {
        // Sends only the entry id; the list's new state appears after the activity notification
        // triggers OnOpenWindow again.
        MessagesSend.CSReceiveAccumulatedRechargeReward(ad.id);
    }
    eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
