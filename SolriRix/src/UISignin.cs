/*
 * Shows the sign-in reward grid and sends the claim request. OnOpenWindow renders from
 * GameClient.Instance.signinData, and the S2C_Signin_Response notification runs it again so the
 * grid follows the server's reply. InitSignUI uses receivedTime and ServerTime to decide whether a
 * claim is open. Only while a claim is open does clicking the CheckButton send RequestSignin and
 * the icon at index day get today's highlight. Icons below index day are shown checked.
 */
using System.Collections.Generic;
using S1;
using QUtils;
using UnityEngine;

public class UISignin : UIWindow
{
    public GameObject btn_close;
    public UILabel lab_count;
    public GameIcon[] items;
    public CheckButton cb_checkBox;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "btn_close", ref btn_close);
        QUtil.FindTo<UILabel>(transform, "bg/lab_count", ref lab_count);
        Transform grid = transform.Find("bg/Grid");
        // Holds one icon per child of bg/Grid, in child order. InitSignUI indexes this array by
        // reward position, so there must be at least as many children as rewards.
        items = new GameIcon[grid.childCount];
        for (int i = 0; i < grid.childCount; i++)
        {
            items[i] = grid.GetChild(i).GetComponent<GameIcon>();
        }
        cb_checkBox = grid.GetComponent<CheckButton>();
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        ListeningNotify(eNotifyMessage.S2C_Signin_Response, ServerResponse, false);
    }

    private void ServerResponse(object obj)
    {
        OnOpenWindow(null);
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }

    public override void OnOpenWindow(object data)
    {
        if (GameClient.Instance.signinData != null)
        {
            InitSignUI(GameClient.Instance.signinData);
        }
        else
        {
            Debugger.LogError("签到数据未下发..");
        }
    }

    private void ClickSignin_Change(int index)
    {
        MessagesSend.RequestSignin();
    }

    private void InitSignUI(SCSignInData sCSignInData)
    {
        List<SigninReward> signRewards = Singleton<SigninMgr>.Instance.GetSignReward();
        lab_count.TextLocalize("signin_countLabel_{0}", sCSignInData.day.ToString());
        int tempDay = -1;
        cb_checkBox.notAutoChecked = true;
        // tempDay stays -1 unless more than one day has passed since the last claim, and only that
        // case enables the claim click.
        if (TimeConvert.MoreThanOneDay(sCSignInData.receivedTime, GameClient.Instance.ServerTime))
        {
            tempDay = sCSignInData.day;
            cb_checkBox.OnClickChange = ClickSignin_Change;
        }
        else
        {
            cb_checkBox.OnClickChange = null;
        }
        for (int i = 0; i < signRewards.Count; i++)
        {
            GameIcon icon = items[i];
            SigninReward sign = signRewards[i];
            if (sign.type != eItemType.Currency)
            {
                //数据特殊性,其他道具走spirit表中数据
                ItemDataBase data = Singleton<ItemMgr>.Instance.GetBaseData(sign.rewardId);
                //金钱图标特殊性
                icon.SetItem(data, sign.rewardValue);
            }
            else
            {
                // Currency rewards use the gold icon for gold and the diamond icon for any other
                // currency id.
                icon.SetIcon(sign.rewardId == (int)eWealthType.Gold ? eIconType.gold : eIconType.diamond, sign.rewardValue);
            }
            if (sign.vipDouble > 0)
            {
                icon.SetName(GameCenter.LocalizeManager.GetFormat("signin_vip_{0}", sign.vipDouble.ToString()));
            }
            else
            {
                icon.SetName(string.Empty);
            }
            icon.AutoAddCollider = true;
            if (tempDay != -1)
            {
                // day counts the claims already made. With day 3, the next reward is index 3,
                // which gets the click scale and the effect.
                bool isToday = i == sCSignInData.day;
                icon.UseClickScale = isToday;
                if (isToday)
                {
                    icon.transform.SetUIEffect("effect_ui_qiandao");
                }
                //任何奖励(所有道具 金钱) 点击即可获得提示
                icon.SetClickTips(null, 0, sign.rewardValue);
            }
            else
            {
                // With no claim open, the icon at day-1 loses the effect; with day 0 no index
                // matches.
                if (i == sCSignInData.day - 1)
                {
                    icon.transform.RemoveUIEffect("effect_ui_qiandao");
                }
                //可领取的显示
                icon.Active = !(sign.rewardId == (int)eWealthType.Gold || sign.rewardId == (int)eWealthType.Coupons);
                icon.UseClickScale = false;
                icon.SetClickTips(Singleton<ItemMgr>.Instance.GetBaseData(sign.rewardId), 0, sign.rewardValue);
            }
            // With day 3, icons 0 to 2 are checked and the rest are cleared.
            cb_checkBox.SetSelection(i, i < sCSignInData.day);
        }
    }
}
