/*
 * Loads every data table named in eTableNames and keeps each one as a typed row list keyed by that
 * enum. StartLoad asks LocalResManager for one text asset per enum name and passes the enum's
 * index along as custom data. ResourceReadyCallback turns that index back into the enum, cleans
 * the text, splits it into rows with TableFile and hands the rows to ReadTable with the matching
 * row type. ReadTable builds one row object per line and stores the list. Count starts at the
 * number of tables and drops by one per callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TableManager
{
    /// <summary>
    /// Created on first access to Singleton and shared after that; the public constructor still
    /// allows separate instances, each with its own tables.
    /// </summary>
    static TableManager _instance;

    /// <summary>
    /// Tables still awaited: StartLoad sets it to the table count and each callback decrements it
    /// once.
    /// </summary>
    private int m_Count;

    /// <summary>
    /// Each value is a List&lt;T&gt; of the row type chosen in ResourceReadyCallback, stored as
    /// IList so that lists of different row types fit in one dictionary.
    /// </summary>
    private Dictionary<eTableNames, IList> m_DataTables;


    public TableManager()
    {
        m_DataTables = new Dictionary<eTableNames, IList>();
    }

    public static TableManager Singleton
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TableManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Reaches 0 once every table requested by StartLoad has come back; it is also 0 before
    /// StartLoad is ever called.
    /// </summary>
    public int Count
    {
        get
        {
            return m_Count;
        }
    }

    /// <summary>
    /// 返回某个表格
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public List<T> GetTable<T>(eTableNames tableName) where T : TabledataRow
    {
        // Returns null when the table has not been loaded, or when T differs from the row type it
        // was stored with, because the as cast yields null instead of throwing.
        if (m_DataTables != null && m_DataTables.ContainsKey(tableName))
        {
            return m_DataTables[tableName] as List<T>;
        }

        return null;
    }

    /// <summary>
    /// 读表
    /// </summary>
    /// <param name="name"></param>
    /// <param name="lines"></param>
    public void ReadTable<T>(eTableNames name, List<string[]> lines) where T : TabledataRow, new()
    {
        List<T> value = new List<T>();

        

        for (int i = 0; i < lines.Count; i++)
        {
            string[] cells = lines[i];

            // The pattern is the three characters backslash, r, backslash; for example, the cell
            // a\r\b becomes a, CR LF, b. Cells are rewritten in place, so the caller's arrays see
            // the change too.
            for (int j = 0; j < cells.Length; j++)
            {
                // 恢复所有换行符
                cells[j] = cells[j].Replace("\\r\\", "\r\n");
            }

            // Each row type fills itself from the cells by fixed column position; a short or
            // malformed line makes ParseRead throw, which stops the whole table.
            T td = new T();
            td.ParseRead(cells);
            value.Add(td);
        }

        // Loading a table again replaces its list, so lists handed out earlier by GetTable keep
        // the old rows.
        if (!m_DataTables.ContainsKey(name))
        {
            m_DataTables.Add(name, value);
        }
        else
        {
            m_DataTables[name] = value;
        }
    }

    public void StartLoad()
    {
        // Enum.GetNames orders names by underlying value, so position iterN equals the enum value
        // only when the values run 0, 1, 2 and so on without gaps; ResourceReadyCallback depends
        // on this when it casts the index back.
        string[] arrName = Enum.GetNames(typeof(eTableNames));

        // Set before any request, so a callback that runs during this loop still counts down from
        // the full total.
        m_Count = arrName.Length;

        for (int iterN = 0; iterN < arrName.Length; iterN++)
        {
            string tableName = arrName[iterN];
            TextAsset text;
            // Each asset is looked up by its enum name under Tables/ and the index travels as
            // customData; the out value is not used here, so rows are built only in the callback.
            LocalResManager.Instance.GetRes("Tables/" + tableName, tableName, ResourceType.Table, out text, ResourceReadyCallback, iterN.ToString());
        }
    }

    private void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData)
    {
        // obj must be a TextAsset; anything else makes the as cast null and the .text access
        // throw.
        string input = (obj as TextAsset).text;
        // Reverses the index-to-string step from StartLoad; for example, customData "3" becomes
        // the fourth enum value.
        eTableNames tableName = (eTableNames)int.Parse(customData);

        // Only the translator table has its localize codes replaced, and this happens before the
        // quotes are stripped.
        if(tableName == eTableNames.TableTranslator)
        {
            input = LocalizeManager.ReplaceLocalizeCode(input);
        }
        
        // Removes every double quote anywhere in the text, including quotes inside cell values,
        // before TableFile splits it.
        input = input.Replace("\"", string.Empty);

        TableFile tableFile = new TableFile(name);
        List<string[]> DataLines = tableFile.AnalyzeString(input);

        // Picks the row class for each table; a table value with no case here is still requested
        // and counted, but nothing is stored for it.
        switch (tableName)
        {
            case eTableNames.Achievement:
                ReadTable<AchievementTD>(tableName, DataLines);
                break;
            case eTableNames.ActivityTable:
                ReadTable<ActivityTableTD>(tableName, DataLines);
                break;
            case eTableNames.ArenaReward:
                ReadTable<ArenaRewardTD>(tableName, DataLines);
                break;
            case eTableNames.AttributeIDTable:
                ReadTable<AttributeIDTableTD>(tableName, DataLines);
                break;
            case eTableNames.BasePropLibrary:
                ReadTable<BasePropLibraryTD>(tableName, DataLines);
                break;
            case eTableNames.BlackMarket:
                ReadTable<BlackMarketTD>(tableName, DataLines);
                break;
            case eTableNames.BuffTable:
                ReadTable<BuffTableTD>(tableName, DataLines);
                break;
            case eTableNames.Card:
                ReadTable<CardTD>(tableName, DataLines);
                break;
            case eTableNames.CoinExchange:
                ReadTable<CoinExchangeTD>(tableName, DataLines);
                break;
            case eTableNames.CorpsCheck:
                ReadTable<CorpsCheckTD>(tableName, DataLines);
                break;
            case eTableNames.CumulativeCharge:
                ReadTable<CumulativeChargeTD>(tableName, DataLines);
                break;
            case eTableNames.DailyTask:
                ReadTable<DailyTaskTD>(tableName, DataLines);
                break;
            case eTableNames.Equip:
                ReadTable<EquipTD>(tableName, DataLines);
                break;
            case eTableNames.EquipClear:
                ReadTable<EquipClearTD>(tableName, DataLines);
                break;
            case eTableNames.EquipRecast:
                ReadTable<EquipRecastTD>(tableName, DataLines);
                break;
            case eTableNames.EquipUpgrade:
                ReadTable<EquipUpgradeTD>(tableName, DataLines);
                break;
            case eTableNames.FightingPower:
                ReadTable<FightingPowerTD>(tableName, DataLines);
                break;
            case eTableNames.FilterWords:
                ReadTable<FilterWordsTD>(tableName, DataLines);
                break;
            case eTableNames.FirstCharge:
                ReadTable<FirstChargeTD>(tableName, DataLines);
                break;
            case eTableNames.FiveDaysRecharge:
                ReadTable<FiveDaysRechargeTD>(tableName, DataLines);
                break;
            case eTableNames.FunctionOpening:
                ReadTable<FunctionOpeningTD>(tableName, DataLines);
                break;
            case eTableNames.GameDesign:
                ReadTable<GameDesignTD>(tableName, DataLines);
                break;
            case eTableNames.Gem:
                ReadTable<GemTD>(tableName, DataLines);
                break;
            case eTableNames.GrownFund:
                ReadTable<GrownFundTD>(tableName, DataLines);
                break;
            case eTableNames.Guide:
                ReadTable<GuideTD>(tableName, DataLines);
                break;
            case eTableNames.Intensify:
                ReadTable<IntensifyTD>(tableName, DataLines);
                break;
            case eTableNames.ItemPropertyTable:
                ReadTable<ItemPropertyTableTD>(tableName, DataLines);
                break;
            case eTableNames.ItemShop:
                ReadTable<ItemShopTD>(tableName, DataLines);
                break;
            case eTableNames.LevelExp:
                ReadTable<LevelExpTD>(tableName, DataLines);
                break;
            case eTableNames.MailContent:
                ReadTable<MailContentTD>(tableName, DataLines);
                break;
                case eTableNames.Medal:
                ReadTable<MedalTD>(tableName, DataLines);
                break;
            case eTableNames.Monster:
                ReadTable<MonsterTD>(tableName, DataLines);
                break;
            case eTableNames.MonsterPropLibrary:
                ReadTable<MonsterPropLibraryTD>(tableName, DataLines);
                break;
            case eTableNames.NormalShop:
                ReadTable<NormalShopTD>(tableName, DataLines);
                break;
            case eTableNames.RandomName:
                ReadTable<RandomNameTD>(tableName, DataLines);
                break;
            case eTableNames.Recharge:
                ReadTable<RechargeTD>(tableName, DataLines);
                break;
            case eTableNames.RoleTable:
                ReadTable<RoleTableTD>(tableName, DataLines);
                break;
            case eTableNames.SensitiveWord:
                ReadTable<SensitiveWordTD>(tableName, DataLines);
                break;
            case eTableNames.SevenDaysReward:
                ReadTable<SevenDaysRewardTD>(tableName, DataLines);
                break;
            case eTableNames.Shop:
                ReadTable<ShopTD>(tableName, DataLines);
                break;
            case eTableNames.SignTable:
                ReadTable<SignTableTD>(tableName, DataLines);
                break;
            case eTableNames.SkillPropLibrary:
                ReadTable<SkillPropLibraryTD>(tableName, DataLines);
                break;
            case eTableNames.SkillTable:
                ReadTable<SkillTableTD>(tableName, DataLines);
                break;
            case eTableNames.SoundTable:
                ReadTable<SoundTableTD>(tableName, DataLines);
                break;
            case eTableNames.Stage:
                ReadTable<StageTD>(tableName, DataLines);
                break;
            case eTableNames.StageDegree:
                ReadTable<StageDegreeTD>(tableName, DataLines);
                break;
            case eTableNames.StageRound:
                ReadTable<StageRoundTD>(tableName, DataLines);
                break;
            case eTableNames.StageWorldMap:
                ReadTable<StageWorldMapTD>(tableName, DataLines);
                break;
            case eTableNames.Suit:
                ReadTable<SuitTD>(tableName, DataLines);
                break;
            case eTableNames.SuitPropLibrary:
                ReadTable<SuitPropLibraryTD>(tableName, DataLines);
                break;
            case eTableNames.Summon:
                ReadTable<SummonTD>(tableName, DataLines);
                break;
            case eTableNames.TitanCheck:
                ReadTable<TitanCheckTD>(tableName, DataLines);
                break;
            case eTableNames.Translation:
                ReadTable<TranslationTD>(tableName, DataLines);
                break;
            case eTableNames.ValuePropLibrary:
                ReadTable<ValuePropLibraryTD>(tableName, DataLines);
                break;
            case eTableNames.Vip:
                ReadTable<VipTD>(tableName, DataLines);
                break;
            case eTableNames.TableTranslator:
                ReadTable<TableTranslatorTD>(tableName, DataLines);
                break;

        }

        // Runs even when no case matched, so Count tracks callbacks received, not tables stored.
        m_Count--;
    }

}
