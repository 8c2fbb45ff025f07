/*
 * Holds the player's account state. The currency, experience, level and power properties do more
 * than store a value: each setter posts a NotifySystem message so listeners can refresh, and some
 * also play a sound, show a tip or report through an SDK singleton. Plain public fields such as
 * VIP level, name and map ids are stored without side effects.
 */
using System.Collections.Generic;

/// <summary>
/// 游戏内玩家账户的所有信息
/// </summary>
public class UserData
{
    #region 广播属性

    private int n_normalMoney;
    public int NormalMoney
    {
        get { return n_normalMoney; }
        set
        {
            // The gold sound plays only on an increase. A decrease or equal value is stored
            // silently, but the refresh message is sent either way.
            if (n_normalMoney < value)
            {
                Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.ObtainGold);
            }
            n_normalMoney = value;
            NotifySystem.Send(eNotifyMessage.C2C_Refresh_NormalMoney, null);
        }
    }

    private int n_highMoney;
    public int n_HighMoney
    {
        get { return n_highMoney; }
        set
        {
            // Same rule as gold: the diamond sound plays only on a gain, and the refresh message
            // is always sent.
            if (n_highMoney < value)
            {
                Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.ObtainDiamond);
            }
            n_highMoney = value;
            NotifySystem.Send(eNotifyMessage.C2C_Refresh_HighMoney, null);
        }
    }

    private int n_curExp;
    private int n_curLevel;
    /// <summary>
    /// 当前等级的经验值
    /// </summary>
    public int CurExp
    {
        get { return n_curExp; }
        set
        {
            // Values at or above the current level's maximum are ignored completely. With a
            // maximum of 100, setting 120 keeps the old value and sends nothing, so this setter
            // never carries excess into the next level.
            if (value < CurLevelMaxExp)
            {
                n_curExp = value;
                UIDataModels.SliderModel sli = new UIDataModels.SliderModel();
                sli.max = CurLevelMaxExp;
                sli.value = n_curExp;
                NotifySystem.Send(eNotifyMessage.C2C_Exp_Change, sli);
            }
        }
    }

    /// <summary>
    /// 当前等级的最大经验
    /// </summary>
    public int CurLevelMaxExp
    {
        // Indexes the level table by CurLevel, so the table must have an entry for the current
        // level.
        get { return BattleActorMgr.Instance.LevelExpTab[CurLevel]; }
    }

    /// <summary>
    /// 当前等级
    /// </summary>
    public int CurLevel
    {
        get { return n_curLevel; }
        set
        {
            // The level-up check message and the SDK tracking run only on a real change. The
            // level-change message is sent on every assignment, including an unchanged one.
            if (n_curLevel != value)
            {
                NotifySystem.Send(eNotifyMessage.C2C_CheckLevelUp);
                Singleton<TalkingDataSDK>.Instance.TrackLevelUp(value);
            }
            n_curLevel = value;
            NotifySystem.Send(eNotifyMessage.C2C_Level_Change, n_curLevel);
        }
    }

    public int n_vip;
    public int n_totalRechargeDiamond;
    public List<int> list_historyRechargeDiamondID;

    public int n_badge;
    #endregion

    #region 玩家属性

    /// <summary>
    /// 玩家昵称
    /// </summary>
    public string s_Name = "测试用名称";
    /// <summary>
    ///  玩家职业
    /// </summary>
    public int n_Job = 1;

    private int n_fightingCapacity = 0;
    /// <summary>
    /// 玩家战力
    /// </summary>
    public int FightingCapacity
    {
        get { return n_fightingCapacity; }
        set
        {
            // No tip is shown while the stored power is still 0, so the first nonzero assignment
            // raises no popup. The sync message is always sent.
            if (n_fightingCapacity > 0 && value != n_fightingCapacity)
            {
                GameCenter.TipsPool.ShowPowerChange(n_fightingCapacity, value);
            }
            n_fightingCapacity = value;
            NotifySystem.Send(eNotifyMessage.C2C_SyncPower, n_fightingCapacity);
        }
    }

    /// <summary>
    /// 玩家当前副本编号
    /// </summary>
    public int n_curMapID = 1;
    /// <summary>
    /// 当前巨人副本
    /// </summary>
    public int n_curTitanMapID = 1;
    /// <summary>
    /// 当前国团副本
    /// </summary>
    public int n_curLegionMapID = 1;

    /// <summary>
    /// 最高通关副本关卡
    /// </summary>
    public int n_curMaxMapID = 1;


    /// <summary>
    /// 离开游戏时间
    /// </summary>
    public int OffLineTime;

    /// <summary>
    /// 注册时间
    /// </summary>
    public long l_registerTime;

    #endregion
}
