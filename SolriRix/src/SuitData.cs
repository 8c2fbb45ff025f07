/*
 * Read-only view of one suit table row. The constructor turns the comma-separated equipment list
 * into ids and collects up to five bonus tiers. Each tier holds the number of pieces that
 * activates it, an effect type and an effect id.
 */
using System;
using System.Collections.Generic;

public class SuitData
{
    /// <summary>
    /// 套装编号
    /// </summary>
    public readonly int id;
    /// <summary>
    /// 名称
    /// </summary>
    public readonly string suitName;
    /// <summary>
    /// 装备ID列表
    /// </summary>
    public readonly List<int> suitEquipIds;
    /// <summary>
    /// 套装效果列表
    /// </summary>
    public readonly List<SuitEffectData> suitEffects;

    public SuitData(SuitTD td)
    {
        id = td.Id;
        suitName = td.Name;
        // Empty entries are dropped, so "1001,,1002," yields two ids. A non-numeric entry makes
        // int.Parse throw.
        String[] equips = td.ContainEquips.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        suitEquipIds = new List<int>();
        for (int i = 0; i < equips.Length; i++)
        {
            suitEquipIds.Add(int.Parse(equips[i]));
        }
        suitEffects = new List<SuitEffectData>();
        // A tier whose condition is 0 or less counts as absent. Tiers keep table order, so the
        // list holds between zero and five entries.
        if (td.Condition1 > 0)
        {
            suitEffects.Add(new SuitEffectData(td.Condition1, td.Type1, td.Effect1));
        }
        if (td.Condition2 > 0)
        {
            suitEffects.Add(new SuitEffectData(td.Condition2, td.Type2, td.Effect2));
        }
        if (td.Condition3 > 0)
        {
            suitEffects.Add(new SuitEffectData(td.Condition3, td.Type3, td.Effect3));
        }
        if (td.Condition4 > 0)
        {
            suitEffects.Add(new SuitEffectData(td.Condition4, td.Type4, td.Effect4));
        }
        if (td.Condition5 > 0)
        {
            suitEffects.Add(new SuitEffectData(td.Condition5, td.Type5, td.Effect5));
        }
    }

    public class SuitEffectData
    {
        /// <summary>
        /// 触发条件——激活个数
        /// </summary>
        public int triggerNumber;

        #region 效果
        /// <summary>
        /// 套装效果类型(属性激活，技能激活)
        /// </summary>
        public int suitEffectType;
        /// <summary>
        /// 套装效果编号(具体到某种属性提升/某个技能ID)
        /// </summary>
        public int suitEffectId;
        #endregion
        public SuitEffectData(int number, int type, int id)
        {
            triggerNumber = number;
            suitEffectType = type;
            suitEffectId = id;
        }
    }
}
