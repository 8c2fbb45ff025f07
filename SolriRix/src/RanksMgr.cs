/*
 * Holds the latest ranking lists. Each Request method puts in a new empty list and sends the
 * matching server request, and ClearRanks sets all four lists to null.
 */
using System.Collections.Generic;

/// <summary>
/// None is 0; the other values are set explicitly from 1 to 5.
/// </summary>
public enum ePersonalRankType
{
    None,
    Fyphoon = 1,
    Level = 2,
    Copy = 3,
    Essence = 4,
    Arena = 5,
}

public class RanksMgr : Singleton<RanksMgr>
{
    public List<RankInfoBase> mLevelRank;

    /// <summary>
    /// 获取等级 从0开始
    /// </summary>
    public void RequestLevelRank()
    {
        mLevelRank = new List<RankInfoBase>();
        MessagesSend.RequestLevelRank();
    }

    public List<RankInfoBase> mPassStageRank;

    /// <summary>
    /// 获取战斗力
    /// </summary>
    public void RequestPowerRank()
    {
        mPowerRank = new List<RankInfoBase>();
        MessagesSend.RequestPowerRank();
    }

    public List<RankInfoBase> mPowerRank;

    /// <summary>
    /// 获取通关时间
    /// </summary>
    public void RequestPassStageRank()
    {
        mPassStageRank = new List<RankInfoBase>();
        MessagesSend.RequestPassStageRank();
    }

    public List<RankInfoBase> mArenaRank;

    public void RequestArenaRank()
    {
        mArenaRank = new List<RankInfoBase>();
        MessagesSend.RequestArenaRanking();
    }

    /// <summary>
    /// After this call, readers of the lists must handle null until the next request.
    /// </summary>
    public  void ClearRanks()
    {
        mLevelRank = null;
        mPassStageRank = null;
        mPowerRank = null;
        mArenaRank = null;
    }
}
