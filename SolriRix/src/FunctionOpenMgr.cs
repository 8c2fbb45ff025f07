/*
 * Builds FunctionOpenData for every FunctionOpening row, keyed by id, at construction. Query
 * returns null for ids not in the table.
 */
using System.Collections.Generic;

public class FunctionOpenMgr : Singleton<FunctionOpenMgr>
{
    private Dictionary<int, FunctionOpenData> m_Dic;

    public FunctionOpenMgr()
    {
        LoadFunctionOpenTable();
    }

    // “早晚走走”用，但是其它功能也有 
    public void LoadFunctionOpenTable()
    {
        // Reloading replaces the whole dictionary, and a duplicate id makes Add throw.
        m_Dic = new Dictionary<int, FunctionOpenData>();
        List<FunctionOpeningTD> lst = TableManager.Singleton.GetTable<FunctionOpeningTD>(eTableNames.FunctionOpening);
        for (int i = 0; i < lst.Count; ++i)
        {
            FunctionOpenData tinydata = new FunctionOpenData(lst[i]);
            m_Dic.Add(tinydata.id, tinydata);
        }
    }

    // 表格FunctionOpening中
    public FunctionOpenData Query(int id)
    {
        if (m_Dic.ContainsKey(id))
        {
            return m_Dic[id];
        }
        return null;
    }
}
