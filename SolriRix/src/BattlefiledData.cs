/*
 * Holds lazily built lookup tables for battle stage data, reached through the Instance singleton.
 * On the first read, while its dictionary is empty, each property getter fetches the matching
 * table from TableManager, wraps every row in a descriptor type and keys it by the row's ID. Later
 * reads return the same dictionary. Because the test is Count == 0, an empty table is fetched
 * again on every read. The public dic_ fields can also be read directly, and a direct read does
 * not trigger loading.
 */
using System.Collections.Generic;

public class BattlefiledData
{
    private static BattlefiledData _instance;

    private Dictionary<int, MapDesc> dic_MapData = new Dictionary<int, MapDesc>();
    /// <summary> 巨神战斗站 </summary>
    public Dictionary<int, TitanCheckData> dic_TitanCheck = new Dictionary<int, TitanCheckData>();
    /// <summary> 护城兽兵战斗站 </summary>
    public Dictionary<int, CorpsCheckData> dic_CorpsCheck = new Dictionary<int, CorpsCheckData>();
    public Dictionary<int, RoundDesc> dic_RoundData = new Dictionary<int, RoundDesc>();
    public Dictionary<int, StageDegree> dic_StageDegree = new Dictionary<int, StageDegree>();
    public Dictionary<int, StageWorldMap> dic_StageWorldMap = new Dictionary<int, StageWorldMap>();

    /// <summary>
    /// Stage rows become MapDesc objects, and each MapDesc constructor parses its star conditions
    /// and round list and also builds its own MapDescModel.
    /// </summary>
    public Dictionary<int, MapDesc> MapData
    {
        get
        {
            if (dic_MapData.Count == 0)
            {
                List<StageTD> list = TableManager.Singleton.GetTable<StageTD>(eTableNames.Stage);

                for (int i = 0; i < list.Count; i++)
                {
                    // Add throws if two rows share an ID. A throw partway through leaves the
                    // dictionary partly filled, and later reads then skip loading because Count is
                    // no longer zero.
                    dic_MapData.Add(list[i].ID, new MapDesc(list[i]));
                }
            }
            return dic_MapData;
        }
    }
    /// <summary>
    /// 巨神
    /// </summary>
    public Dictionary<int, TitanCheckData> TitanCheck
    {
        get
        {
            if (dic_TitanCheck.Count == 0)
            {
                List<TitanCheckTD> list = TableManager.Singleton.GetTable<TitanCheckTD>(eTableNames.TitanCheck);
                for (int i = 0; i < list.Count; i++)
                {
                    dic_TitanCheck.Add(list[i].ID, new TitanCheckData(list[i]));
                }
            }
            return dic_TitanCheck;
        }
    }
    /// <summary>
    /// 护城兽兵
    /// </summary>
    public Dictionary<int, CorpsCheckData> CorpsCheck
    {
        get
        {
            if (dic_CorpsCheck.Count == 0)
            {
                List<CorpsCheckTD> list = TableManager.Singleton.GetTable<CorpsCheckTD>(eTableNames.CorpsCheck);
                for (int i = 0; i < list.Count; i++)
                {
                    dic_CorpsCheck.Add(list[i].ID, new CorpsCheckData(list[i]));
                }
            }
            return dic_CorpsCheck;
        }
    }


    public Dictionary<int, RoundDesc> RoundData
    {
        get
        {
            if (dic_RoundData.Count == 0)
            {
                List<StageRoundTD> list = TableManager.Singleton.GetTable<StageRoundTD>(eTableNames.StageRound);

                for (int i = 0; i < list.Count; i++)
                {
                    // This table and the two below it are keyed by the row's Id field, not ID.
                    dic_RoundData.Add(list[i].Id, new RoundDesc(list[i]));
                }
            }
            return dic_RoundData;
        }
    }

    public Dictionary<int, StageDegree> StageDegreeData
    {
        get
        {
            if (dic_StageDegree.Count == 0)
            {
                List<StageDegreeTD> list = TableManager.Singleton.GetTable<StageDegreeTD>(eTableNames.StageDegree);

                for (int i = 0; i < list.Count; i++)
                {
                    dic_StageDegree.Add(list[i].Id, new StageDegree(list[i]));
                }
            }
            return dic_StageDegree;
        }
    }
    public Dictionary<int, StageWorldMap> StageWorldMap
    {
        get
        {
            if (dic_StageWorldMap.Count == 0)
            {
                List<StageWorldMapTD> list = TableManager.Singleton.GetTable<StageWorldMapTD>(eTableNames.StageWorldMap);

                for (int i = 0; i < list.Count; i++)
                {
                    dic_StageWorldMap.Add(list[i].Id, new StageWorldMap(list[i]));
                }
            }
            return dic_StageWorldMap;
        }
    }
    /// <summary>
    /// The instance is created on first access without any locking and is then reused for every
    /// later access.
    /// </summary>
    public static BattlefiledData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattlefiledData();
            }
            return _instance;
        }
    }
}
