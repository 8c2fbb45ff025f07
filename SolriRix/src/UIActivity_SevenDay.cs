/*
 * Shows the seven-day login rewards, rebuilt when the window opens and on each
 * S2C_ActivityResponse notification. The day count since registration is computed from the server
 * time and the player's register time. Each reward entry's condition, a day number, is compared
 * with that count and with the list of received ids. This decides whether the entry is not yet
 * due, received, claimable or expired. Only the entry for the current day can be claimed, and its
 * callback sends the claim by id.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 七天登录
/// </summary>
public class UIActivity_SevenDay : UIWindow
{
    public UILabel lab_title;
    public GameObject pfb_item;
    public UIGrid grid;
    public GameObject btn_close;
    public UILabel lab_duration;

    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "panel/title/Label", ref lab_title);
        QUtil.FindTo(transform, "Prefabs/SevenDayItem", ref pfb_item);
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
        var ad = Singleton<ActivityMgr>.Instance.GetActivity(4);
        lab_title.text = ad.Name;
        GameUIExtend.TextLocalize(lab_duration, "activity_duration_{1}", ad.TimeDescribe);
        List<ActivityData> datas = Singleton<ActivityMgr>.Instance.GetSevenDayData();
        //当前注册后的第几天
        var nowDay = (QUtils.TimeConvert.DayOfDiff(GameClient.Instance.ServerTime, GameClient.Instance.m_UserData.l_registerTime) + 1);
        List<int> recevied = GameClient.Instance.activityData.receviedSevenDaysReward;
        QUtil.AddChilds<ActivityDataItem>(grid, pfb_item, datas.Count, (item, index) =>
         {
             var d = datas[index];
             // The future-day check runs first, so a received id whose day is still ahead shows
             // CanNotReward. Example: on nowDay 3, a day-5 entry is CanNotReward, an unreceived
             // day-3 entry is CanReward, and an unreceived day-2 entry is AlreadExpire.
             if (d.condition > nowDay)
             {
                 item.SetData(d, ActivityDataItem.eItemState.CanNotReward);
                 item.OnReward = null;
             }
             else if (recevied.Contains(d.id))
             {
                 item.SetData(d, ActivityDataItem.eItemState.AlreadReward);
                 item.OnReward = null;
             }
             else if (nowDay == d.condition)
             {
                 item.SetData(d, ActivityDataItem.eItemState.CanReward);
                 item.OnReward = RewardItem;
             }
             else
             {
                 // Reached only for past days not in the received list, so a missed day can no
                 // longer be claimed.
                 item.SetData(d, ActivityDataItem.eItemState.AlreadExpire);
                 item.OnReward = null;
             }
         });
    }

    void RewardItem(ActivityData ad)
    {
        MessagesSend.CSReceiveSevenDaysReward(ad.id);
    }
    eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
