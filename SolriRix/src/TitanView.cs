/*
 * Runs the daily battlefield panel. Init picks the TitanCheck tier whose level range contains the
 * player's level, works out which reward row has already been claimed, and creates four
 * TitanRewardItem rows in the grid from the prefab. Show, also reached through ServerBackRefresh,
 * repeats the tier lookup and builds per-row arrays of diamond cost, VIP requirement, multiplier
 * and item count. It then finds the highest multiplier the player's VIP level reaches, refreshes
 * every row, and sets the status label, status flag and challenge button. Show only updates rows
 * Init created, so Init must run first; each Init call adds four more rows.
 */
using System;
using System.Collections.Generic;
using QUtils;
using S1;
using UnityEngine;

/// <summary>
/// 每日战场
/// </summary>
public class TitanView : MonoBehaviour,IInitUI,IBindComponent,IChildWindow
{
    //列表
    public UIGrid rewardGrid;
    //状态
    public UILabel checkStateLabel;
    //内容
    public UILabel checkRewardLabel;
    //状态标记
    public GameObject checkStateFlag;

    public GameObject btn_TitanChallengeEnter;
    public UILabel titanChallengeEnterLabel;
    //预制体
    public GameObject itemPrefab;

    /// <summary>
    /// Filled by Init and reused by every Show call.
    /// </summary>
    private List<TitanRewardItem> rewardItemList = new List<TitanRewardItem>();

    //if first finish this task,you'll see tweenshow
    private bool Is_FirstWin = false;

    public void BindComponent()
    {
        QUtil.FindTo<UIGrid>(transform, "RewardGrid", ref rewardGrid);
        QUtil.FindTo<UILabel>(transform, "State/Label", ref checkStateLabel);
        QUtil.FindTo<UILabel>(transform, "RewardExplain/Label", ref checkRewardLabel);
        QUtil.FindTo(transform, "StateFlag", ref checkStateFlag);
        QUtil.FindTo(transform, "Btn_ChallengeEnter", ref btn_TitanChallengeEnter);
        QUtil.FindTo<UILabel>(transform, "Btn_ChallengeEnter/Label", ref titanChallengeEnterLabel);
        QUtil.FindTo(transform, "Prefabs/TitanRewardItem", ref itemPrefab);
    }
    public void Init()
    {
        // -1 means nothing is claimed, 0 means the normal reward, and 1 to 3 mean the VIP row
        // whose level equals vipReward.
        int mState = -1;

        SCPlayerTitan mInfo = GameClient.Instance.roleTitanInfo;

        Is_FirstWin = GameClient.Instance.first_TitanExpeditionIsWin;

        TitanCheckData mData = null;
        var mTitan = BattlefiledData.Instance.TitanCheck;
        // Tiers are read with keys 1 to Count, and the first tier whose range contains the level
        // wins. If none matches, mData stays null.
        for (int i = 1; i <= mTitan.Count; i++)
        {
            if (GameClient.Instance.m_UserData.CurLevel >= mTitan[i].LevelMin && GameClient.Instance.m_UserData.CurLevel <= mTitan[i].LevelMax)
            {
                mData = mTitan[i];
                break;
            }
        }

        if (mInfo.win == true)
        {
            //普通奖励
            if (mInfo.normalReward == true)
                mState = 0;
            else if (mInfo.vipReward != 0)
            {
                // The checks run in sequence, so when two tiers share a VIP level the later one
                // wins. For example, a vipReward equal to RewardFourfoldVipLv gives 2.
                if (mInfo.vipReward == mData.RewardTwofoldVipLv)
                    mState = 1;
                if (mInfo.vipReward == mData.RewardFourfoldVipLv)
                    mState = 2;
                if (mInfo.vipReward == mData.RewardSixfoldVipLv)
                    mState = 3;
            }
        }

        // One row per multiplier, each told which index has been claimed.
        for (int i = 0; i < 4; i++)
        {
            GameObject mObj = NGUITools.AddChild(rewardGrid.gameObject, itemPrefab);
            TitanRewardItem mItem = mObj.GetComponent<TitanRewardItem>();

            mItem.SetData(mState);

            rewardItemList.Add(mItem);
        }
    }

    /// <summary>
    /// 是否重置次数
    /// </summary>
    /// <param name="l_CountTime"></param>
    /// <returns></returns>
    public bool CountResetButtonShow(long l_CountTime)
    {
        // The timestamp is converted to a DateTime. True when more than a day separates it from
        // now, which Show treats as the challenge being available again.
        DateTime mLastTime = QUtils.TimeConvert.ConvertTimestamp((double)l_CountTime);
        DateTime mNowTime = System.DateTime.Now;

        return QUtils.TimeConvert.MoreThanOneDay(mLastTime, mNowTime);
    }

    /// <summary>
    /// 通知服务器刷新
    /// </summary>
    /// <param name="obj"></param>
    public void ServerBackRefresh(object obj)
    {
        // The argument is ignored; the panel is simply redrawn from the current client data.
        Show();
    }

    public void Show()
    {
        //初始化每日战场信息
        SCPlayerTitan mInfo = GameClient.Instance.roleTitanInfo;
        TitanCheckData mData = null;
        var mTitan = BattlefiledData.Instance.TitanCheck;
        for(int i = 1; i <= mTitan.Count; i++)
        {
            if(GameClient.Instance.m_UserData.CurLevel >= mTitan[i].LevelMin && GameClient.Instance.m_UserData.CurLevel <= mTitan[i].LevelMax)
            {
                mData = mTitan[i];
                break;
            }
        }

        int mState = -1;
        if(mInfo.win == true)
        {
            //普通奖励
            if(mInfo.normalReward == true)
                mState = 0;
            else if(mInfo.vipReward != 0)
            {
                if(mInfo.vipReward == mData.RewardTwofoldVipLv)
                    mState = 1;
                if(mInfo.vipReward == mData.RewardFourfoldVipLv)
                    mState = 2;
                if(mInfo.vipReward == mData.RewardSixfoldVipLv)
                    mState = 3;
            }
        }

        //奖励类型
        int[] mDouble = new int[4];
        //需求vip等级
        int[] mVipLv = new int[4];
        //次数
        int[] mTimes = new int[4];
        //添加道具
        int[] mCount = new int[4];

        #region MyRegion
        //普通奖励
        mDouble[0] = 0;
        mVipLv[0] = 0;
        mTimes[0] = 1;
        mCount[0] = mData.RewardNormalCount;
        //双倍奖励
        mDouble[1] = mData.RewardTwofoldDiamonds;
        mVipLv[1] = mData.RewardTwofoldVipLv;
        mTimes[1] = 2;
        mCount[1] = 2 * mData.RewardNormalCount;
        //4倍奖励
        mDouble[2] = mData.RewardFourfoldDiamonds;
        mVipLv[2] = mData.RewardFourfoldVipLv;
        mTimes[2] = 4;
        mCount[2] = 4 * mData.RewardNormalCount;
        //6倍奖励
        mDouble[3] = mData.RewardSixfoldDiamonds;
        mVipLv[3] = mData.RewardSixfoldVipLv;
        mTimes[3] = 6;
        mCount[3] = 6 * mData.RewardNormalCount;
        #endregion
       
        //奖励说明
        string m_RewardStr = string.Empty;

        //计算Vip等级
        int realMulti = 0;
        // The player's VIP must be at least a tier's level, and the loop stops at the first
        // tier not reached. With levels 0, 3, 5, 8 and VIP 5 this gives 4.
        for (int i = 0; i < mVipLv.Length; i++)
        {
            if (GameClient.Instance.m_UserData.n_vip >= mVipLv[i])
                realMulti = mTimes[i];
            else
                break;
        }

        //附初始化
        for (int i = 0; i < rewardItemList.Count; i++)
        {
            string mIconImageName = string.Empty;

            // Every row gets the same icon and explanation, so the label after the loop shows the
            // tier's text.
            mIconImageName = mData.RewardIcon;
            m_RewardStr = mData.RewardExplain;

            // This value goes into InitItem's is_Reward parameter: it is true once the normal or
            // any VIP reward has been taken. The real win flag is passed separately as isWin.
            bool mIsWin = false;
            if (mInfo.normalReward == true || mInfo.vipReward != 0)
                mIsWin = true;

            // After a reset is due, SetData(-1) stops any row from showing as the already-claimed
            // one.
            if (CountResetButtonShow(mInfo.lastResetTime))
                rewardItemList[i].SetData(-1);
            else
                rewardItemList[i].SetData(mState);

            // realMulti becomes the row's maxMulti, and mTimes[i] becomes its own multiplier,
            // which together decide whether clicking asks for confirmation.
            rewardItemList[i].InitItem(mDouble[i], mVipLv[i], realMulti, mTimes[i], i, mCount[i], mIconImageName, mIsWin, mInfo.win);
        }

        checkRewardLabel.text = m_RewardStr;

        string m_StateStr = string.Empty;

        if (mInfo.win == true)
        {
            // A win older than a day counts as not yet challenged today, so the challenge button
            // returns.
            if (CountResetButtonShow(mInfo.lastResetTime))
            {
                m_StateStr = BaseUI.GetLocalizeText("expeditionTitanChallenge");
                m_StateStr = GameString.SetStringColor(m_StateStr, GameString.eColor.Green);
                checkStateFlag.gameObject.SetActive(false);

                btn_TitanChallengeEnter.SetActive(true);
                titanChallengeEnterLabel.text = BaseUI.GetLocalizeText("expeditionEnter");
            }
            else
            {
                m_StateStr = BaseUI.GetLocalizeText("expeditionTitanChallenged");
                m_StateStr = GameString.SetStringColor(m_StateStr, GameString.eColor.Red);
                checkStateFlag.gameObject.SetActive(true);

                //if show tween 
                if(checkStateFlag.GetComponent<TweenScale>() == null)
                {
                    //judge first win
                    if(!Is_FirstWin)
                    {
                        GameClient.Instance.first_TitanExpeditionIsWin = true;
                        TweenScale mTWeen = checkStateFlag.AddComponent<TweenScale>();
                        // The flag scales in from five times its size over 0.3 seconds.
                        mTWeen.from = new Vector3(5f, 5f, 5f);
                        mTWeen.duration = 0.3f;
                        mTWeen.PlayForward();
                    }
                }
                btn_TitanChallengeEnter.SetActive(false);
            }
        }
        else
        {
            // With no win, the challenge button is shown, but its label text is not set on this
            // path.
            m_StateStr = BaseUI.GetLocalizeText("expeditionTitanChallenge");
            m_StateStr = GameString.SetStringColor(m_StateStr, GameString.eColor.Green);
            checkStateFlag.gameObject.SetActive(false);

            btn_TitanChallengeEnter.SetActive(true);
        }

        checkStateLabel.text = m_StateStr;
    }
}
