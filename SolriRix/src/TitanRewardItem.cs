/*
 * Drives one of the four reward rows (normal, x2, x4, x6) that TitanView places in its grid.
 * SetData records which row index has already been claimed and hooks the button. InitItem then
 * decides from the row's diamond cost, VIP requirement, claimed flag and win flag whether the
 * button is greyed and non-clickable, and whether the cost panel or the VIP-requirement panel is
 * shown. InitItem also stores the row index, the player's maximum multiplier and this row's
 * multiplier, which Click_GetReward reads. Click_GetReward either sends the claim request at once
 * or first opens a confirmation submenu that is shared by the rows and found two levels up the
 * hierarchy. SetData must precede InitItem, because InitItem compares the stored claimed index
 * with the row index.
 */
using S1;
using UnityEngine;

/// <summary>
/// 罡斗士奖励
/// </summary>
public class TitanRewardItem : MonoBehaviour, IItem<int>,IBindComponent
{
    //领取奖励按钮
    public GameObject btn_GetReward;
    /// <summary>
    /// A UISpriteGray on this sprite is enabled, disabled or added to show the button as greyed;
    /// the button's BoxCollider is toggled alongside it to allow or block clicks.
    /// </summary>
    public UISprite btn_GetRewardBackground;
    //道具图片
    public GameIcon rewardIcon;

    //需要的花费
    public UILabel costCountLabel;
    /// <summary>
    /// Re-laid out at the end of InitItem after the cost label changes.
    /// </summary>
    public UITable costRefreshTable;

    //可以领取
    public GameObject IsCanGet;
    //不可以领取
    public GameObject UnCanGet;
    //需求VIP等级
    public UILabel wantVipLabel;
    //翻倍数
    public UILabel getTimesLabel;

    /// <summary>
    /// The row's position, 0 to 3, stored at the end of InitItem. Click_GetReward casts index + 1
    /// to TitanRewardType.
    /// </summary>
    private int i_SaveIndex;

    /// <summary>
    /// 奖励状态
    /// 
    /// 普通
    /// 翻倍
    /// 增加2
    /// 增加4
    /// 增加6
    /// </summary>
    private int i_RewardState = -1;

    //Submenu
    private GameObject Submenu;
    /// <summary>
    /// These submenu references are filled in by OpenSubmenu each time it runs, not by
    /// BindComponent.
    /// </summary>
    private GameObject btn_SubmenuEnter;
    private GameObject btn_SubmenuCancel;
    private UILabel lab_SubmenuText;

    //最大翻倍数
    private int maxMulti;
    /// <summary>
    /// curMulti is this row's multiplier. maxMulti is the highest multiplier the player's VIP level
    /// reaches, as computed by TitanView and passed into InitItem.
    /// </summary>
    private int curMulti;

    public void BindComponent()
    {
        QUtil.FindTo(transform, "Btn_GetReward", ref btn_GetReward);
        QUtil.FindTo<UISprite>(transform, "Btn_GetReward/Background", ref btn_GetRewardBackground);
        QUtil.FindTo<UILabel>(transform, "Btn_GetReward/Label", ref getTimesLabel);
        QUtil.FindTo<GameIcon>(transform, "GameIcon", ref rewardIcon);

        QUtil.FindTo<UILabel>(transform, "IsCanGet/CountDiamonds/Label", ref costCountLabel);
        QUtil.FindTo<UITable>(transform, "IsCanGet/CountDiamonds", ref costRefreshTable);
        QUtil.FindTo(transform, "IsCanGet", ref IsCanGet);
        QUtil.FindTo(transform, "UnCanGet", ref UnCanGet);
        QUtil.FindTo<UILabel>(transform, "UnCanGet/Label", ref wantVipLabel);
    }

    /// <summary>
    /// i_State is the index of the row already claimed, or -1 when none counts as claimed. InitItem
    /// compares it with its own index.
    /// </summary>
    public void SetData(int i_State)
    {
        i_RewardState = i_State;
        GameButton.Get(btn_GetReward.gameObject).onClick = Click_GetReward;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="i_Cost"></param>
    /// <param name="i_Vip"></param>
    /// <param name="i_Times"></param>
    /// <param name="i_Index"></param>
    /// <param name="i_Count"></param>
    /// <param name="i_Icon"></param>
    /// <param name="is_Reward"></param>
    /// <param name="isWin">胜利就让可以领取</param>
    public void InitItem(int i_Cost, int i_Vip, int _maxMulti, int i_Times, int i_Index, int i_Count, string s_IconName, bool is_Reward, bool isWin = false)
    {
        // Stored for Click_GetReward, which asks for confirmation only when maxMulti exceeds
        // curMulti.
        maxMulti = _maxMulti;
        curMulti = i_Times;
        // is_Reward false means nothing has been claimed yet, so rows can still become clickable.
        // Once anything is claimed, no row's collider is enabled.
        if (is_Reward == false)
        {
            // A cost and VIP level both of 0 mark the normal row (TitanView passes 0 and 0 for
            // index 0). Its button depends only on isWin, and neither panel is shown.
            if (i_Cost == 0 && i_Vip == 0)
            {
                //胜利
                if (isWin)
                {
                    // When no UISpriteGray exists, the sprite was never greyed, so there is
                    // nothing to switch off.
                    if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                    {
                        btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = false;
                    }
                    btn_GetReward.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                    {
                        btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                    }
                    else
                    {
                        // A freshly added component starts enabled, so adding one greys the sprite
                        // just as enabling an existing one does.
                        btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                    }
                    btn_GetReward.GetComponent<BoxCollider>().enabled = false;
                }

                UnCanGet.SetActive(false);
                IsCanGet.SetActive(false);
            }
            else
            {
                // VIP rows compare the player's VIP level with the row's requirement. For example,
                // a requirement of 5 with the player at 3 takes the else branch and shows the
                // requirement panel.
                int mVip = GameClient.Instance.m_UserData.n_vip;
                if (mVip >= i_Vip)
                {
                    UnCanGet.SetActive(false);
                    if (isWin)
                    {
                        // With enough VIP and a win, the cost panel shows the diamond price and
                        // the button becomes clickable.
                        IsCanGet.SetActive(true);
                        costCountLabel.text = i_Cost.ToString();
                        getTimesLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanReceiveTimes"), i_Times.ToString());

                        if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                        {
                            btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = false;
                        }

                        btn_GetReward.GetComponent<BoxCollider>().enabled = true;
                    }
                    else
                    {
                        // With enough VIP but no win, the cost panel is hidden and the button is
                        // greyed, though it still shows its multiplier.
                        IsCanGet.SetActive(false);
                        if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                        {
                            btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                        }
                        else
                        {
                            btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                        }
                        btn_GetReward.GetComponent<BoxCollider>().enabled = false;

                        getTimesLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanReceiveTimes"), i_Times.ToString());
                    }
                }
                else
                {
                    IsCanGet.SetActive(false);
                    UnCanGet.SetActive(true);

                    if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                    {
                        btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                    }
                    else
                    {
                        btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                    }
                    btn_GetReward.GetComponent<BoxCollider>().enabled = false;

                    getTimesLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanReceiveTimes"), i_Times.ToString());
                    wantVipLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanVip"), i_Vip.ToString());
                }
            }
        }
        else
        {
            //已经领取的
            if (i_RewardState == i_Index)
            {
                UnCanGet.SetActive(false);
                IsCanGet.SetActive(false);

                if (btn_GetReward.GetComponent<UISpriteGray>() != null)
                {
                    btn_GetReward.GetComponent<UISpriteGray>().enabled = false;
                }

                btn_GetReward.GetComponent<BoxCollider>().enabled = false;

                //领取奖励
                getTimesLabel.text = BaseUI.GetLocalizeText("expeditionTitanChallenged");
            }
            else
            {
                // Once something has been claimed, the normal row is greyed and blocked when it is
                // not the claimed one.
                if (i_Cost == 0 && i_Vip == 0)
                {
                    UnCanGet.SetActive(false);
                    IsCanGet.SetActive(false);

                    if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                    {
                        btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                    }
                    else
                    {
                        btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                    }

                    btn_GetReward.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    int mVip = GameClient.Instance.m_UserData.n_vip;
                    if (mVip >= i_Vip)
                    {
                        // The cost panel still shows the price here, but the button stays greyed
                        // and blocked because another row was already claimed.
                        UnCanGet.SetActive(false);
                        IsCanGet.SetActive(true);
                        costCountLabel.text = i_Cost.ToString();
                        getTimesLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanReceiveTimes"), i_Times.ToString());

                        if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                        {
                            btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                        }
                        else
                        {
                            btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                        }
                        btn_GetReward.GetComponent<BoxCollider>().enabled = false;
                    }
                    else
                    {
                        // When VIP is too low after a claim, the row shows its requirement and
                        // stays blocked.
                        IsCanGet.SetActive(false);
                        UnCanGet.SetActive(true);

                        wantVipLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanVip"), i_Vip.ToString());
                        getTimesLabel.text = string.Format(BaseUI.GetLocalizeText("expeditionTitanReceiveTimes"), i_Times.ToString());

                        if (btn_GetRewardBackground.GetComponent<UISpriteGray>() != null)
                        {
                            btn_GetRewardBackground.gameObject.GetComponent<UISpriteGray>().enabled = true;
                        }
                        else
                        {
                            btn_GetRewardBackground.gameObject.AddComponent<UISpriteGray>();
                        }
                        btn_GetReward.GetComponent<BoxCollider>().enabled = false;
                    }
                }
            }
        }

		// The icon and item count are set whichever branch was taken.
		rewardIcon.SetIcon(eIconType.item, s_IconName, i_Count);

        i_SaveIndex = i_Index;

        costRefreshTable.Reposition();
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <returns></returns>
    public eClickResult Click_GetReward(GameButton go)
    {
        // Row 0 maps to the enum value 1, row 1 to 2, and so on.
        var mType = (TitanRewardType)(i_SaveIndex + 1);
        // The normal row never asks for confirmation.
        if (i_SaveIndex == 0)
        {
            GetReward(mType);
        }
        else
        {
            // Confirmation is asked only when a higher multiplier is within the player's reach.
            // For example, with maxMulti 6 on the x2 row the submenu opens, while with maxMulti 2
            // on the same row the request is sent at once.
            if (maxMulti > curMulti)
                OpenSubmenu(mType);
            else
                GetReward(mType);
        }
        return eClickResult.None;
    }
    private void GetReward(TitanRewardType type)
    {
        MessagesSend.ReceiveTitanStageRewards(type);
    }

    /// <summary>
    /// 打开确认框子菜单
    /// </summary>
    private void OpenSubmenu(TitanRewardType type)
    {
        // The submenu sits under this row's grandparent, so it is shared by all rows and looked up
        // again on every open.
        QUtil.FindTo(transform.parent.parent, "Submenu", ref Submenu);
        QUtil.FindTo(transform.parent.parent, "Submenu/buttons/btn_ok", ref btn_SubmenuEnter);
        QUtil.FindTo(transform.parent.parent, "Submenu/buttons/btn_cancel", ref btn_SubmenuCancel);
        QUtil.FindTo<UILabel>(transform.parent.parent, "Submenu/Text", ref lab_SubmenuText);
        // Both handlers are reassigned on every open, so the OK button always claims the type of
        // the row that opened the submenu last.
        GameButton.Get(btn_SubmenuCancel).onClick = (go) =>
        {
            Submenu.SetActive(false);
            return eClickResult.None;
        };
        GameButton.Get(btn_SubmenuEnter).onClick = (go) =>
        {
            Submenu.SetActive(false);
            GetReward(type);
            return eClickResult.None;
        };

        // The multiplier shown in the prompt. It stays 0 for any type other than the three listed.
        int a = 0;
        switch (type)
        {
            case TitanRewardType.Reward2:
                a = 2;
                break;
            case TitanRewardType.Reward4:
                a = 4;
                break;
            case TitanRewardType.Reward6:
                a = 6;
                break;
        }
        // The prompt is filled with this row's multiplier and the player's maximum multiplier.
        GameUIExtend.TextLocalize(lab_SubmenuText, "expeditionSubmenuText", a.ToString(), maxMulti.ToString());
        Submenu.SetActive(true);
    }
}
