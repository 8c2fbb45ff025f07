/*
 * Holds the local player's worn equipment and the intensify level of each slot, with array index =
 * eEquipPosition value - 1. Wearing or removing a piece rebuilds the list of suit skills from the
 * worn pieces. An intensify request first checks the cost against NormalMoney, then sends a
 * message and arms prevIntensifyPosition with an empty list. The next ModifyEquipIntensifyInfo
 * records the slots whose level changed, and ReadEquipPositionIntensifyInfo hands them out once.
 */
using S1;
using System;
using System.Collections.Generic;

/// <summary>
/// 玩家装备
/// </summary>
public class PlayerEquip
{
    /// <summary>
    /// Instance id strings of worn equips, one per slot, with null for an empty slot. Each Equip is
    /// looked up through GameClient.Instance.ItemMap on every access.
    /// </summary>
    private string[] mEquipIds;
    /// <summary>
    /// Intensify level per slot, kept even while the slot is empty. It starts at 0 and is changed
    /// only by ModifyEquipIntensifyInfo.
    /// </summary>
    private int[] mIntensifyLevel;

    /// <summary>
    /// Position p maps to index p - 1; GetEquip, GetEquipInstensify and ModifyEquipIntensifyInfo
    /// all subtract it.
    /// </summary>
    private int equipBaseIndex;
    /// <summary>
    /// Skill ids granted by suit effects, rebuilt by CheckIsActiveSkill.
    /// </summary>
    private List<int> mActiveSkills;

    public PlayerEquip()
    {
        // One slot per eEquipPosition name, and position values start at 1.
        int apLength = Enum.GetNames(typeof(eEquipPosition)).Length;
        equipBaseIndex = 1;
        mEquipIds = new string[apLength];
        mIntensifyLevel = new int[apLength];
        mActiveSkills = new List<int>();
    }

    /// <summary>
    /// 玩家获得的技能
    /// </summary>
    public List<int> ActiveSkills
    {
        // CheckIsActiveSkill replaces this list with a new one, so a reference taken before a wear
        // or unload keeps the old contents.
        get { return mActiveSkills; }
    }

    public void ModifyEquipIntensifyInfo(SCPlayerBody info)
    {
        List<KIVIStruct> commonData = info.intensify;
        for (int i = 0; i < commonData.Count; i++)
        {
            // The key is a position value. Key 1 maps to slot 0.
            int index = commonData[i].key - equipBaseIndex;
            // Only changed levels are written and recorded. Example: slot 0 at 3 and an entry {key
            // 1, value 4} sets it to 4 and records position 1.
            if(mIntensifyLevel[index] != commonData[i].value)
            {
                mIntensifyLevel[index] = commonData[i].value;
                // Positions are only recorded while a local intensify request is pending, when the
                // list is non-null.
                if (prevIntensifyPosition != null)
                {
                    prevIntensifyPosition.Add( (eEquipPosition)(index + equipBaseIndex));
                }
            }
        }
    }

    //保存上一次强化的位置
    private List<eEquipPosition> prevIntensifyPosition;

    /// <summary>
    /// 仅用读取，不要改变
    /// </summary>
    /// <param name="action"></param>
    public void ReadEquipPositionIntensifyInfo(Action<eEquipPosition> action)
    {
        // Each recorded position is handed to the callback once, and then the record is dropped.
        if(prevIntensifyPosition != null )
        {
            for (int i = 0; i < prevIntensifyPosition.Count; i++)
            {
                action(prevIntensifyPosition[i]);
            }
            // After this, a second read does nothing, and later updates are not recorded until a
            // new intensify request creates the list again.
            prevIntensifyPosition = null;
        }
    }

    /// <summary>
    /// 穿戴装备
    /// </summary>
    /// <param name="equip"></param>
    public void WearEquip(Equip equip)
    {
        int pos = (int)equip.Position;
        // Any id already in that slot is overwritten without going through UnloadEquip.
        mEquipIds[pos - equipBaseIndex] = equip.id;
        CheckIsActiveSkill();
    }

    /// <summary>
    /// 检查是否有激活技能
    /// </summary>
    private void CheckIsActiveSkill()
    {
        // Maps each suit id to the distinct levels of worn pieces from it. Example: two pieces of
        // suit 7 at level 3 and one at level 5 give 7 → [3, 5].
        Dictionary<int, List<int>> suitLevel = new Dictionary<int, List<int>>();
        for (int i = 0; i < mEquipIds.Length; i++)
        {
            if (mEquipIds[i] != null)
            {
                Equip equip = GameClient.Instance.ItemMap.GetItem<Equip>(mEquipIds[i]);
                EquipData equipdata = equip.GetEquipData();
                if (equipdata != null && equipdata.suitId > 0)
                {
                    if (!suitLevel.ContainsKey(equipdata.suitId))
                    {
                        suitLevel.Add(equipdata.suitId,new List<int>(){ equip.Level});//等级
                    }
                    else if (!suitLevel[equipdata.suitId].Contains(equip.Level))
                    {
                        suitLevel[equipdata.suitId].Add(equip.Level);
                    }
                }
            }
        }

        mActiveSkills = new List<int>();
        foreach(KeyValuePair<int, List<int>> kv in suitLevel)
        {
            int suitId = kv.Key;
            List<int> suitLevels = kv.Value;

            for(int i = 0;i < suitLevels.Count; i++)
            {
                // Each suit and level pair is counted on its own, so pieces at different levels
                // never add up toward a trigger.
                List<Equip> equipsOneSuit = GetEquipsBySuitId(suitId, suitLevels[i]);
                if (equipsOneSuit.Count > 0)
                {
                    SuitData sd = Singleton<ItemMgr>.Instance.GetSuitDataById(suitId);
                    // Example: effects with triggerNumber 2 then 4 and three pieces at one level
                    // apply the first and break at the second. Only skill-type effects add to
                    // mActiveSkills.
                    for (int j = 0; j < sd.suitEffects.Count; j++)
                    {
                        SuitData.SuitEffectData sed = sd.suitEffects[j];
                        // Stops at the first effect not reached, so effects must be listed in
                        // ascending triggerNumber.
                        if (equipsOneSuit.Count >= sed.triggerNumber)
                        {
                            if (sed.suitEffectType == (int)suitEffectType.SuitEffectSkill)//技能
                            {
                                if (!mActiveSkills.Contains(sed.suitEffectId))
                                {
                                    mActiveSkills.Add(sed.suitEffectId);
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks the suit's item ids in table order and looks each one up among the worn slots through
    /// Find.
    /// </summary>
    private List<Equip> GetEquipsBySuitId(int suitId,int level)
    {
        List<Equip> equips = new List<Equip>();

        SuitData sd = Singleton<ItemMgr>.Instance.GetSuitDataById(suitId);
        for (int j = 0; j < sd.suitEquipIds.Count; j++)
        {
            int equipId = sd.suitEquipIds[j];
            // Counts only suit pieces worn at the same level.
            Equip equip = Find(equipId);
            if (equip != null && equip.Level == level)
            {
                equips.Add(equip);
            }
        }
        return equips;
    }

    /// <summary>
    /// 卸载装备
    /// </summary>
    /// <param name="id"></param>
    public void UnloadEquip(string id)
    {
        // Matches by instance id and clears only the first matching slot. An id not worn leaves
        // everything unchanged and skips the skill recompute.
        for (int i = 0; i < mEquipIds.Length; i++)
        {
            if (mEquipIds[i] != null)
            {
                if (mEquipIds[i].Equals(id))
                {
                    mEquipIds[i] = null;
                    CheckIsActiveSkill();
                    break;
                }
            }
        }	
    }

    public void UpdateModify()
    {
        // Asks the player's battle actor to recompute its modifier attributes. WearEquip and
        // UnloadEquip here do not call it.
        BattleActorMgr.Instance.ActorPlayer.UpdateModifierAttr();
    }

    /// <summary>
    /// 对装备遍历
    /// </summary>
    /// <param name="action">遍历回调</param>
    public void ForEquips(Action<int, Equip> action)
    {
        if (action == null) return;
        for (int i = 0; i < mEquipIds.Length; i++)
        {
            if (mEquipIds[i] != null)
            {
                // The callback gets the 0-based slot index rather than the position value, with
                // null for empty slots, so it runs once per slot.
                action(i, GameClient.Instance.ItemMap.GetItem<Equip>(mEquipIds[i]));
            }
            else
            {
                action(i, null);
            }
        }
    }

    /// <summary>
    /// 查找装备
    /// </summary>
    public Equip Find(int itemId)
    {
        // Compares the table item id, not the instance id strings, and returns the first worn
        // equip that matches.
        for (int i = 0; i < mEquipIds.Length; i++)
        {
            if (mEquipIds[i] != null)
            {
                Equip equip = GameClient.Instance.ItemMap.GetItem<Equip>(mEquipIds[i]);

                if (equip.itemId == itemId)
                {
                    return equip;
                }
            }
        }

        return null;
    }

    public int Count
    {
        // Number of slots, empty ones included, not the number of worn equips.
        get { return mEquipIds.Length; }
    }

    public Equip GetEquip(eEquipPosition position)
    {
        int index = (int)position - equipBaseIndex;
        return GetEquip(index);
    }

    public Equip GetEquip(int index)
    {
        // An index past the last slot returns null.
        if (index < mEquipIds.Length)
        {
            if (mEquipIds[index] != null)
            {
                return GameClient.Instance.ItemMap.GetItem<Equip>(mEquipIds[index]);
            }
        }
        return null;
    }

    public int GetEquipInstensify(eEquipPosition position)
    {
        int index = (int)position - equipBaseIndex;
        return GetEquipInstensify(index);
    }

    public int GetEquipInstensify(int index)
    {
        if (index < mIntensifyLevel.Length)
        {
            return mIntensifyLevel[index];
        }
        // -1 marks an index past the last slot.
        return -1;
    }

    public int GetAllInstensifyLevel()
    {
        int lv = 0;
        // Plain sum over all slots, for example levels 3, 5 and 0 give 8.
        for (int i = 0; i < mIntensifyLevel.Length; i++)
        {
            lv += mIntensifyLevel[i];
        }
        return lv;
    }

    /// <summary>
    /// Checks whether any slot is below the player's level, and checks the cost of the lowest-level
    /// slot against the money held.
    /// </summary>
    public void InstensifyAllPosition()
    {
        //是否装备有等级不足自己的身体强化等级
        bool _flag = false;
        // Starts at slot 0. The strict comparison keeps the first of equal lowest levels. Example:
        // levels [4, 2, 2] at player level 3 pick index 1, and the cost is read for level 2.
        int _minLevelIndex = 0;
        for (int i = 0; i < mIntensifyLevel.Length; i++)
        {
            if(mIntensifyLevel[i] < mIntensifyLevel[_minLevelIndex])
            {
                _minLevelIndex = i;
            }
            if(mIntensifyLevel[i] < GameClient.Instance.m_UserData.CurLevel && !_flag)
            {
                _flag = true;
            }
        }
        if(_flag)
        {
            IntensifyData data = Singleton<ItemMgr>.Instance.GetIntensifyDataByLevel(mIntensifyLevel[_minLevelIndex]);
            if (data != null && data.baseMoney <= GameClient.Instance.m_UserData.NormalMoney)
            {
                // A fresh list means the next intensify update from the server records the changed
                // positions.
                prevIntensifyPosition = new List<eEquipPosition>();
                MessagesSend.AllEquipIntensify();
            }
            else
            {
                // Shown when the table has no row for that level or the money is short.
                GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1000"), true);
            }
        }
        else
        {
            // Shown when no slot is below the player's level.
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("1005"), true);
        }
    }

    public void InstensifyPosition(eEquipPosition position)
    {
        // The cost is looked up by this slot's current level. The request is sent only if the
        // table has that level and NormalMoney covers its baseMoney.
        int _level = GetEquipInstensify(position);
        IntensifyData data = Singleton<ItemMgr>.Instance.GetIntensifyDataByLevel(_level);
        if (data != null && data.baseMoney <= GameClient.Instance.m_UserData.NormalMoney)
        {
            prevIntensifyPosition = new List<eEquipPosition>();
            MessagesSend.SimpleEquipIntensify((int)position);
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1000"), true);
        }
    }
}
