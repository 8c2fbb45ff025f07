/*
 * Row of the key/value translation table that TableTranslatorMgr loads; ParseRead takes cells 0
 * and 1 as key and value, and CloneTD copies both and then calls OnCloneFinish.
 */
using UnityEngine;

/// <summary>
/// TableTranslatorTD.cs
/// enum与某个name的翻译表
/// </summary>
public class TableTranslatorTD : TabledataRow
{
    private string _key;
    private string _value;

    public TableTranslatorTD()
    {
    }

    public string Key
    {
        get{ return _key; }
    }

    public string Value
    {
        get{ return _value; }
    }

    public override void ParseRead(string[] cells)
    {
        _key = cells[0];
        _value = cells[1];
    }

    public virtual void CloneTD(TableTranslatorTD target)
    {
        _key = target._key;
        _value = target._value;
       OnCloneFinish();
    }



}
