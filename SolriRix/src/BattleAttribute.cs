/*
 * Stores combat attributes and resolves attacks between two actors. BattleAttribute pairs an
 * AttrType with a value that is clamped against a shared static cap table. BattleAttrContainer
 * keeps one such object per slot, in an array indexed by type id minus Strength.
 * ComputeFinalDamage chains FirstDamage (physical and elemental hit), SecondDamage (true damage
 * and enhancement), flat reduction, a small random bonus and the attacker's buffs. The Check
 * methods roll Dice against attribute values to decide block, hit, critical and interrupt
 * outcomes.
 */
using System;
using UnityEngine;

    public class BattleAttribute
    {
        /// <summary>
        /// Slot count for the attribute arrays: Max (304) minus Strength (100). Indices 0 to 203
        /// therefore cover ids 100 to 303, including ids that no enum member uses, such as 110, 121
        /// and 170 to 299.
        /// </summary>
        public const int numAttrType = 204;


        /// <summary>
        /// Explicit values pin the ids used as array offsets. Members without a value continue from
        /// the previous one, so HitValue is 112 and SkillCDLowered is 303.
        /// </summary>
        public enum AttrType
        {
            Strength    = 100,  		// 力量
            Dexterity,      		// 敏捷
            Intelligence,  		    // 智力
            Endurance,      		// 体力
		
            MaxHP         = 104,  		
            MaxMP         = 105,		
            Damage        = 106,  		
            AttackSpeed,  		    // 攻击速度
            Armor         = 108,  		
            MoveSpeed,  		    // 移动速度
            BassAttrRange = 111,  		// 攻击范围
            HitValue      ,  		    // 命中数值
            DodgeValue    ,  		    // 闪避数值
            Critical      ,  		    // 暴击数值
            CriticalRate  ,  		    // 暴击率
            CriticalDamage,  	        // 暴击伤害加成
            WeaponSpeed   ,  		    // 武器速度
            SummonWeaponSpeed,          // 召唤武器速度
            BlockRate     ,		        // 格挡概率
            Block,  		            // 格挡值
            EnhancedDamage =122,        // 伤害增强
            TrueDamage ,                // 真实伤害
            IncreaseMaximumMP ,         // 最大魔法值加成
            RestoreHPSec ,              // 每秒恢复HP数值
            RestoreHPSecPercent,        // 每秒恢复HP百分比
            HitRestoreHP  ,				// 击中恢复HP
            KillRestoreHP ,				// 击杀恢复HP值
            HPSteal  ,                  // 吸取HP百分比
		
            RestoreMPSec   = 130,       // 每秒恢复MP数值
            RestoreMPSecPercent,             // 每秒恢复MP百分比
            KillRestoreMP,              // 击杀恢复MP数值
            CriticalRestoreMP,	        // 暴击恢复MP
		
            ReductionDamage,            // 减少固定伤害数值
            ReductionDamagePercent,     // 减少固定伤害百分比
		
            IceDamage,                  // 冰属性加成
            FireDamage,
            ArcaneDamage,
            DarkDamage,
            IceResistance,              // 冰抗性值
            FireResistance,
            ArcaneResistance,
            DarkResistance,
		 
            IceDamagePercent = 144,     // 冰属性加成
            FireDamagePercent,
            ArcaneDamagePercent,
            DarkDamagePercent,
            IceResistancePercent,       // 冰抗性值
            FireResistancePercent ,
            ArcaneResistancePercent ,
            DarkResistancePercent,
		
		 
            SkillLevel   = 152,	        // 技能等级
            JobSkillLevel,              // 技能等级
            BreakResistance,            // 打点抵抗
            MagicEquipGetRate ,         // 魔装掉落概率
            ElementResistancePercent ,  // 血之触摸 属性免疫
            ElementDamage,              // 任意属性加成属性

            ElementResistance,          //任意属性抵抗
            NormalSkillLevel,           //普通技能等级
            SecondSkillLevel,           //第二技能技能等级
            SpecialSkillLevel,          //特殊技能等级
            PassiveSkillLevel,          //被动技能等级
           

            DamageAdditionRate,         //伤害提高百分比
            ArmorAdditionRate,          //护甲提高百分比
            ResistanceAdditionRate,     //元素抗性提高百分比,
            IntelligenceAdditionRate,          //智力提高百分比
            DexterityAdditionRate,          //敏捷提高百分比
            StrengthAdditionRate,          //力量提高百分比
            EnduranceAdditionRate,          //体力提高百分比

            PVEDamage = 300,     // 对arpg生物伤害增加

            ArmorPenetrate,      // 护甲穿透
            ElementResistancePenetrate,     //元素抵抗穿透

            SkillCDLowered      , // 技能CD降低
            Max     = 304,      // 属性上限
        }

        protected AttrType _type;//属性类型
        protected float _val;//属性值

        public AttrType type { get { return _type; } }
        public float val
        {
            get { return _val; }
            set 
            {
                // Clamps to the cap for this type, found at offset type minus Strength. With the
                // default caps of float.MaxValue, nothing is reduced.
                _val = value <= maxValues[(int)_type - (int)AttrType.Strength] ? value : maxValues[(int)_type - (int)AttrType.Strength];
            }
        }
        public float MaxValue
        {
            get { return maxValues[(int)_type - (int)AttrType.Strength]; }
        }
        public BattleAttribute(AttrType attr, float num)
        {
            _type = attr;
            // Assigned directly rather than through the val setter, so an initial value above the
            // cap is kept.
            _val = num;
        }
        /// <summary>
        /// Built on first read and shared by every attribute. Each of the 204 caps starts at
        /// float.MaxValue, so a cap only applies after a caller writes into this array.
        /// </summary>
        private static float[] _maxValues = null;
        public static float[] maxValues
        {
            get
            {
                if (_maxValues == null)
                {
                    _maxValues = new float[numAttrType];

                    for (int i = 0; i < _maxValues.Length; ++i)
                    {
                        _maxValues[i] = float.MaxValue;
                    }
                }
                return _maxValues;
            }
        }
    }


public class BattleAttrContainer
{
    /// <summary>
    /// One BattleAttribute per slot, at index type id minus Strength.
    /// </summary>
    BattleAttribute[] attributes;
    public BattleAttrContainer(bool empty = false)
    {
        // With empty true, no array is allocated here.
        if (!empty) InitAttrs();
    }
    public BattleAttrContainer(BattleAttrContainer c)
    {
        attributes = new BattleAttribute[BattleAttribute.numAttrType];
        // Walks every id from Strength up to Max, including ids with no enum member. Each value is
        // copied into a new BattleAttribute, so the copy shares no attribute objects with the
        // source.
        for (BattleAttribute.AttrType i = BattleAttribute.AttrType.Strength; i < BattleAttribute.AttrType.Max; ++i)
        {
            attributes[i - BattleAttribute.AttrType.Strength] = new BattleAttribute(i, c.GetAttr(i).val);
        }
    }
    private void InitAttrs()
    {
        attributes = new BattleAttribute[BattleAttribute.numAttrType];
        for (int i = 0; i != attributes.Length; ++i)
        {
            // Slot i gets type id i plus 100 and value 0.
            attributes[i] = new BattleAttribute((BattleAttribute.AttrType)(i + (int)BattleAttribute.AttrType.Strength), 0f);
        }
    }
    public BattleAttribute GetAttr(BattleAttribute.AttrType type)
    {
        return GetAttr ((int)type);
    }

    public BattleAttribute GetAttr(int typeId)
    {
        // Ids outside 100 to 303 fall outside the array and raise IndexOutOfRangeException.
        return attributes [typeId - (int)BattleAttribute.AttrType.Strength];
    }

    /// <summary>
    /// Worked example: finalDamage2 100, ReductionDamage 10 and ReductionDamagePercent 0.5 give 100
    /// - 15 = 85, and a roll of 3 makes 88. Buffs worth 2000 add 0.2, so 88 * 1.2 = 105.6, which
    /// the cast truncates to 105. isCirtical reports whether FirstDamage rolled a critical.
    /// </summary>
    public static int ComputeFinalDamage(BattleActor attacker, BattleActor target, BattleSkill skill, out bool isCirtical)
    {
        isCirtical = false;
        float finalDamage1 = FirstDamage(attacker, target, skill,ref isCirtical);
        float finalDamage2 = SecondDamage(attacker, finalDamage1);
		float BuffUpDamage = 0;

		// Buff percentages are stored in ten-thousandths, so 10000 means +100%. A buff with a
		// nonzero f_dis counts only when the horizontal x distance between attacker and target is
		// within it; f_dis 0 applies at any range.
		foreach (var kvp in attacker.dic_buffUp) {
			if (kvp.Value.f_dis != 0) {//造成范围增伤
				if (Mathf.Abs(attacker.transform.position.x - target.transform.position.x) <= kvp.Value.f_dis) {
					BuffUpDamage += kvp.Value.f_DamageUpPrecent * 0.0001f;
				}
			} else {//全体增伤
				BuffUpDamage += kvp.Value.f_DamageUpPrecent * 0.0001f;
			}
		}

        // Reduction is subtracted and the integer roll of 1 to 5 (upper bound exclusive) is added
        // before the clamp at 0. Because the clamp comes first, the buff multiplier never turns
        // the result negative.
        int finalDamage = (int) (Mathf.Max(0, finalDamage2 - target.Attributes.GetAttr(BattleAttribute.AttrType.ReductionDamage).val * (1f + target.Attributes.GetAttr(BattleAttribute.AttrType.ReductionDamagePercent).val) + UnityEngine.Random.Range(1, 6)) * (1 + BuffUpDamage));

        return finalDamage;
    }

    // 计算第一次伤害,即计算物攻/魔攻/元素伤害
    private static float FirstDamage(BattleActor attacker, BattleActor target, BattleSkill skill,ref bool Cirtical)
    {
        // A critical scales only the physical part by 1.2; the elemental part is not multiplied.
        float criticalHitMultiplier = CheckCritical(attacker) ? 1.2f : 1f;
        if (criticalHitMultiplier > 1f) Cirtical = true;

        int skillLevel = 1;
        // Only actors on the player layer look up their skill level through the skill factory;
        // every other actor uses level 1.
        if (attacker.LayerActor == BattleActorMgr.LayerPlayer)
        {
            skillLevel = BattleSkillManager.Instance.SkillFactorys[skill.m_Desc.Id].GetSkillLevel(attacker);
        }
        else
        {
            skillLevel = 1;
        }

        // Both table values are in ten-thousandths. HitMulti 12000, HitMultiGrowUp 500 and level 3
        // give 1.2 + 2 * 0.05 = 1.3.
        float abilityMultiplier = skill.m_Desc.HitMulti * 0.0001f + (skillLevel - 1) * skill.m_Desc.HitMultiGrowUp * 0.0001f;

        float extraValue = 0;
        // Mages add twice their Intelligence to attack; Soldiers and any job not listed add
        // nothing.
        switch (attacker.Job)
        {
            case (int)ePlayerJob.Soldier:
                extraValue = 0;
                break;
            case (int)ePlayerJob.Mage:
                extraValue = attacker.Attributes.GetAttr(BattleAttribute.AttrType.Intelligence).val * 2f;
                break;
        }

        // PVEDamage is a fraction, so 0.1 raises base Damage by 10%.
        float attackValue = attacker.Attributes.GetAttr(BattleAttribute.AttrType.Damage).val * (1 + attacker.Attributes.GetAttr(BattleAttribute.AttrType.PVEDamage).val) + extraValue;


		//造成debuff易伤
		float BuffUpDef = 0;
		// Uses the same distance rule and ten-thousandths scale as the damage buffs in
		// ComputeFinalDamage, summed from f_DefUpPrecent.
		foreach (var kvp in attacker.dic_buffUp) {
			if (kvp.Value.f_dis != 0) {//造成范围减防
				if (Mathf.Abs(attacker.transform.position.x - target.transform.position.x) <= kvp.Value.f_dis) {
					BuffUpDef += kvp.Value.f_DefUpPrecent * 0.0001f;
				}
			} else {//全体减防
				BuffUpDef += kvp.Value.f_DefUpPrecent * 0.0001f;
			}
		}

		float ArmorValue = 0;
		// Target armour is Armor plus twice Strength, scaled by 1 plus the summed buff value.
		ArmorValue = (target.Attributes.GetAttr (BattleAttribute.AttrType.Armor).val + target.Attributes.GetAttr (BattleAttribute.AttrType.Strength).val * 2f) * (BuffUpDef + 1);

        // ArmorPenetrate is the fraction of armour ignored, so 0.25 leaves 75%.
        ArmorValue *= 1 - attacker.Attributes.GetAttr(BattleAttribute.AttrType.ArmorPenetrate).val;

        float elementDamage = 0f;
        float elementResistance = 0f;
        float elementFinalDamage = 0f;

        // 技能伤害有元素属性
        switch (skill.m_Desc.ElementType)
        {
            case (int)SkillElementalType.Common:
                elementDamage = 0f;
                elementResistance = 0f;
                elementFinalDamage = 0f;
                break;
            // Each element subtracts the target's flat resistance from the attacker's flat damage,
            // floored at 0. The result is scaled by 1 plus the attacker's element percent minus
            // the sum of the target's element percent and ResistanceAdditionRate. Example: 80
            // against 30 gives 50, and 0.2 against 0.1 + 0.05 gives 50 * 1.05 = 52.5. Common and
            // unlisted types leave the elemental part at 0.
            case (int)SkillElementalType.Ice:
                elementDamage = attacker.Attributes.GetAttr(BattleAttribute.AttrType.IceDamage).val;
                elementResistance = target.Attributes.GetAttr(BattleAttribute.AttrType.IceResistance).val;
                elementFinalDamage = Mathf.Max(0f, elementDamage - elementResistance) * (1f + attacker.Attributes.GetAttr(BattleAttribute.AttrType.IceDamagePercent).val - (target.Attributes.GetAttr(BattleAttribute.AttrType.IceResistancePercent).val + target.Attributes.GetAttr(BattleAttribute.AttrType.ResistanceAdditionRate).val));
                break;
            case (int)SkillElementalType.Fire:
                elementDamage = attacker.Attributes.GetAttr(BattleAttribute.AttrType.FireDamage).val;
                elementResistance = target.Attributes.GetAttr(BattleAttribute.AttrType.FireResistance).val;
                elementFinalDamage = Mathf.Max(0f, elementDamage - elementResistance) * (1f + attacker.Attributes.GetAttr(BattleAttribute.AttrType.FireDamagePercent).val - (target.Attributes.GetAttr(BattleAttribute.AttrType.FireResistancePercent).val + target.Attributes.GetAttr(BattleAttribute.AttrType.ResistanceAdditionRate).val));
                break;
            case (int)SkillElementalType.Arcane:
                elementDamage = attacker.Attributes.GetAttr(BattleAttribute.AttrType.ArcaneDamage).val;
                elementResistance = target.Attributes.GetAttr(BattleAttribute.AttrType.ArcaneResistance).val;
                elementFinalDamage = Mathf.Max(0f, elementDamage - elementResistance) * (1f + attacker.Attributes.GetAttr(BattleAttribute.AttrType.ArcaneDamagePercent).val - (target.Attributes.GetAttr(BattleAttribute.AttrType.ArcaneResistancePercent).val + target.Attributes.GetAttr(BattleAttribute.AttrType.ResistanceAdditionRate).val));
                break;
            case (int)SkillElementalType.Dark:
                elementDamage = attacker.Attributes.GetAttr(BattleAttribute.AttrType.DarkDamage).val;
                elementResistance = target.Attributes.GetAttr(BattleAttribute.AttrType.DarkResistance).val;
                elementFinalDamage = Mathf.Max(0f, elementDamage - elementResistance) * (1f + attacker.Attributes.GetAttr(BattleAttribute.AttrType.DarkDamagePercent).val - (target.Attributes.GetAttr(BattleAttribute.AttrType.DarkResistancePercent).val + target.Attributes.GetAttr(BattleAttribute.AttrType.ResistanceAdditionRate).val));
                break;
        }
        
        // The physical part is not clamped, so armour above the scaled attack makes it negative,
        // and it then offsets elemental damage in the sum. Example: 1.3 * 200 - 60 = 200, which a
        // critical raises to 240, before a random factor from 0.95 to 1.05.
        float factor1 = criticalHitMultiplier * (abilityMultiplier * attackValue - ArmorValue) * UnityEngine.Random.Range(0.95f, 1.05f);
        // ElementResistancePercent cuts elemental damage by that fraction, and the attacker's
        // ElementResistancePenetrate lessens the cut.
        float factor2 = elementFinalDamage * (1f - (target.Attributes.GetAttr(BattleAttribute.AttrType.ElementResistancePercent).val - attacker.Attributes.GetAttr(BattleAttribute.AttrType.ElementResistancePenetrate).val));
        // The combined physical and elemental result is floored at 0.
        return Mathf.Max(0f, factor1 + factor2);
    }

    // 计算第二次伤害,即计算在第一次伤害基础上加减伤害
    private static float SecondDamage(BattleActor attacker, float firstDamage)
    {
        // Example: first damage 100 plus TrueDamage 20 gives 120, and EnhancedDamage 0.1 makes it
        // 132.
        return (firstDamage + attacker.Attributes.GetAttr(BattleAttribute.AttrType.TrueDamage).val) * (1f + attacker.Attributes.GetAttr(BattleAttribute.AttrType.EnhancedDamage).val);

    }

    //计算格挡几率
    public static bool CheckBlock(BattleActor target)
    {

        // BlockRate is truncated to a whole percent.
        int Persent = (int)GetBlockRate(target);

        // Dice(100) rolls 0 to 99 and the check is inclusive. A rate of 20 therefore succeeds on
        // 21 of 100 rolls, a rate of 0 on 1 roll, and a rate of 99 or more on every roll.
        int num = Dice(100);
        if (num <= Persent)
        {
            return true;
        }
        return false;
    }

    //命中计算
    public static bool CheckChanceToHit(BattleActor attacker, BattleActor target)
    {

        // Hit chance is hit / (hit + dodge), capped at 100. For example, 300 against 100 gives 75.
        // If both values are 0 the chance is 100, as when dodge alone is 0.
        float hitAndDodge = GetChanceToHit(attacker) + GetChanceToDodge(target);
        int Persent = hitAndDodge == 0f ? 100 : Mathf.Min(100, (int)(GetChanceToHit(attacker) / hitAndDodge * 100f));

        // A chance of 100 passes on every roll, since Dice(100) never exceeds 99.
        int num = Dice(100);
        if (num <= Persent)
        {
            return true;
        }
        return false;
    }

    //暴击计算
    public static bool CheckCritical(BattleActor attacker)
    {
        float CriticalValue = GetCriticalValue(attacker);
        // Critical is read in ten-thousandths. A value of 2500 gives 25, which passes on rolls 0
        // to 25, or 26 of 100.
        float Persent = CriticalValue * 0.0001f * 100;
        int num = Dice(100);
        if (num <= Persent)
        {
            return true;
        }
        return false;
    }

    //打点计算
    public static bool CheckInterrupt(BattleActor target)
    {
        // BreakResistance is a fraction scaled to ten-thousandths. At 0.3 it becomes 3000, so
        // rolls 0 to 3000 return false and any other roll returns true.
        float Persent = target.Attributes.GetAttr(BattleAttribute.AttrType.BreakResistance).val * 10000;

        int num = Dice(10000);
        if (num <= Persent)
        {
            return false;
        }
        return true;
    }

    //计算命中数值
    public static float GetChanceToHit(BattleActor actor)
    {
        return actor.Attributes.GetAttr(BattleAttribute.AttrType.HitValue).val;
    }

    //计算格挡几率
    public static float GetBlockRate(BattleActor actor)
    {
        return actor.Attributes.GetAttr(BattleAttribute.AttrType.BlockRate).val;
    }

    //闪避计算
    public static float GetChanceToDodge(BattleActor actor)
    {
        return actor.Attributes.GetAttr(BattleAttribute.AttrType.DodgeValue).val;
    }

    //计算暴击数值
    public static float GetCriticalValue(BattleActor actor)
    {
        return actor.Attributes.GetAttr(BattleAttribute.AttrType.Critical).val;
    }

    public static float GetAttackSpeed(BattleActor actor)
    {
        
        // Monsters use AttackSpeed directly, falling back to 1 when it is 0 or less.
        if (actor is BattleActorMonster)
        {
            return actor.Attributes.GetAttr(BattleAttribute.AttrType.AttackSpeed).val <= 0 ? 1f : actor.Attributes.GetAttr(BattleAttribute.AttrType.AttackSpeed).val;
        }
        else
        {
            // Other actors divide weapon speed, raised to at least 1, by attack speed, which
            // defaults to 1 when not positive. Weapon 1.5 and attack 1.2 give 1.25.
            float weaponSpeed = actor.Attributes.GetAttr(BattleAttribute.AttrType.WeaponSpeed).val < 1f ? 1f : actor.Attributes.GetAttr(BattleAttribute.AttrType.WeaponSpeed).val;//武器播放速度值
            float attackSpeed = actor.Attributes.GetAttr(BattleAttribute.AttrType.AttackSpeed).val <= 0 ? 1f : actor.Attributes.GetAttr(BattleAttribute.AttrType.AttackSpeed).val;//总攻击速度

            return weaponSpeed / attackSpeed;
        }
    }
    //随机一个值
    public static int Dice(int val)
    {
        // Unity's integer Range excludes the upper bound, so Dice(100) returns 0 to 99.
        return UnityEngine.Random.Range(0, val);
    }
}
