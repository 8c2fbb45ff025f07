/*
 * Maps each GameDesign row id to an integer loaded at construction. A Value that
 * QUtil.StringIsNumber rejects is stored as 0. GetDesignValue returns -1 for an id not in the
 * table.
 */
using System.Collections.Generic;

public class GameDesignMgr : Singleton<GameDesignMgr>
{
    private Dictionary<int, int> mDesignTable;

    public GameDesignMgr()
    {
        LoadGameDesignTable();
    }

    public void LoadGameDesignTable()
    {
        List<GameDesignTD> lst = TableManager.Singleton.GetTable<GameDesignTD>(eTableNames.GameDesign);

        mDesignTable = new Dictionary<int, int>();
        for (int i = 0; i < lst.Count; i++)
        {
            GameDesignTD tinyData = lst[i];
            int value = 0;
            if (QUtil.StringIsNumber(tinyData.Value))
            {
                value = int.Parse(MethodTools.ParseReadEmpty(tinyData.Value));

            }
            mDesignTable.Add(tinyData.Id, value);
        }
    }

    public int GetDesignValue(int id)
    {
        if (mDesignTable.ContainsKey(id))
        {
            return mDesignTable[id];
        }
        return -1;
    }
}
