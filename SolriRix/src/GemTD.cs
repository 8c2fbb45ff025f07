/// <summary>
/// Holds one row of gem data as read-only values. ParseRead fills every field from a string array
/// by fixed column position, converting numbers with int.Parse and the sell flag by matching the
/// text TRUE. CloneTD copies all fields from another row into this one and then calls
/// OnCloneFinish. Name keeps a translation key and resolves it through TableTranslatorMgr on every
/// read, so both parsing and cloning move only the untranslated key.
/// </summary>
public class GemTD : TabledataRow
{
	protected	int	_id;
	/// <summary>
	/// Raw translator key, not display text; the Name property looks it up each time it is read, so
	/// a language change shows up without reparsing.
	/// </summary>
	protected	string	_name;
	protected	string	_icon;
	protected	int	_type;
	protected	int	_level;
	protected	int	_color;
	protected	bool	_canSell;
	protected	int	_sellGold;
	protected	int	_numberOfSynthetic;
	protected	int	_limit;
	protected	int	_successRate;
	protected	int	_nextId;
	protected	int	_goldOfSynthetic;
	protected	int	_goldOfRemove;
	protected	int	_attrOfAttackPart;
	protected	int	_valueOfAttackPart;
	protected	int	_attrOfDefensePart;
	protected	int	_valueOfDefensePart;
	protected	int	_attrOfLifePart;
	protected	int	_valueOfLiftPart;

	public int Id { get {return _id; } }
	public string Name { get {return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	public string Icon { get {return _icon; } }
	public int Type { get {return _type; } }
	public int Level { get {return _level; } }
	public int Color { get {return _color; } }
	public bool CanSell { get {return _canSell; } }
	public int SellGold { get {return _sellGold; } }
	public int NumberOfSynthetic { get {return _numberOfSynthetic; } }
	public int Limit { get {return _limit; } }
	public int SuccessRate { get {return _successRate; } }
	public int NextId { get {return _nextId; } }
	public int GoldOfSynthetic { get {return _goldOfSynthetic; } }
	public int GoldOfRemove { get {return _goldOfRemove; } }
	public int AttrOfAttackPart { get {return _attrOfAttackPart; } }
	public int ValueOfAttackPart { get {return _valueOfAttackPart; } }
	public int AttrOfDefensePart { get {return _attrOfDefensePart; } }
	public int ValueOfDefensePart { get {return _valueOfDefensePart; } }
	public int AttrOfLifePart { get {return _attrOfLifePart; } }
	public int ValueOfLiftPart { get {return _valueOfLiftPart; } }

	/// <summary>
	/// Needs at least 20 cells, indexes 0 through 19. A shorter array throws
	/// IndexOutOfRangeException partway through, after the earlier fields have already been
	/// overwritten, so the row is left half updated.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		// int.Parse throws if the text handed to it is not a whole number in the Int32 range,
		// which also stops the remaining fields from being read.
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_name	= (cells[1]);
		_icon	= (cells[2]);
		_type	= int.Parse (MethodTools.ParseReadEmpty(cells [3]));
		_level	= int.Parse (MethodTools.ParseReadEmpty(cells [4]));
		_color	= int.Parse (MethodTools.ParseReadEmpty(cells [5]));
		// The comparison is case-sensitive against the exact text TRUE, so true, True or any other
		// value gives false; a null cell throws NullReferenceException.
		_canSell	= cells[6].Equals ("TRUE") ? true : false;
		_sellGold	= int.Parse (MethodTools.ParseReadEmpty(cells [7]));
		_numberOfSynthetic	= int.Parse (MethodTools.ParseReadEmpty(cells [8]));
		_limit	= int.Parse (MethodTools.ParseReadEmpty(cells [9]));
		_successRate	= int.Parse (MethodTools.ParseReadEmpty(cells [10]));
		_nextId	= int.Parse (MethodTools.ParseReadEmpty(cells [11]));
		_goldOfSynthetic	= int.Parse (MethodTools.ParseReadEmpty(cells [12]));
		_goldOfRemove	= int.Parse (MethodTools.ParseReadEmpty(cells [13]));
		_attrOfAttackPart	= int.Parse (MethodTools.ParseReadEmpty(cells [14]));
		_valueOfAttackPart	= int.Parse (MethodTools.ParseReadEmpty(cells [15]));
		_attrOfDefensePart	= int.Parse (MethodTools.ParseReadEmpty(cells [16]));
		_valueOfDefensePart	= int.Parse (MethodTools.ParseReadEmpty(cells [17]));
		_attrOfLifePart	= int.Parse (MethodTools.ParseReadEmpty(cells [18]));
		_valueOfLiftPart	= int.Parse (MethodTools.ParseReadEmpty(cells [19]));
	}

	/// <summary>
	/// Overwrites every field with the target's values, Id included; string fields then refer to
	/// the same immutable strings as the target.
	/// </summary>
	public virtual void CloneTD (GemTD target) {
		_id = target._id;
		_name = target._name;
		_icon = target._icon;
		_type = target._type;
		_level = target._level;
		_color = target._color;
		_canSell = target._canSell;
		_sellGold = target._sellGold;
		_numberOfSynthetic = target._numberOfSynthetic;
		_limit = target._limit;
		_successRate = target._successRate;
		_nextId = target._nextId;
		_goldOfSynthetic = target._goldOfSynthetic;
		_goldOfRemove = target._goldOfRemove;
		_attrOfAttackPart = target._attrOfAttackPart;
		_valueOfAttackPart = target._valueOfAttackPart;
		_attrOfDefensePart = target._attrOfDefensePart;
		_valueOfDefensePart = target._valueOfDefensePart;
		_attrOfLifePart = target._attrOfLifePart;
		_valueOfLiftPart = target._valueOfLiftPart;

		// Runs only after all twenty fields are copied, so it sees the finished state.
		OnCloneFinish();
	}
}
