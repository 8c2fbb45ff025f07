/*
 * Renders one day of a seven-day sign-in reward. SetData shows the activity name, fills the grid
 * with one icon per reward, and picks a state from the player's day since registration and the
 * list of days already claimed. SetItemState then shows the claimed or expired marker or the claim
 * button. Only the claimable state wires the button, whose click sends this item's day to the
 * server.
 */
using System;
using QUtils;
using UnityEngine;

public class SevenDayRewardItem : MonoBehaviour, IBindComponent
{
    public GameObject pfb_Icon;
    public UILabel lab_name;
    public UIGrid grid;
    public GameObject btn_reward;
    public GameObject go_alreadyReward;
    public GameObject go_alreadyExpire;


    private ActivityData data;
    /// <summary>
    /// The 1-based day of this entry, compared with the player's current day and sent with the
    /// claim request.
    /// </summary>
    private int day;

    enum eItemState
    { 
        CanReward,
        AlreadReward,
        AlreadExpire,
        CanNotReward,
    }


    public void BindComponent()
    {
        QUtil.FindTo(transform, "IconItem", ref pfb_Icon);
        QUtil.FindTo<UILabel>(transform, "name", ref lab_name);
        QUtil.FindTo<UIGrid>(transform, "grid", ref grid);
        QUtil.FindTo(transform, "btn_reward", ref btn_reward);
        QUtil.FindTo(transform, "rewardFlag", ref go_alreadyReward);
        QUtil.FindTo(transform, "expireFlag", ref go_alreadyExpire);
    }

    public void SetData(ActivityData ad, int day)
    {
        data = ad;
        this.day = day;
        lab_name.text = ad.name;

       


        System.Collections.Generic.List<int> receviedDays = GameClient.Instance.activityData.receviedSevenDaysReward;

        //设置奖励物品
        QUtil.AddChilds<GameIcon>(grid, pfb_Icon, ad.items.Count, (icon, index) =>
        {
            KIVIClass kiv = ad.items[index];
            // The reward key is either the gold or diamond currency type, shown as that currency
            // with its amount, or else an item id looked up through ItemMgr.
            switch (kiv.Key)
            {
                case (int)RewardItemType.Gold:
                    icon.SetIcon(eIconType.gold, kiv.Value);
                    break;
                case (int)RewardItemType.Diamond:
                    icon.SetIcon(eIconType.diamond, kiv.Value);
                    break;
                default:
                    ItemDataBase itemData = Singleton<ItemMgr>.Instance.GetBaseData(kiv.Key);
                    icon.SetItem(itemData, kiv.Value);
                    break;
            }
            icon.gameObject.SetActive(true);
        });

        // Adding 1 makes the registration day day 1. The checks then run in order: a later day is
        // not yet claimable, a claimed day shows as claimed, today is claimable, and an earlier
        // unclaimed day is expired. So on day 3, day 5 waits, day 3 can be claimed, and an
        // unclaimed day 1 is expired.
        int curDay = TimeConvert.DayOfDiff(GameClient.Instance.ServerTime, GameClient.Instance.m_UserData.l_registerTime)+1;

        //设置签到item状态
        if (day > curDay)
        {
            //当前签到item天数大于当前时间天数(签到时间限制)
            SetItemState(eItemState.CanNotReward);
        }
        else if (receviedDays.Contains(day))
        {
            //已签到
            SetItemState(eItemState.AlreadReward);
        }
        else if (curDay == day)
        {
            //可领取
            SetItemState(eItemState.CanReward);
        }
        else
        {
            //已过期
            SetItemState(eItemState.AlreadExpire);
        }
    }

    void SetItemState(eItemState state)
    {
        switch (state)
        {
            case eItemState.CanReward:
                go_alreadyReward.SetActive(false);
                go_alreadyExpire.SetActive(false);
                btn_reward.SetActive(true);
                GameButton.Get(btn_reward).onClick = Reward_Click;
                break;
            case eItemState.AlreadReward:
                go_alreadyReward.SetActive(true);
                go_alreadyExpire.SetActive(false);
                btn_reward.SetActive(false);
                // The states that are not claimable also clear the handler, so only CanReward can
                // send a claim.
                GameButton.Get(btn_reward).onClick = null;
                break;
            case eItemState.AlreadExpire:
                go_alreadyReward.SetActive(false);
                go_alreadyExpire.SetActive(true);
                btn_reward.SetActive(false);
                GameButton.Get(btn_reward).onClick = null;
                break;
            case eItemState.CanNotReward:
                go_alreadyReward.SetActive(false);
                go_alreadyExpire.SetActive(false);
                btn_reward.SetActive(false);
                GameButton.Get(btn_reward).onClick = null;
                break;
        }

    }

    eClickResult Reward_Click(GameButton gb)
    {
        MessagesSend.CSReceiveSevenDaysReward(day);//请求签到奖励      
        return eClickResult.None;
    }
   
}
