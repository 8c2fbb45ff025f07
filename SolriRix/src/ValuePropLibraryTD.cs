/*
 * Six-column table row holding four integer columns, a name key and a string kept as raw text in
 * ValuesTmp. ParseRead reads the columns by position, and CloneTD copies all six fields and then
 * calls OnCloneFinish.
 */
using UnityEngine;

/// <summary>
/// ValuePropLibraryTD.cs
/// 数值策划库（数值策划先导入）
/// </summary>
public class ValuePropLibraryTD : TabledataRow
{
    private int _id;
    private int _type;
    private int _attributeId;
    private int _skillId;
    private string _name;
    private string _valuesTmp;

    public ValuePropLibraryTD()
    {
    }

    public int Id
    {
        get{ return _id; }
    }

    public int Type
    {
        get{ return _type; }
    }

    public int AttributeId
    {
        get{ return _attributeId; }
    }

    public int SkillId
    {
        get{ return _skillId; }
    }

    public string Name
    {
        // Unlike TableTranslatorMgr.Get, this indexer lookup throws when the name key is not in
        // the translation table.
        get{ return Singleton<TableTranslatorMgr>.Instance[_name]; }
    }

    public string ValuesTmp
    {
        get{ return _valuesTmp; }
    }

    public override void ParseRead(string[] cells)
    {
        _id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
        _type = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
        _attributeId = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
        _skillId = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
        _name = cells[4];
        // Stored exactly as the cell text, with no splitting or conversion here.
        _valuesTmp = cells[5];
    }

    public virtual void CloneTD(ValuePropLibraryTD target)
    {
        _id = target._id;
        _type = target._type;
        _attributeId = target._attributeId;
        _skillId = target._skillId;
        _name = target._name;
        _valuesTmp = target._valuesTmp;
       OnCloneFinish();
    }



}
