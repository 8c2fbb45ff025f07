/*
 * Two-column table row holding an integer ID and a name key; Name translates the key through
 * TableTranslatorMgr on every read and throws if the key is absent.
 */
using UnityEngine;

/// <summary>
/// TranslationTD.cs
/// 玩法翻译卡
/// </summary>
public class TranslationTD : TabledataRow
{
    private int _iD;
    private string _name;

    public TranslationTD()
    {
    }

    public int ID
    {
        get{ return _iD; }
    }

    public string Name
    {
        get{ return Singleton<TableTranslatorMgr>.Instance[_name]; }
    }

    public override void ParseRead(string[] cells)
    {
        _iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
        _name = cells[1];
    }

    public virtual void CloneTD(TranslationTD target)
    {
        _iD = target._iD;
        _name = target._name;
       OnCloneFinish();
    }



}
