/*
 * Shows one badge at a time, with arrows to browse neighbouring badges and a button to request an
 * upgrade. SwitchBadgePanel is the single place that draws a badge, and OnInit, the arrow handlers
 * and the server reply all go through it. m_index remembers the badge on screen and changes only
 * when the requested id exists, so arrows past either end do nothing. When an S2C_BadgeResponse
 * arrives, the panel goes back to the user's current badge, and if the battle bar window exists it
 * refreshes its badge data.
 */
using S1;
using System;
using DG.Tweening;
using UnityEngine;

public class UIBadge : UIWindow
{
    public GameObject btn_close;
    public UISprite sp_icon;
    public GameObject btn_left;
    public GameObject btn_right;
    public UILabel lab_name;
    public UILabel lab_attributeDescribe;
    public UILabel lab_upDescribe;
    public GameObject btn_riseBadge;
    public GameObject go_topBadgeTips;//最OP军衔标记
    public GameObject go_stamp;

    /// <summary>
    /// Id of the badge on screen; the arrows step from it by one.
    /// </summary>
    private int m_index;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Container/btn_close", ref this.btn_close);
        QUtil.FindTo<UISprite>(transform, "Container/sp_badge", ref this.sp_icon);
        QUtil.FindTo(transform, "Container/btn_left", ref this.btn_left);
        QUtil.FindTo(transform, "Container/btn_right", ref this.btn_right);
        QUtil.FindTo<UILabel>(transform, "Container/lab_name", ref this.lab_name);
        QUtil.FindTo<UILabel>(transform, "Container/lab_badgeAttribute", ref this.lab_attributeDescribe);
        QUtil.FindTo<UILabel>(transform, "Container/lab_riseCondition", ref this.lab_upDescribe);
        QUtil.FindTo(transform, "Container/btn_riseBadge", ref this.btn_riseBadge);
        QUtil.FindTo(transform, "Container/lab_topBadgeTips", ref this.go_topBadgeTips);
        QUtil.FindTo(transform, "Container/lab_stamp", ref this.go_stamp);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_left).onClick = Left_Click;
        GameButton.Get(btn_right).onClick = Right_Click;
        GameButton.Get(btn_riseBadge).onClick = RiseBadge_Click;

        ListeningNotify(eNotifyMessage.S2C_BadgeResponse, RefreshUI, false);
        SwitchBadgePanel(GameClient.Instance.m_UserData.n_badge);
    }

    private void RefreshUI(object obj)
    {
        SwitchBadgePanel(GameClient.Instance.m_UserData.n_badge);
        var win = GameCenter.WindowManager.GetWindow("UIBattleBar") as UIBattleBar;
        if (win != null)
            win.SetBadgeData();
    }

    private eClickResult RiseBadge_Click(GameButton gb)
    {
        // Checks the next badge id before sending the request; if the check fails, a tip with the
        // errorCode_1004 text is shown instead.
        if (Singleton<BadgeMgr>.Instance.CanUpgradeBadge(GameClient.Instance.m_UserData.n_badge+1))
        {
            MessagesSend.RequestUpBadge();
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1004"), true);
        }
        return eClickResult.None;
    }

    private eClickResult Left_Click(GameButton gb)
    {
        SwitchBadgePanel(m_index - 1);
        return eClickResult.None;
    }

    private eClickResult Right_Click(GameButton gb)
    {
        SwitchBadgePanel(m_index + 1);
        return eClickResult.None;
    }

    private void SwitchBadgePanel(int id)
    {
        BadgeData data = Singleton<BadgeMgr>.Instance.GetDataById(id);
        if (data != null)
        {
            m_index = id;

            lab_name.text = data.Td.Level;
            sp_icon.spriteName = data.Td.Icon;
            lab_attributeDescribe.text = data.Td.SkillDescribe;
            int leftIndex = id - 1;
            int rightIndex = id + 1;
            // An arrow shows only when the neighbouring id exists. On the last badge the right
            // arrow and the upgrade text are hidden and the top-badge mark shows.
            btn_left.SetActive(Singleton<BadgeMgr>.Instance.Contains(leftIndex));//是否有前一个军牌
            bool isOverTopBadge = Singleton<BadgeMgr>.Instance.Contains(rightIndex);//是否有后一个军牌
            btn_right.SetActive(isOverTopBadge);
            if (isOverTopBadge)//是否有后一个军牌
            {
                lab_upDescribe.text = Singleton<BadgeMgr>.Instance.GetDataById(rightIndex).GetUpDescribe();
            }
            else
            {
                lab_upDescribe.text = string.Empty;
            }
            go_topBadgeTips.SetActive(!isOverTopBadge);//显示最OP军衔标记
            // Only the user's current badge shows the upgrade button; badges below it and badges
            // above it both hide it.
            btn_riseBadge.SetActive(id == GameClient.Instance.m_UserData.n_badge);//是否是已解锁军衔

            // With the user at badge 3, viewing badge 2 or 3 shows the stamp in colour, while
            // viewing 5 hides the stamp and grays the icon.
            bool isUnLock = id <= GameClient.Instance.m_UserData.n_badge;

            // The gray component is changed only when the sprite already has one or the badge is
            // locked, so an unlocked badge with no gray component is left as it is.
            go_stamp.SetActive(isUnLock);

            //置灰                                        
            if (sp_icon.GetComponent<UISpriteGray>() != null || !isUnLock)
                QUtil.GetScript<UISpriteGray>(sp_icon.gameObject).enabled = !isUnLock;
        }
    }
     

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
