/*
 * Builds a key-to-text map in its constructor from every row of the TableTranslator table and
 * answers lookups; the indexer throws on an unknown key, while Get returns null.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// TableTranslatorMgr.cs 
/// </summary>
public class TableTranslatorMgr : Singleton<TableTranslatorMgr>
{
    Dictionary<string, string> m_Translator;
    public TableTranslatorMgr()
    {
        if (m_Translator == null)
        {
            BuildMap();
        }
    }

    public string this[string key]
    {
        get
        {
            return m_Translator[key];
        }
    }

    public string Get(string key)
    {
        if (m_Translator.ContainsKey(key))
            return m_Translator[key];
        return null;
    }

    void BuildMap()
    {
        m_Translator = new Dictionary<string, string>();
        List<TableTranslatorTD> list = TableManager.Singleton.GetTable<TableTranslatorTD>(eTableNames.TableTranslator);
        for (int i = 0; i<list.Count; i++)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every key in the table
            // must be unique or the build fails.
            m_Translator.Add(list[i].Key, list[i].Value);
        }
    }
}
