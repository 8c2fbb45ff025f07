/*
 * Fills one row of an activity reward list and reports clicks on its claim button. A caller runs
 * BindComponent to find the child widgets, then SetData with an ActivityData and a state. SetData
 * writes the name, builds one GameIcon per reward in ad.items, and lets SetItemState choose which
 * of the button, the claimed flag and the expired flag is shown. A click passes the data stored by
 * SetData to whatever handler was assigned to OnReward.
 */
using UnityEngine;

using System;

public class ActivityDataItem : MonoBehaviour, IBindComponent
{
	/// <summary>
	/// Each state shows at most one of btn_reward, go_alreadyReward and go_alreadyExpire;
	/// CanNotReward shows none of them.
	/// </summary>
	public enum eItemState
	{
		CanReward,
		AlreadReward,
		AlreadExpire,
		CanNotReward
	}

    public GameObject pfb_Icon;
    public UILabel lab_name;
    public UIGrid grid;

    public GameObject btn_reward;
    public GameObject go_alreadyReward;
    public GameObject go_alreadyExpire;

    /// <summary>
    /// 领取事件监听
    /// </summary>
    public Action<ActivityData> OnReward;

    /// <summary>
    /// Kept from the last SetData so the click handler can hand the same ActivityData to OnReward.
    /// </summary>
    private ActivityData data;

    public void BindComponent()
    {
        QUtil.FindTo(transform, "IconItem", ref pfb_Icon);
        QUtil.FindTo<UILabel>(transform, "name", ref lab_name);
        QUtil.FindTo<UIGrid>(transform, "grid", ref grid);
        QUtil.FindTo(transform, "btn_reward", ref btn_reward);
        QUtil.FindTo(transform, "rewardFlag", ref go_alreadyReward);
        QUtil.FindTo(transform, "expireFlag", ref go_alreadyExpire);
    }

    public void SetData(ActivityData ad,eItemState state)
    {
        data = ad;
        lab_name.text = ad.name;
        // One icon is made per entry of ad.items, and the callback reads the entry at the given
        // index; for example, an entry with Key 2001 and Value 3 shows item 2001 with count 3,
        // unless 2001 equals a currency value of RewardItemType.
        QUtil.AddChilds<GameIcon>(grid,pfb_Icon,ad.items.Count,(icon,index)=>{
            KIVIClass kivi = ad.items[index];

            // Gold and diamond keys are drawn as currency icons and pass no item data to the click
            // tips; any other key is looked up in ItemMgr as an item id.
            switch (kivi.Key)
            {
                case (int)RewardItemType.Gold:
                    icon.SetIcon(eIconType.gold, kivi.Value);
                    icon.SetClickTips(null, 0, kivi.Value);
                    break;
                case (int)RewardItemType.Diamond:
                    icon.SetIcon(eIconType.diamond, kivi.Value);
                    icon.SetClickTips(null, 0, kivi.Value);
                    break;
                default:
                    ItemDataBase itemData = Singleton<ItemMgr>.Instance.GetBaseData(kivi.Key);
                    GameUIExtend.SetItem(icon, itemData, kivi.Value);
                    icon.SetClickTips(itemData, 0, kivi.Value);
                    break;
            }
            icon.gameObject.SetActive(true);
        });
        SetItemState(state);
    }

    private void SetItemState(eItemState state)
    {
        switch (state)
        {
            case eItemState.CanReward:
                go_alreadyReward.SetActive(false);
                go_alreadyExpire.SetActive(false);
                GameButton.Get(btn_reward).onClick = Reward_Clidk;
                btn_reward.SetActive(true);
                break;
            case eItemState.AlreadReward:
                go_alreadyReward.SetActive(true);
                go_alreadyExpire.SetActive(false);
                // The handler is cleared in every state but CanReward, so a hidden button keeps no
                // OnReward path from an earlier SetData call.
                GameButton.Get(btn_reward).onClick = null;
                btn_reward.SetActive(false);
                break;
            case eItemState.AlreadExpire:
                go_alreadyReward.SetActive(false);
				go_alreadyExpire.SetActive(true);
				GameButton.Get(btn_reward).onClick = null;
				btn_reward.SetActive(false);
				break;
			case eItemState.CanNotReward:
				go_alreadyReward.SetActive(false);
				go_alreadyExpire.SetActive(false);
				GameButton.Get(btn_reward).onClick = null;
				btn_reward.SetActive(false);
				break;
        }
    }

    /// <summary>
    /// Does nothing if OnReward is unset; otherwise it forwards the stored data, so SetData must
    /// have run first.
    /// </summary>
    private eClickResult Reward_Clidk(GameButton gb)
    {
        if (OnReward != null)
            OnReward(data);
        return eClickResult.None;
    }
}
