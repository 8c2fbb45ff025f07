/*
 * Loads the filter words from the FilterWords table and checks or masks text by plain substring
 * search.
 */
using System.Collections.Generic;

public class FilterWordMgr : Singleton<FilterWordMgr>
{
    List<string> list;

    public FilterWordMgr()
    {
        List<FilterWordsTD> lst = TableManager.Singleton.GetTable<FilterWordsTD>(eTableNames.FilterWords);
        list = new List<string>();
        for (int i = 0; i < lst.Count; i++)
        {
            list.Add(lst[i].Name);
        }
    }

    public bool ContainsFilterWord(string str)
    {
        for (int j = 0; j < list.Count; j++)
        {
            if (str.Contains(list[j]))
            {
                return true;
            }
        }
        return false;
    }

    public string Filter(string str, string replace = "***")
    {
        for (int j = 0; j < list.Count; j++)
        {
            // Words are replaced in table order, so "abcd" with the word "bc" becomes "a***d". An
            // earlier replacement can remove a later word's match.
            if (str.Contains(list[j]))
            {
                str = str.Replace(list[j], replace);
            }
        }
        return str;
    }
}
