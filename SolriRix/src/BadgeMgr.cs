/*
 * Builds badge data from the Medal table and checks upgrade progress against achievement counts.
 * Each BadgeData parses its row's upgrade conditions into achievement-type and required-count
 * pairs. It also splits the describe text into lines, matched to conditions by index. BadgeMgr
 * loads every row at construction, keyed by Id. GetUpDescribe and CanUpgradeBadge both read the
 * current count for each condition from the role's task pool.
 */
using System.Collections.Generic;
using System.Text;
using S1;

public class BadgeData
{
    private MedalTD td;
    public MedalTD Td
    {
        get { return td; }
    }

    private List<string> upAttributeDescribe;
    private List<KIVIClass> conditions;
    public List<KIVIClass> Conditions
    {
        get { return conditions; }
    }

    public BadgeData(MedalTD td)
    {
        this.td = td;
        conditions = ParseCondition(td.UpCondition);
        upAttributeDescribe = ParseUpDescribe(td.UpDescribe);
    }

    // "2:30,1:1,1:2,1:3,1:4,4:1", split by ','
    private List<KIVIClass> ParseCondition(string str)
    {
        List<KIVIClass> retList = new List<KIVIClass>();

        string[] arrStr = QUtil.SplitRE(str, ',');
        if (arrStr.Length > 0)
        {
            for (int i = 0; i < arrStr.Length; ++i)
            {
                // A piece without a second ':' part is skipped. "2:30" becomes key 2, value 30.
                string[] arrKV = QUtil.SplitRE(arrStr[i], ':');
                if (arrKV.Length > 1)
                    retList.Add(new KIVIClass(int.Parse(arrKV[0]), int.Parse(arrKV[1])));
            }
        }
        return retList;
    }

    private static List<string> ParseUpDescribe(string desc)
    {
        // Lines are separated by CRLF, and line i belongs to condition i in GetUpDescribe.
        string[] arrDesc = QUtil.SplitRE(desc, "\r\n");
        return new List<string>(arrDesc);
    }

    // Additive property describe.
    public string GetUpDescribe()
    {
        StringBuilder strbd = new StringBuilder();
        for (int i = 0; i < conditions.Count; ++i)
        {
            int haveCount = GameClient.Instance.roleTaskPool.GetAchievementTypeCount(conditions[i].Key);
            // Add Property Describe.
            if (i < upAttributeDescribe.Count)
            {
                strbd.Append(upAttributeDescribe[i]);
            }

            // With a requirement of 30 and 12 achieved, the not-finished text is formatted with 12
            // and 30. A count of 30 or more appends the finished text instead.
            if (haveCount >= conditions[i].Value)
            {
                strbd.AppendLine(GameCenter.LocalizeManager.Get("badge_finish"));
            }
            else
            {
                // 物品不足中文描述
                strbd.AppendLine(GameCenter.LocalizeManager.GetFormat("badge_notFinish_[2]", haveCount.ToString(), conditions[i].Value.ToString()));
            }
        }
        return strbd.ToString();
    }
}

public class BadgeMgr : Singleton<BadgeMgr>
{
    private Dictionary<int, BadgeData> m_dic;

    public BadgeMgr()
    {
        LoadBadgeTable();
    }

    private void LoadBadgeTable()
    {
        m_dic = new Dictionary<int, BadgeData>();
        List<MedalTD> table = TableManager.Singleton.GetTable<MedalTD>(eTableNames.Medal);
        for (int i = 0; i < table.Count; i++)
        {
            BadgeData bd = new BadgeData(table[i]);
            m_dic.Add(table[i].Id, bd);
        }
    }

    public BadgeData GetDataById(int id)
    {
        if (m_dic.ContainsKey(id))
        {
            return m_dic[id];
        }
        return null;
    }

    public string GetBadgeIconName(int id)
    {
        if (m_dic.ContainsKey(id))
        {
            return m_dic[id].Td.Icon;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Determines whether this instance can upgrade badge with the specified id.
    /// </summary>
    /// <returns><c>true</c> if this instance can upgrade badge the specified id; otherwise, <c>false</c>.</returns>
    /// <param name="id">Identifier.</param>
    public bool CanUpgradeBadge(int id)
    {
        if (m_dic.ContainsKey(id))
        {
            List<KIVIClass> cond = m_dic[id].Conditions;
            // Every condition must be met, so a badge with no conditions can always be upgraded.
            // An unknown id never can.
            for (int i = 0; i < cond.Count; ++i)
            {
                int haveCount = GameClient.Instance.roleTaskPool.GetAchievementTypeCount(cond[i].Key);
                if (haveCount < cond[i].Value)
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    public bool Contains(int id)
    {
        return m_dic.ContainsKey(id);
    }

    public Dictionary<int, BadgeData> GetAllData()
    {
        // This returns the internal dictionary itself, so changes made by callers alter the
        // manager's data.
        return m_dic;
    }
}
