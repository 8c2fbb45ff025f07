/*
 * Holds one row of a 25-column data table, filled either by ParseRead from an array of cell
 * strings or by CloneTD copying another row. Each field is private and exposed only through a
 * get-only property, so a row's values change only through those two methods. Numeric cells are
 * parsed when the row is read. The keys behind CheckName and RewardExplain are stored raw and
 * looked up through TableTranslatorMgr on each property access. Call ParseRead or CloneTD before
 * reading any property, since until then numbers read as zero and strings as null.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// TitanCheckTD.cs
/// TitanCheckTD
/// </summary>
public class TitanCheckTD : TabledataRow
{
    /// <summary>
    /// Fields are declared in the same order as the cell indexes in ParseRead. A new column
    /// therefore needs a field here, a parse line in ParseRead and a copy line in CloneTD, or
    /// clones will silently drop it.
    /// </summary>
    private int _iD;
    /// <summary>
    /// Holds a translation key rather than display text, as _rewardExplain does.
    /// </summary>
    private string _checkName;
    private int _levelMin;
    private int _levelMax;
    private string _meshName;
    private float _timeLimit;
    /// <summary>
    /// Kept as the raw cell string, unlike the numeric columns, so nothing checks its format when
    /// the row is read.
    /// </summary>
    private string _itemId;
    private string _rewardIcon;
    private string _rewardExplain;
    private int _rewardNormalCount;
    private int _rewardTwofoldVipLv;
    private int _rewardTwofoldDiamonds;
    private int _rewardFourfoldVipLv;
    private int _rewardFourfoldDiamonds;
    private int _rewardSixfoldVipLv;
    private int _rewardSixfoldDiamonds;
    private int _roundCount;
    private int _bossID;
    private int _dropGold;
    private int _dropGoldModel;
    private int _hpHitBackScale;
    private int _hpWeight;
    private int _mpWeight;
    private float _hpBackScale;
    private float _mpBackScale;

    /// <summary>
    /// Leaves every field at its default until ParseRead or CloneTD fills it.
    /// </summary>
    public TitanCheckTD()
    {
    }

    public int ID
    {
        get{ return _iD; }
    }

    /// <summary>
    /// Both CheckName and RewardExplain translate on every read and throw when their key is absent.
    /// </summary>
    public string CheckName
    {
        get{ return Singleton<TableTranslatorMgr>.Instance[_checkName]; }
    }

    public int LevelMin
    {
        get{ return _levelMin; }
    }

    public int LevelMax
    {
        get{ return _levelMax; }
    }

    public string MeshName
    {
        get{ return _meshName; }
    }

    public float TimeLimit
    {
        get{ return _timeLimit; }
    }

    public string ItemId
    {
        get{ return _itemId; }
    }

    public string RewardIcon
    {
        get{ return _rewardIcon; }
    }

    public string RewardExplain
    {
        get{ return Singleton<TableTranslatorMgr>.Instance[_rewardExplain]; }
    }

    public int RewardNormalCount
    {
        get{ return _rewardNormalCount; }
    }

    public int RewardTwofoldVipLv
    {
        get{ return _rewardTwofoldVipLv; }
    }

    public int RewardTwofoldDiamonds
    {
        get{ return _rewardTwofoldDiamonds; }
    }

    public int RewardFourfoldVipLv
    {
        get{ return _rewardFourfoldVipLv; }
    }

    public int RewardFourfoldDiamonds
    {
        get{ return _rewardFourfoldDiamonds; }
    }

    public int RewardSixfoldVipLv
    {
        get{ return _rewardSixfoldVipLv; }
    }

    public int RewardSixfoldDiamonds
    {
        get{ return _rewardSixfoldDiamonds; }
    }

    public int RoundCount
    {
        get{ return _roundCount; }
    }

    public int BossID
    {
        get{ return _bossID; }
    }

    public int DropGold
    {
        get{ return _dropGold; }
    }

    public int DropGoldModel
    {
        get{ return _dropGoldModel; }
    }

    public int HpHitBackScale
    {
        get{ return _hpHitBackScale; }
    }

    public int HpWeight
    {
        get{ return _hpWeight; }
    }

    public int MpWeight
    {
        get{ return _mpWeight; }
    }

    public float HpBackScale
    {
        get{ return _hpBackScale; }
    }

    public float MpBackScale
    {
        get{ return _mpBackScale; }
    }

    /// <summary>
    /// Fixed column order 0 to 24. The three reward tiers (twofold, fourfold, sixfold) each read a
    /// VIP level followed by a diamond cost, so a tier's pair must stay next to each other.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
        // Each numeric cell passes through MethodTools.ParseReadEmpty before int.Parse, which
        // throws a FormatException on text that is not an integer. Fields assigned before the
        // failing cell keep their new values, and later ones keep their old values. The array must
        // hold at least 25 cells, or indexing throws.
        _iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
        _checkName = cells[1];
        _levelMin = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
        _levelMax = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
        _meshName = cells[4];
        // Float cells use the invariant culture, so "1.5" parses as one and a half even on a
        // device whose locale writes decimals with a comma.
        _timeLimit = float.Parse(MethodTools.ParseReadEmpty(cells[5]), CultureInfo.InvariantCulture);
        _itemId = cells[6];
        _rewardIcon = cells[7];
        _rewardExplain = cells[8];
        _rewardNormalCount = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
        _rewardTwofoldVipLv = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
        _rewardTwofoldDiamonds = int.Parse(MethodTools.ParseReadEmpty(cells[11]));
        _rewardFourfoldVipLv = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
        _rewardFourfoldDiamonds = int.Parse(MethodTools.ParseReadEmpty(cells[13]));
        _rewardSixfoldVipLv = int.Parse(MethodTools.ParseReadEmpty(cells[14]));
        _rewardSixfoldDiamonds = int.Parse(MethodTools.ParseReadEmpty(cells[15]));
        _roundCount = int.Parse(MethodTools.ParseReadEmpty(cells[16]));
        _bossID = int.Parse(MethodTools.ParseReadEmpty(cells[17]));
        _dropGold = int.Parse(MethodTools.ParseReadEmpty(cells[18]));
        _dropGoldModel = int.Parse(MethodTools.ParseReadEmpty(cells[19]));
        _hpHitBackScale = int.Parse(MethodTools.ParseReadEmpty(cells[20]));
        _hpWeight = int.Parse(MethodTools.ParseReadEmpty(cells[21]));
        _mpWeight = int.Parse(MethodTools.ParseReadEmpty(cells[22]));
        _hpBackScale = float.Parse(MethodTools.ParseReadEmpty(cells[23]), CultureInfo.InvariantCulture);
        _mpBackScale = float.Parse(MethodTools.ParseReadEmpty(cells[24]), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Copies raw keys, not translated text, so the clone still translates lazily; then calls
    /// OnCloneFinish.
    /// </summary>
    public virtual void CloneTD(TitanCheckTD target)
    {
        // Overwrites this row with the target's values and leaves the target unchanged. Reading
        // the target's private fields is allowed because both are the same class. A null target
        // throws on this first read.
        _iD = target._iD;
        _checkName = target._checkName;
        _levelMin = target._levelMin;
        _levelMax = target._levelMax;
        _meshName = target._meshName;
        _timeLimit = target._timeLimit;
        _itemId = target._itemId;
        _rewardIcon = target._rewardIcon;
        _rewardExplain = target._rewardExplain;
        _rewardNormalCount = target._rewardNormalCount;
        _rewardTwofoldVipLv = target._rewardTwofoldVipLv;
        _rewardTwofoldDiamonds = target._rewardTwofoldDiamonds;
        _rewardFourfoldVipLv = target._rewardFourfoldVipLv;
        _rewardFourfoldDiamonds = target._rewardFourfoldDiamonds;
        _rewardSixfoldVipLv = target._rewardSixfoldVipLv;
        _rewardSixfoldDiamonds = target._rewardSixfoldDiamonds;
        _roundCount = target._roundCount;
        _bossID = target._bossID;
        _dropGold = target._dropGold;
        _dropGoldModel = target._dropGoldModel;
        _hpHitBackScale = target._hpHitBackScale;
        _hpWeight = target._hpWeight;
        _mpWeight = target._mpWeight;
        _hpBackScale = target._hpBackScale;
        _mpBackScale = target._mpBackScale;
       // Runs only after all 25 fields are copied, so OnCloneFinish sees the complete row.
       OnCloneFinish();
    }



}
