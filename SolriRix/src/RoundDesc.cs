/*
 * Expands the six numbered column groups of a StageRound row into a list of WaveData entries. The
 * constructor calls SetWaveData once per group, in order from 1 to 6. SetWaveData skips any group
 * whose monster ID is 0, so list_WaveData holds only the filled waves, in column order, and can
 * hold fewer than six.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoundDesc : StageRoundTD
{
    public class WaveData
    {
        /// <summary> 产生该波怪的间隔 </summary>
        public float WaveInterval;

        public int MonsterID;
        /// <summary> 产生数量 </summary>
        public int MonsterCount;
        /// <summary> 产生的位置 </summary>
        public string CreatePos;
        /// <summary> 产生间隔 </summary>
        public float CreateIntervalMin;
        public float CreateIntervalMax;

        /// <summary> 掉落金币 </summary>
        public int DropCoinCount;

        /// <summary> 替换贝壳类型 </summary>
        public int ReplaceType;
        /// <summary> 替换时间 </summary>
        public float ReplaceTime;
    }

    /// <summary>
    /// A wave's index in this list need not match its column number: if group 2 is empty, group 3's
    /// wave sits at index 1.
    /// </summary>
    public List<WaveData> list_WaveData;

    public RoundDesc(StageRoundTD td)
    {
        CloneTD(td);

        // The list must be created before the SetWaveData calls below, since they append to it.
        list_WaveData = new List<WaveData>();

        SetWaveData(WaveInterval1, MonsterId1, MonsterNum1, RefreshPosition1, MonsterIntervalMin1, MonsterIntervalMax1, CoinModel1, Replace1, WaveReplaceTime1);
        SetWaveData(WaveInterval2, MonsterId2, MonsterNum2, RefreshPosition2, MonsterIntervalMin2, MonsterIntervalMax2, CoinModel2, Replace2, WaveReplaceTime2);
        SetWaveData(WaveInterval3, MonsterId3, MonsterNum3, RefreshPosition3, MonsterIntervalMin3, MonsterIntervalMax3, CoinModel3, Replace3, WaveReplaceTime3);
        SetWaveData(WaveInterval4, MonsterId4, MonsterNum4, RefreshPosition4, MonsterIntervalMin4, MonsterIntervalMax4, CoinModel4, Replace4, WaveReplaceTime4);
        SetWaveData(WaveInterval5, MonsterId5, MonsterNum5, RefreshPosition5, MonsterIntervalMin5, MonsterIntervalMax5, CoinModel5, Replace5, WaveReplaceTime5);
        SetWaveData(WaveInterval6, MonsterId6, MonsterNum6, RefreshPosition6, MonsterIntervalMin6, MonsterIntervalMax6, CoinModel6, Replace6, WaveReplaceTime6);
    }
    /// <summary>
    /// This method is public, so a later call appends another wave after those taken from the row,
    /// with the same zero-ID skip.
    /// </summary>
    public void SetWaveData(float WaveInterval, int MonsterID, int MonsterCount, string CreatePos,
        float CreateIntervalMin, float CreateIntervalMax, int DropCoinCount, int ReplaceType, float ReplaceTime)
    {
        // A monster ID of 0 marks an unused wave group, and the other eight values of that group
        // are then ignored.
        if (MonsterID == 0)
        {
            return;
        }

        WaveData data = new WaveData();
        data.WaveInterval = WaveInterval;
        data.MonsterID = MonsterID;
        data.MonsterCount = MonsterCount;
        data.CreatePos = CreatePos;
        data.CreateIntervalMin = CreateIntervalMin;
        data.CreateIntervalMax = CreateIntervalMax;
        data.DropCoinCount = DropCoinCount;
        data.ReplaceType = ReplaceType;
        data.ReplaceTime = ReplaceTime;

        list_WaveData.Add(data);
    }
}
