/*
 * Shows the first-recharge reward window: a grid of reward icons and one button whose role depends
 * on the player's progress. The rewards come as key/value pairs from the first-pay data, where the
 * key selects gold or an item and the value is the amount. After the grid is built, the button is
 * hidden once the reward has been received. Otherwise it opens the mall if nothing has been
 * recharged yet, or sends the claim request if it has. The window is rebuilt on each
 * S2C_ActivityResponse notification, which refreshes both the icons and the button state.
 */
using UnityEngine;

/// <summary>
/// 首次充值
/// </summary>
public class UIActivity_FirstPay : UIWindow
{
    public UILabel lab_title;
    public GameObject pfb_item;
    public UILabel lab_durationtime;
    public UIGrid grid;
    public GameObject btn_gotopay;
    public GameObject btn_close;
    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "panel/title/Label", ref lab_title);
        QUtil.FindTo(transform, "Prefabs/item", ref pfb_item);
        QUtil.FindTo<UILabel>(transform, "panel/Container/lab_durationTime", ref lab_durationtime);
        QUtil.FindTo<UIGrid>(transform, "panel/Container/grid", ref grid);
        QUtil.FindTo(transform, "panel/Container/btn_gotopay", ref btn_gotopay);
        QUtil.FindTo(transform, "panel/btn_close", ref btn_close);
    }
    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = this.Close_Click;
        ListeningNotify(eNotifyMessage.S2C_ActivityResponse, OnOpenWindow);
    }

    public override void OnOpenWindow(object data)
    {
        var firstPayData = Singleton<ActivityMgr>.Instance.GetFirstPayData();
        lab_title.text = Singleton<ActivityMgr>.Instance.GetActivity(1).Name;

        QUtil.AddChilds<GameIcon>(grid, pfb_item, firstPayData.items.Count, (item, index) =>
        {
            var kv = firstPayData.items[index];
            // Key 1 pairs draw a gold icon and pass no item base to the tips. Every other key is
            // looked up in ItemMgr to get its icon and tip data.
            if (kv.Key == 1)
            {//金币
                item.SetIcon(eIconType.gold, kv.Value);
                item.SetClickTips(null, 0, kv.Value);
            }
            else
            {
                var itembase = Singleton<ItemMgr>.Instance.GetBaseData(kv.Key);
                GameUIExtend.SetItem(item, itembase, kv.Value);
                item.SetClickTips(itembase, 0, kv.Value);
            }
        });

        // The early return skips the button binding, so a received reward leaves the button hidden
        // and its handler unchanged.
        if (GameClient.Instance.activityData.receivedFirstRechargeTime > 0)
        {//领取过首次充值奖励
            btn_gotopay.SetActive(false);
            return;
        }
        // A total below 1 means no diamonds have been recharged. Example: a total of 0 binds
        // GotoPay_Click, and a total of 60 binds Reward_Click.
        if (GameClient.Instance.m_UserData.n_totalRechargeDiamond < 1)
        {//没有充值过
            GameUIExtend.TextLocalize(btn_gotopay.transform.GetChild(0).GetComponent<UILabel>(), "firstpay_gotopay");
            GameButton.Get(btn_gotopay).onClick = GotoPay_Click;
        }
        else
        {
            GameUIExtend.TextLocalize(btn_gotopay.transform.GetChild(0).GetComponent<UILabel>(), "firstpay_reward");
            GameButton.Get(btn_gotopay).onClick = Reward_Click;
        }
    }

    eClickResult GotoPay_Click(GameButton gb)
    {
        // Closes the windows on the Popup layer, including this one, before opening UIMall on that
        // same layer.
        GameCenter.WindowManager.CloseLayerWindow(GameUIProxy.eUILayer.Popup, false);
        GameCenter.WindowManager.OpenWindow("UIMall", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    eClickResult Reward_Click(GameButton gb)
    {
        // The time is re-checked on click because the handler was bound at the last fill, and the
        // received time may have changed since.
        if (GameClient.Instance.activityData.receivedFirstRechargeTime == 0)
        {
            MessagesSend.CSReceiveFirstRechargeReward();
        }
        return eClickResult.None;
    }

    eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
