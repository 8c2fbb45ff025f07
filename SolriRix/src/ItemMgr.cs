/*
 * Loads the item-related config tables once, in the constructor, and answers lookups from
 * in-memory dictionaries. Item, equipment and gem rows share one dictionary keyed by item id, so
 * GetBaseData resolves any of them and the typed getters downcast its result. Intensify data is
 * keyed by level, upgrade, recast and clear data by item quality, and suits by id. Every getter
 * returns null for a missing key instead of throwing.
 */
using System.Collections.Generic;

public enum eItemSource
{
	ByReward,
	ByDiamond,
	ByBuySoul,
	ByBuyEquip,
	ByFriend,
	ByLegend
}

/// <summary>
/// 道具管理者
/// </summary>
public class ItemMgr : Singleton<ItemMgr>
{
    /// <summary>
    /// Shared by the item, equip and gem loaders. It is created in the constructor before they run,
    /// and they need it to exist.
    /// </summary>
    private Dictionary<int, ItemDataBase> mTableItems;
    private Dictionary<int, IntensifyData> mIntensifyTable;
    private Dictionary<eItemQuality, EquipUpgradeData> mEquipUpgradeTable;
    private Dictionary<eItemQuality, EquipRecastData> mEquipRecastTable;
    private Dictionary<eItemQuality, EquipClearData> mEquipClearTable;
    private Dictionary<int, SuitData> mSuitTable;

    public ItemMgr()
    {
        mTableItems = new Dictionary<int, ItemDataBase>();

        // Order matters when ids are shared: a later loader overwrites an earlier entry, so a gem
        // row replaces an equip or item row with the same Id.
        LoadItemTable();
        LoadEquipTable();
        LoadGemTable();
        LoadIntensifyTable();
        LoadEquipUpgradeTable();
        LoadEquipRecastTable();
        LoadEquipClearTable();
        LoadSuitTable();
    }

    /// <summary>
    /// Replaces on a repeated id instead of throwing, so calling these three loaders again merges
    /// into the existing dictionary.
    /// </summary>
    private void AddToTableItems(ItemDataBase data)
    {
        if (mTableItems.ContainsKey(data.Id))
        {
            mTableItems[data.Id] = data;
        }
        else
        {
            mTableItems.Add(data.Id, data);
        }
    }

    /// <summary>
    /// 读表
    /// </summary>
    public void LoadItemTable()
    {
        List<ItemPropertyTableTD> itemList = TableManager.Singleton.GetTable<ItemPropertyTableTD>(eTableNames.ItemPropertyTable);
        for (int i = 0; i < itemList.Count; i++)
        {
            ItemData itemData = new ItemData(itemList[i]);
            AddToTableItems(itemData);
        }
    }

    public void LoadEquipTable()
    {
        List<EquipTD> equipList = TableManager.Singleton.GetTable<EquipTD>(eTableNames.Equip);
        for (int i = 0; i < equipList.Count; i++)
        {
            EquipData equipData = new EquipData(equipList[i]);
            AddToTableItems(equipData);
        }
    }

    public void LoadGemTable()
    {
        List<GemTD> gemList = TableManager.Singleton.GetTable<GemTD>(eTableNames.Gem);
        for (int i = 0; i < gemList.Count; i++)
        {
            GemData gemData = new GemData(gemList[i]);
            AddToTableItems(gemData);
        }
    }

    public void LoadIntensifyTable()
    {
        // This loader and the ones below build a new dictionary each time, so calling one again
        // drops the old data. A repeated key within one table makes Add throw ArgumentException.
        mIntensifyTable = new Dictionary<int, IntensifyData>();
        List<IntensifyTD> intensifyList = TableManager.Singleton.GetTable<IntensifyTD>(eTableNames.Intensify);
        for (int i = 0; i < intensifyList.Count; i++)
        {
            IntensifyData intensifyData = new IntensifyData(intensifyList[i]);
            mIntensifyTable.Add(intensifyData.level, intensifyData);
        }
    }

    public void LoadEquipUpgradeTable()
    {
        mEquipUpgradeTable = new Dictionary<eItemQuality, EquipUpgradeData>();    
        List<EquipUpgradeTD> equipUpgradeList = TableManager.Singleton.GetTable<EquipUpgradeTD>(eTableNames.EquipUpgrade);
        for (int i = 0; i < equipUpgradeList.Count; i++)
        {
            EquipUpgradeData euData = new EquipUpgradeData(equipUpgradeList[i]);
            // Keyed by quality, so the table may hold at most one row per quality.
            mEquipUpgradeTable.Add(euData.quality, euData);
        }
    }

    public void LoadEquipRecastTable()
    {
        mEquipRecastTable = new Dictionary<eItemQuality, EquipRecastData>();
        List<EquipRecastTD> tableList = TableManager.Singleton.GetTable<EquipRecastTD>(eTableNames.EquipRecast);
        for (int i = 0; i < tableList.Count; i++)
        {
            EquipRecastData data = new EquipRecastData(tableList[i]);
            mEquipRecastTable.Add(data.quality, data);
        }
    }

    public void LoadEquipClearTable()
    {
        mEquipClearTable = new Dictionary<eItemQuality, EquipClearData>();
        List<EquipClearTD> tableList = TableManager.Singleton.GetTable<EquipClearTD>(eTableNames.EquipClear);
        for (int i = 0; i < tableList.Count; i++)
        {
            EquipClearData data = new EquipClearData(tableList[i]);
            mEquipClearTable.Add(data.quality, data);
        }
    }

    public void LoadSuitTable()
    {
        mSuitTable = new Dictionary<int, SuitData>();
        List<SuitTD> suitList = TableManager.Singleton.GetTable<SuitTD>(eTableNames.Suit);
        for (int i = 0; i < suitList.Count; i++)
        {
            SuitData data = new SuitData(suitList[i]);
            mSuitTable.Add(data.id, data);
        }
    }

    /// <summary>
    /// 通过道具Id获取道具基础数据
    /// </summary>
    /// <returns></returns>
    public ItemDataBase GetBaseData(int id)
    {
        if (mTableItems.ContainsKey(id))
        {
            return mTableItems[id];
        }
        return null;
    }

    /// <summary>
    /// 通过道具Id获取普通道具数据
    /// </summary>
    public ItemData GetItemDataById(int id)
    {
        // The as cast gives null both for an unknown id and for an id of another kind, such as an
        // equipment id passed here.
        return GetBaseData(id) as ItemData;
    }

    /// <summary>
    /// 通过道具Id获取装备
    /// </summary>
    public EquipData GetEquipDataById(int equipId)
    {
        return GetBaseData(equipId) as EquipData;
    }

    /// <summary>
    /// 通过道具Id获取宝石
    /// </summary>
    public GemData GetGemDataById(int id)
    {
        return GetBaseData(id) as GemData;
    }

    /// <summary>
    /// 通过强化等级获取强化数据
    /// </summary>
    public IntensifyData GetIntensifyDataByLevel(int level)
    {
        // A level missing from the Intensify table, such as one past its end, returns null.
        if (mIntensifyTable.ContainsKey(level))
        {
            return mIntensifyTable[level];
        }
        return null;
    }

    public EquipUpgradeData GetUpgradeDataByQuality(eItemQuality quality)
    {
        if (mEquipUpgradeTable.ContainsKey(quality))
        {
            return mEquipUpgradeTable[quality];
        }
        return null;
    }

    public EquipRecastData GetRecastDataByQuality(eItemQuality quality)
    {
        if (mEquipRecastTable.ContainsKey(quality))
        {
            return mEquipRecastTable[quality];
        }
        return null;
    }

    public EquipClearData GetClearDataByQuality(eItemQuality quality)
    {
        if (mEquipClearTable.ContainsKey(quality))
        {
            return mEquipClearTable[quality];
        }
        return null;
    }

    /// <summary>
    /// Returns the gem that gemId composes into, or null when compositeGemId is 0 or less. gemId
    /// must name a gem row, because compositeGemId is read from the lookup result.
    /// </summary>
    public GemData GetNextLevelGem(int gemId)
	{
		GemData gemData = Singleton<ItemMgr>.Instance.GetGemDataById(gemId);
		if(gemData.compositeGemId > 0)
		{
            return Singleton<ItemMgr>.Instance.GetGemDataById(gemData.compositeGemId);
		}
		return null;
	}

    /// <summary>
    /// 通过Id获取套装信息
    /// </summary>
    public SuitData GetSuitDataById(int id)
    {
        if (mSuitTable.ContainsKey(id))
        {
            return mSuitTable[id];
        }
        return null;
    }
}
