/// <summary>
/// Holds one medal row read from eleven cells by position. CloneTD copies every field from another
/// row and then calls OnCloneFinish. Level, SkillDescribe and UpDescribe are translator keys
/// resolved on every read; the other strings come back as stored.
/// </summary>
public class MedalTD : TabledataRow
{
	protected	int	_id;
	/// <summary>
	/// A string key, not a number: the Level property returns the translator's text for it.
	/// </summary>
	protected	string	_level;
	/// <summary>
	/// Stored as raw text and returned unchanged by UpCondition; it is not parsed here.
	/// </summary>
	protected	string	_upCondition;
	protected	int	_upCoin;
	protected	int	_upDiamond;
	protected	string	_icon;
	protected	string	_nameIcon;
	protected	string	_weaponEffect;
	protected	string	_ability;
	protected	string	_skillDescribe;
	protected	string	_upDescribe;

	public int Id { get {return _id; } }
	public string Level { get {return Singleton<TableTranslatorMgr>.Instance[_level]; } }
	public string UpCondition { get {return _upCondition; } }
	public int UpCoin { get {return _upCoin; } }
	public int UpDiamond { get {return _upDiamond; } }
	public string Icon { get {return _icon; } }
	public string NameIcon { get {return _nameIcon; } }
	public string WeaponEffect { get {return _weaponEffect; } }
	public string Ability { get {return _ability; } }
	public string SkillDescribe { get {return Singleton<TableTranslatorMgr>.Instance[_skillDescribe]; } }
	public string UpDescribe { get {return Singleton<TableTranslatorMgr>.Instance[_upDescribe]; } }

	/// <summary>
	/// Requires cells 0 through 10. Only cells 0, 3 and 4 go through int.Parse, which throws on
	/// non-numeric text, and a short array throws IndexOutOfRangeException after the earlier fields
	/// are set.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_level	= (cells[1]);
		_upCondition	= (cells[2]);
		_upCoin	= int.Parse (MethodTools.ParseReadEmpty(cells [3]));
		_upDiamond	= int.Parse (MethodTools.ParseReadEmpty(cells [4]));
		_icon	= (cells[5]);
		_nameIcon	= (cells[6]);
		_weaponEffect	= (cells[7]);
		_ability	= (cells[8]);
		_skillDescribe	= (cells[9]);
		_upDescribe	= (cells[10]);
	}

	/// <summary>
	/// Overwrites all eleven fields from the target, keeping the untranslated keys as they are.
	/// </summary>
	public virtual void CloneTD (MedalTD target) {
		_id = target._id;
		_level = target._level;
		_upCondition = target._upCondition;
		_upCoin = target._upCoin;
		_upDiamond = target._upDiamond;
		_icon = target._icon;
		_nameIcon = target._nameIcon;
		_weaponEffect = target._weaponEffect;
		_ability = target._ability;
		_skillDescribe = target._skillDescribe;
		_upDescribe = target._upDescribe;

		OnCloneFinish();
	}
}
