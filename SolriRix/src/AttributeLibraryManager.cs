/*
 * Loads the character attribute tables when the singleton is constructed and answers lookups by
 * id. Base and suit rows become AttributeLibraryData with one value per ten-level band, and skill
 * rows are stored unchanged. The attribute id table is wrapped in AttributeData. The value-prop
 * table is split into per-attribute and per-skill threshold lists. Getters return null for unknown
 * ids, and CheckValuePropUpper compares a value against the threshold for a level band.
 */
using System.Collections.Generic;
using S1;

public class AttributeLibraryData
{
    public int id;
    public int attributeId;

    public List<int> attributeValueList;

    public int GetLevelValue(int level)
    {
        // Each entry covers ten levels: level 37 gives index 3, the fourth entry. A level past the
        // last band returns -1.
        int index = level / 10;
        if (index < attributeValueList.Count)
        {
            return attributeValueList[index];
        }
        return -1;
    }
}

/// <summary>
/// 角色属性库管理.属性库中 包括全属性库、套装属性库和技能附加属性库
/// </summary>
public class AttributeLibraryMgr : Singleton<AttributeLibraryMgr>
{
    #region 变量声明段
    //全局属性配置表 ，取出 属性ID 与 属性名之间的映射关系（属性名的一系列的内容都对应  全局属性配置表）
    private Dictionary<int, AttributeData> mAttributeTable;
    //基础属性库 ，取值  属性ID 与 属性数值之间的映射关系
    private Dictionary<int, AttributeLibraryData> mBaseLibrary;
    //套装属性库 ，取值  属性ID 与 属性数值之间的映射关系
    private Dictionary<int, AttributeLibraryData> mSuitLibrary;
    //技能属性库 ，取值  属性ID 与 属性数值之间的映射关系
    private Dictionary<int, SkillPropLibraryTD> mSkillLibrary;

    // As long as you exceed value, you will get benifit
    // 系统升级自动提升的属性库（自动增加属性表）
    private Dictionary<int, List<KIVIClass>> mAttributeValuePropLibrary;
    private Dictionary<int, List<KIVIClass>> mSkillValuePropLibrary;
    #endregion

    #region 构造方法
    /// <summary>
    /// All five tables are read here. Dictionary.Add throws on a duplicate id in any of them, so
    /// construction fails instead of keeping one of the rows.
    /// </summary>
    public AttributeLibraryMgr()
    {
        ParseBaseAttributeLibrary();  //解析基础属性表  （属性 id对应属性数值）
        ParseSuitAttributeLibrary();  //解析套装属性表  （属性 id对应属性数值）
        ParseSkillAttributeLibrary(); //解析技技能附加属性表 （属性 id对应属性数值）

        ReadAttributeTable();         //读取属性总表  （技能id 对 属性名）

        ParseValuePropLibrary();
    }
    #endregion

    #region 解析自动增加属性表
    // 解析自动增加属性 如50级后：自动增加属性
    private void ParseValuePropLibrary()
    {
        // 自动提升的属性的 id 和 value 对应关系
        mAttributeValuePropLibrary = new Dictionary<int, List<KIVIClass>>();
        mSkillValuePropLibrary = new Dictionary<int, List<KIVIClass>>();
        List<ValuePropLibraryTD> lst_autoAttrProShow = TableManager.Singleton.GetTable<ValuePropLibraryTD>(eTableNames.ValuePropLibrary);
        for (int i = 0; i < lst_autoAttrProShow.Count; ++i)
        {
            ValuePropLibraryTD tinyData = lst_autoAttrProShow[i];
            // ValuesTmp is parsed with ',' between entries and ':' inside each entry, giving one
            // key/value pair per level band.
            List<KIVIClass> shed = KVClass<int, int>.ParseToList<KIVIClass>(tinyData.ValuesTmp, ',', ':');
            // A SkillId of zero or less marks an attribute row keyed by AttributeId. Any positive
            // SkillId sends the row to the skill map under that skill id.
            if (tinyData.SkillId <= 0)
            {
                mAttributeValuePropLibrary.Add(tinyData.AttributeId, shed);
            }
            else
            {
                mSkillValuePropLibrary.Add(tinyData.SkillId, shed);
            }
        }
    }

    /// <summary>
    /// 检查自动增加属性值，配合AttributeUpgradeBenifit
    /// </summary>
    /// <returns><c>true</c>, if value prop upper was checked, <c>false</c> otherwise.</returns>
    /// <param name="isSkill">If set to <c>true</c> is skill.</param>
    /// <param name="attrId">Attribute identifier.</param>
    /// <param name="lvl">Lvl.</param>
    /// <param name="attrValue">Attr value.</param>
    public bool CheckValuePropUpper(bool isSkill, int attrId, int lvl, int attrValue)
    {
        // isSkill picks the map that attrId is looked up in. An id absent from that map leaves
        // shed null, and the result is false.
        List<KIVIClass> shed = null;
        if (isSkill)
        {
            if (mSkillValuePropLibrary.ContainsKey(attrId))
            {
                shed = mSkillValuePropLibrary[attrId];
            }
        }
        else
        {
            if (mAttributeValuePropLibrary.ContainsKey(attrId))
            {
                shed = mAttributeValuePropLibrary[attrId];
            }
        }
        if (shed != null)
        {
            // The banding matches GetLevelValue: lvl 25 selects shed[2], and the check passes when
            // attrValue is at least that entry's Value. Levels past the last band give false.
            int index = lvl / 10;
            if (index < shed.Count)
            {
                return attrValue >= shed[index].Value;
            }
        }
        return false;
    }
    #endregion

    #region 根据属性ID获取属性信息或对应的属性数值
    public AttributeData GetAttributeDataById(int id)
    {
        if (mAttributeTable.ContainsKey(id))
            return mAttributeTable[id];
        return null;
    }

    public AttributeLibraryData GetBaseAttributeById(int id)
    {
        if (mBaseLibrary.ContainsKey(id))
            return mBaseLibrary[id];
        return null;
    }

    public AttributeLibraryData GetSuitAttributeById(int id)
    {
        if (mSuitLibrary.ContainsKey(id))
            return mSuitLibrary[id];
        return null;
    }

    public SkillPropLibraryTD GetSkillAttributeById(int id)
    {
        if (mSkillLibrary.ContainsKey(id))
            return mSkillLibrary[id];
        return null;
    }
    #endregion

    #region 解析属性相关的表
    /// <summary>
    /// 解析角色基础属性表
    /// </summary>
    public void ParseBaseAttributeLibrary()
    {
        mBaseLibrary = new Dictionary<int, AttributeLibraryData>();
        List<BasePropLibraryTD> lst = TableManager.Singleton.GetTable<BasePropLibraryTD>(eTableNames.BasePropLibrary);
        for (int i = 0; i < lst.Count; i++)
        {
            BasePropLibraryTD tinyData = lst[i];
            AttributeLibraryData newData = new AttributeLibraryData();
            newData.id = tinyData.Id;
            newData.attributeId = tinyData.PropId;
            newData.attributeValueList = ReadLibraryValueList(tinyData.Values);
            mBaseLibrary.Add(newData.id, newData);
        }
    }
    /// <summary>
    /// 解析角色套装属性表
    /// </summary>
    public void ParseSuitAttributeLibrary()
    {
        mSuitLibrary = new Dictionary<int, AttributeLibraryData>();
        List<SuitPropLibraryTD> lst = TableManager.Singleton.GetTable<SuitPropLibraryTD>(eTableNames.SuitPropLibrary);
        for (int i = 0; i < lst.Count; i++)
        {
            SuitPropLibraryTD tinyData = lst[i];
            AttributeLibraryData newData = new AttributeLibraryData();
            newData.id = tinyData.Id;
            newData.attributeId = tinyData.AttributeId;
            newData.attributeValueList = ReadLibraryValueList(tinyData.Values);
            mSuitLibrary.Add(newData.id, newData);
        }
    }
    /// <summary>
    /// 解析角色技能附加属性表
    /// </summary>
    public void ParseSkillAttributeLibrary()
    {
        mSkillLibrary = new Dictionary<int, SkillPropLibraryTD>();
        List<SkillPropLibraryTD> lst = TableManager.Singleton.GetTable<SkillPropLibraryTD>(eTableNames.SkillPropLibrary);
        for (int i = 0; i < lst.Count; i++)
        {
            SkillPropLibraryTD tinyData = lst[i];
            mSkillLibrary.Add(tinyData.Id, tinyData);
        }
    }

    /// <summary>
    /// 解析一个属性数值对应关系数组  eg： 属性数值对应关系数组： 1 等级 对应 相应属性的值
    /// </summary>
    /// <returns>The library value list.</returns>
    /// <param name="values"> 属性数值对应关系数组 </param>
    private List<int> ReadLibraryValueList(string values)
    {
        List<int> tmplist = new List<int>();
        // A string such as "5,10,15" becomes [5, 10, 15]. Each piece goes through
        // MethodTools.ParseReadEmpty before int.Parse, which throws if the result is not an
        // integer.
        string[] strArr = values.Split(',');
        for (int i = 0; i < strArr.Length; i++)
        {
            tmplist.Add(int.Parse(MethodTools.ParseReadEmpty(strArr[i])));
        }
        return tmplist;
    }

    /// <summary>
    /// 角色技能 属性总表
    /// </summary>
    public void ReadAttributeTable()
    {
        mAttributeTable = new Dictionary<int, AttributeData>();
        List<AttributeIDTableTD> lst = TableManager.Singleton.GetTable<AttributeIDTableTD>(eTableNames.AttributeIDTable);

        for (int i = 0; i < lst.Count; i++)
        {
            // AttributeData is built from the whole row and supplies the id used as the key.
            AttributeData newData = new AttributeData(lst[i]);
            mAttributeTable.Add(newData.id, newData);
        }
    }
    #endregion
}
