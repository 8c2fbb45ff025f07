/// <summary>
/// Holds one item definition row. ParseRead fills the fields from a string array by fixed position,
/// using int.Parse for numbers and an exact TRUE match for the three flags. CloneTD copies every
/// field from another row and then calls OnCloneFinish. Name and Description store translator keys
/// that are resolved on every read; Icon, ModelName, OpenResult and Audio come back as stored.
/// </summary>
public class ItemPropertyTableTD : TabledataRow
{
	protected	int	_id;
	protected	string	_name;
	protected	string	_description;
	protected	int	_type;
	protected	int	_quality;
	protected	string	_icon;
	protected	string	_modelName;
	protected	int	_job;
	/// <summary>
	/// One of three boolean columns, at cells 8, 12 and 14. Each is true only for the exact text
	/// TRUE.
	/// </summary>
	protected	bool	_canSell;
	protected	int	_sellGold;
	protected	int	_ceiling;
	protected	int	_useLevel;
	protected	bool	_canConsume;
	protected	int	_cDType;
	protected	bool	_canUse;
	/// <summary>
	/// Stored as raw text, and OpenResult returns it unchanged; no parsing or translation happens.
	/// </summary>
	protected	string	_openResult;
	protected	string	_audio;
	protected	int	_timeStartMode;
	protected	int	_timeStartDelay;
	protected	int	_timeLimit;
	protected	int	_itemTime;
	/// <summary>
	/// Stored and returned as an int, not a bool, so callers compare its numeric value.
	/// </summary>
	protected	int	_isCount;
	protected	int	_countLimit;

	public int Id { get {return _id; } }
	public string Name { get {return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	public string Description { get {return Singleton<TableTranslatorMgr>.Instance[_description]; } }
	public int Type { get {return _type; } }
	public int Quality { get {return _quality; } }
	public string Icon { get {return _icon; } }
	public string ModelName { get {return _modelName; } }
	public int Job { get {return _job; } }
	public bool CanSell { get {return _canSell; } }
	public int SellGold { get {return _sellGold; } }
	public int Ceiling { get {return _ceiling; } }
	public int UseLevel { get {return _useLevel; } }
	public bool CanConsume { get {return _canConsume; } }
	public int CDType { get {return _cDType; } }
	public bool CanUse { get {return _canUse; } }
	public string OpenResult { get {return _openResult; } }
	public string Audio { get {return _audio; } }
	public int TimeStartMode { get {return _timeStartMode; } }
	public int TimeStartDelay { get {return _timeStartDelay; } }
	public int TimeLimit { get {return _timeLimit; } }
	public int ItemTime { get {return _itemTime; } }
	public int IsCount { get {return _isCount; } }
	public int CountLimit { get {return _countLimit; } }

	/// <summary>
	/// Needs at least 23 cells, indexes 0 through 22. A short array or non-numeric text in a number
	/// column throws partway through, after earlier fields have already been replaced.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_name	= (cells[1]);
		_description	= (cells[2]);
		_type	= int.Parse (MethodTools.ParseReadEmpty(cells [3]));
		_quality	= int.Parse (MethodTools.ParseReadEmpty(cells [4]));
		_icon	= (cells[5]);
		_modelName	= (cells[6]);
		_job	= int.Parse (MethodTools.ParseReadEmpty(cells [7]));
		// Case-sensitive: true or True gives false, and a null cell throws NullReferenceException.
		_canSell	= cells[8].Equals ("TRUE") ? true : false;
		_sellGold	= int.Parse (MethodTools.ParseReadEmpty(cells [9]));
		_ceiling	= int.Parse (MethodTools.ParseReadEmpty(cells [10]));
		_useLevel	= int.Parse (MethodTools.ParseReadEmpty(cells [11]));
		_canConsume	= cells[12].Equals ("TRUE") ? true : false;
		_cDType	= int.Parse (MethodTools.ParseReadEmpty(cells [13]));
		_canUse	= cells[14].Equals ("TRUE") ? true : false;
		_openResult	= (cells[15]);
		_audio	= (cells[16]);
		_timeStartMode	= int.Parse (MethodTools.ParseReadEmpty(cells [17]));
		_timeStartDelay	= int.Parse (MethodTools.ParseReadEmpty(cells [18]));
		_timeLimit	= int.Parse (MethodTools.ParseReadEmpty(cells [19]));
		_itemTime	= int.Parse (MethodTools.ParseReadEmpty(cells [20]));
		_isCount	= int.Parse (MethodTools.ParseReadEmpty(cells [21]));
		_countLimit	= int.Parse (MethodTools.ParseReadEmpty(cells [22]));
	}

	/// <summary>
	/// Overwrites all 23 fields from the target, including Id and the untranslated Name and
	/// Description keys.
	/// </summary>
	public virtual void CloneTD (ItemPropertyTableTD target) {
		_id = target._id;
		_name = target._name;
		_description = target._description;
		_type = target._type;
		_quality = target._quality;
		_icon = target._icon;
		_modelName = target._modelName;
		_job = target._job;
		_canSell = target._canSell;
		_sellGold = target._sellGold;
		_ceiling = target._ceiling;
		_useLevel = target._useLevel;
		_canConsume = target._canConsume;
		_cDType = target._cDType;
		_canUse = target._canUse;
		_openResult = target._openResult;
		_audio = target._audio;
		_timeStartMode = target._timeStartMode;
		_timeStartDelay = target._timeStartDelay;
		_timeLimit = target._timeLimit;
		_itemTime = target._itemTime;
		_isCount = target._isCount;
		_countLimit = target._countLimit;

		// Called only after the last field is copied.
		OnCloneFinish();
	}
}
