/*
 * Holds one row of an eleven-column data table, read from a cell array by ParseRead or copied from
 * another row by CloneTD. Properties are get-only, and numbers are parsed when the row is read.
 * Only Description goes through TableTranslatorMgr, on each access.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// VipTD.cs
/// VipBonus
/// </summary>
public class VipTD : TabledataRow
{
    private int _id;
    private int _diamond;
    private int _level;
    private bool _signInDouble;
    private int _goldExchangeTimes;
    private int _arena;
    private int _titan;
    private int _storeSpace;
    private float _expRate;
    private int _offLineTime;
    private string _description;

    /// <summary>
    /// Fields stay at their defaults until ParseRead or CloneTD fills them.
    /// </summary>
    public VipTD()
    {
    }

    public int Id
    {
        get{ return _id; }
    }

    public int Diamond
    {
        get{ return _diamond; }
    }

    public int Level
    {
        get{ return _level; }
    }

    public bool SignInDouble
    {
        get{ return _signInDouble; }
    }

    public int GoldExchangeTimes
    {
        get{ return _goldExchangeTimes; }
    }

    public int Arena
    {
        get{ return _arena; }
    }

    public int Titan
    {
        get{ return _titan; }
    }

    public int StoreSpace
    {
        get{ return _storeSpace; }
    }

    public float ExpRate
    {
        get{ return _expRate; }
    }

    public int OffLineTime
    {
        get{ return _offLineTime; }
    }

    public string Description
    {
        get{ return Singleton<TableTranslatorMgr>.Instance[_description]; }
    }

    /// <summary>
    /// Column 3 is true only for the exact text "TRUE". Description is stored as a key and
    /// translated on read.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
        _id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
        _diamond = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
        _level = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
        // The comparison is ordinal and case-sensitive, so cells reading "true" or "True" give
        // false, just as an empty cell does.
        _signInDouble = cells[3].Equals("TRUE") ? true : false;
        _goldExchangeTimes = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
        _arena = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
        _titan = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
        _storeSpace = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
        // The invariant culture keeps "1.5" parsing as 1.5 on locales that write decimals with a
        // comma.
        _expRate = float.Parse(MethodTools.ParseReadEmpty(cells[8]), CultureInfo.InvariantCulture);
        _offLineTime = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
        _description = cells[10];
    }

    /// <summary>
    /// Copies every field and then calls OnCloneFinish; new fields must be added here as well.
    /// </summary>
    public virtual void CloneTD(VipTD target)
    {
        // Overwrites this row from the target, which must not be null, and leaves the target
        // unchanged.
        _id = target._id;
        _diamond = target._diamond;
        _level = target._level;
        _signInDouble = target._signInDouble;
        _goldExchangeTimes = target._goldExchangeTimes;
        _arena = target._arena;
        _titan = target._titan;
        _storeSpace = target._storeSpace;
        _expRate = target._expRate;
        _offLineTime = target._offLineTime;
        _description = target._description;
       OnCloneFinish();
    }



}
