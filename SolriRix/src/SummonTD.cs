/*
 * Holds one row of the summon configuration table. ParseRead fills every field from the row's
 * string cells by fixed column position, and the properties expose them read-only. CloneTD copies
 * each field from another row and then calls OnCloneFinish. The name cell is kept as a translation
 * key and is turned into text through TableTranslatorMgr on each read of Name.
 */
using UnityEngine;

/// <summary>
/// SummonTD.cs
/// 召唤物配置
/// </summary>
public class SummonTD : TabledataRow
{
    /// <summary>
    /// The fields follow the column order that ParseRead reads, cells 0 through 30.
    /// </summary>
    private int _iD;
    private string _name;
    private string _modelName;
    private string _brithPos;
    private int _brithDis;
    private int _summonCount;
    private int _maxSummonCount;
    private string _brithAnim;
    private string _deadAnim;
    private float _duration;
    private int _canDisappear;
    private int _canMove;
    private int _moveAICondition;
    private bool _attacktype;
    private float _attackSpeed;
    private int _moveSpeed;
    private int _canDamage;
    private int _elementType;
    private float _damageMult;
    private float _hPMult;
    private float _defMult;
    private float _levelUpDamageMult;
    private float _levelUpHPMult;
    private float _levelUpDefMult;
    private int _activeSkill;
    private int _skill2;
    private int _skill3;
    private int _skill4;
    private int _skill5;
    private int _skill6;
    private int _skill7;

    public SummonTD()
    {
    }

    public int ID
    {
        get{ return _iD; }
    }

    public string Name
    {
        // The translator's indexer throws KeyNotFoundException if the key is not in the
        // translation table.
        get{ return Singleton<TableTranslatorMgr>.Instance[_name]; }
    }

    public string ModelName
    {
        get{ return _modelName; }
    }

    public string BrithPos
    {
        get{ return _brithPos; }
    }

    public int BrithDis
    {
        get{ return _brithDis; }
    }

    public int SummonCount
    {
        get{ return _summonCount; }
    }

    public int MaxSummonCount
    {
        get{ return _maxSummonCount; }
    }

    public string BrithAnim
    {
        get{ return _brithAnim; }
    }

    public string DeadAnim
    {
        get{ return _deadAnim; }
    }

    public float Duration
    {
        get{ return _duration; }
    }

    public int CanDisappear
    {
        get{ return _canDisappear; }
    }

    public int CanMove
    {
        get{ return _canMove; }
    }

    public int MoveAICondition
    {
        get{ return _moveAICondition; }
    }

    public bool Attacktype
    {
        get{ return _attacktype; }
    }

    public float AttackSpeed
    {
        get{ return _attackSpeed; }
    }

    public int MoveSpeed
    {
        get{ return _moveSpeed; }
    }

    public int CanDamage
    {
        get{ return _canDamage; }
    }

    public int ElementType
    {
        get{ return _elementType; }
    }

    public float DamageMult
    {
        get{ return _damageMult; }
    }

    public float HPMult
    {
        get{ return _hPMult; }
    }

    public float DefMult
    {
        get{ return _defMult; }
    }

    public float LevelUpDamageMult
    {
        get{ return _levelUpDamageMult; }
    }

    public float LevelUpHPMult
    {
        get{ return _levelUpHPMult; }
    }

    public float LevelUpDefMult
    {
        get{ return _levelUpDefMult; }
    }

    public int ActiveSkill
    {
        get{ return _activeSkill; }
    }

    public int Skill2
    {
        get{ return _skill2; }
    }

    public int Skill3
    {
        get{ return _skill3; }
    }

    public int Skill4
    {
        get{ return _skill4; }
    }

    public int Skill5
    {
        get{ return _skill5; }
    }

    public int Skill6
    {
        get{ return _skill6; }
    }

    public int Skill7
    {
        get{ return _skill7; }
    }

    /// <summary>
    /// The row must have at least 31 cells, or an IndexOutOfRangeException is thrown. Numeric cells
    /// pass through MethodTools.ParseReadEmpty before int.Parse or float.Parse, and a cell that
    /// still can't be parsed throws FormatException; text cells are stored as they are.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
        _iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
        _name = cells[1];
        _modelName = cells[2];
        _brithPos = cells[3];
        _brithDis = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
        _summonCount = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
        _maxSummonCount = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
        _brithAnim = cells[7];
        _deadAnim = cells[8];
        // float.Parse with no culture argument uses the current culture, so the decimal separator
        // it accepts depends on the machine's settings.
        _duration = float.Parse(MethodTools.ParseReadEmpty(cells[9]));
        _canDisappear = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
        _canMove = int.Parse(MethodTools.ParseReadEmpty(cells[11]));
        _moveAICondition = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
        // Only the exact uppercase "TRUE" gives true; "true", "1" or any other text gives false
        // without an error.
        _attacktype = cells[13].Equals("TRUE") ? true : false;
        _attackSpeed = float.Parse(MethodTools.ParseReadEmpty(cells[14]));
        _moveSpeed = int.Parse(MethodTools.ParseReadEmpty(cells[15]));
        _canDamage = int.Parse(MethodTools.ParseReadEmpty(cells[16]));
        _elementType = int.Parse(MethodTools.ParseReadEmpty(cells[17]));
        _damageMult = float.Parse(MethodTools.ParseReadEmpty(cells[18]));
        _hPMult = float.Parse(MethodTools.ParseReadEmpty(cells[19]));
        _defMult = float.Parse(MethodTools.ParseReadEmpty(cells[20]));
        _levelUpDamageMult = float.Parse(MethodTools.ParseReadEmpty(cells[21]));
        _levelUpHPMult = float.Parse(MethodTools.ParseReadEmpty(cells[22]));
        _levelUpDefMult = float.Parse(MethodTools.ParseReadEmpty(cells[23]));
        _activeSkill = int.Parse(MethodTools.ParseReadEmpty(cells[24]));
        _skill2 = int.Parse(MethodTools.ParseReadEmpty(cells[25]));
        _skill3 = int.Parse(MethodTools.ParseReadEmpty(cells[26]));
        _skill4 = int.Parse(MethodTools.ParseReadEmpty(cells[27]));
        _skill5 = int.Parse(MethodTools.ParseReadEmpty(cells[28]));
        _skill6 = int.Parse(MethodTools.ParseReadEmpty(cells[29]));
        _skill7 = int.Parse(MethodTools.ParseReadEmpty(cells[30]));
    }

    /// <summary>
    /// Copies all 31 fields as they are, with strings shared and the name kept as an untranslated
    /// key.
    /// </summary>
    public virtual void CloneTD(SummonTD target)
    {
        _iD = target._iD;
        _name = target._name;
        _modelName = target._modelName;
        _brithPos = target._brithPos;
        _brithDis = target._brithDis;
        _summonCount = target._summonCount;
        _maxSummonCount = target._maxSummonCount;
        _brithAnim = target._brithAnim;
        _deadAnim = target._deadAnim;
        _duration = target._duration;
        _canDisappear = target._canDisappear;
        _canMove = target._canMove;
        _moveAICondition = target._moveAICondition;
        _attacktype = target._attacktype;
        _attackSpeed = target._attackSpeed;
        _moveSpeed = target._moveSpeed;
        _canDamage = target._canDamage;
        _elementType = target._elementType;
        _damageMult = target._damageMult;
        _hPMult = target._hPMult;
        _defMult = target._defMult;
        _levelUpDamageMult = target._levelUpDamageMult;
        _levelUpHPMult = target._levelUpHPMult;
        _levelUpDefMult = target._levelUpDefMult;
        _activeSkill = target._activeSkill;
        _skill2 = target._skill2;
        _skill3 = target._skill3;
        _skill4 = target._skill4;
        _skill5 = target._skill5;
        _skill6 = target._skill6;
        _skill7 = target._skill7;
       // Called last so that an override sees every field already copied.
       OnCloneFinish();
    }



}
