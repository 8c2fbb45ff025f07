/// <summary>
/// Holds one row of fund data read from a string array. ParseRead maps each cell to a field by
/// fixed position, CloneTD copies all fields from another row and then calls OnCloneFinish, and the
/// properties expose the values. Seven text columns are stored as translator keys and resolved on
/// every read, while Picture and Rebate come back exactly as stored.
/// </summary>
public class GrownFundTD : TabledataRow
{
	protected	int	_id;
	protected	string	_describe;
	protected	string	_listTitle;
	protected	string	_stateDescribe1;
	protected	string	_stateDescribe2;
	protected	string	_stateDescribe3;
	protected	string	_stateDescribe4;
	protected	string	_picture;
	protected	int	_vipLevel;
	protected	int	_sale;
	/// <summary>
	/// Kept as raw text: it is neither parsed as a number nor passed through the translator, unlike
	/// the rebate descriptions beside it.
	/// </summary>
	protected	string	_rebate;
	protected	string	_rebateDescribe1;
	protected	string	_rebateDescribe2;

	public int Id { get {return _id; } }
	public string Describe { get {return Singleton<TableTranslatorMgr>.Instance[_describe]; } }
	public string ListTitle { get {return Singleton<TableTranslatorMgr>.Instance[_listTitle]; } }
	public string StateDescribe1 { get {return Singleton<TableTranslatorMgr>.Instance[_stateDescribe1]; } }
	public string StateDescribe2 { get {return Singleton<TableTranslatorMgr>.Instance[_stateDescribe2]; } }
	public string StateDescribe3 { get {return Singleton<TableTranslatorMgr>.Instance[_stateDescribe3]; } }
	public string StateDescribe4 { get {return Singleton<TableTranslatorMgr>.Instance[_stateDescribe4]; } }
	public string Picture { get {return _picture; } }
	public int VipLevel { get {return _vipLevel; } }
	public int Sale { get {return _sale; } }
	public string Rebate { get {return _rebate; } }
	public string RebateDescribe1 { get {return Singleton<TableTranslatorMgr>.Instance[_rebateDescribe1]; } }
	public string RebateDescribe2 { get {return Singleton<TableTranslatorMgr>.Instance[_rebateDescribe2]; } }

	/// <summary>
	/// Reads 13 cells, indexes 0 through 12; any missing index throws IndexOutOfRangeException
	/// after earlier fields are set. Only Id, VipLevel and Sale go through int.Parse.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_describe	= (cells[1]);
		_listTitle	= (cells[2]);
		_stateDescribe1	= (cells[3]);
		_stateDescribe2	= (cells[4]);
		_stateDescribe3	= (cells[5]);
		_stateDescribe4	= (cells[6]);
		_picture	= (cells[7]);
		_vipLevel	= int.Parse (MethodTools.ParseReadEmpty(cells [8]));
		_sale	= int.Parse (MethodTools.ParseReadEmpty(cells [9]));
		_rebate	= (cells[10]);
		_rebateDescribe1	= (cells[11]);
		_rebateDescribe2	= (cells[12]);
	}

	public virtual void CloneTD (GrownFundTD target) {
		_id = target._id;
		_describe = target._describe;
		_listTitle = target._listTitle;
		_stateDescribe1 = target._stateDescribe1;
		_stateDescribe2 = target._stateDescribe2;
		_stateDescribe3 = target._stateDescribe3;
		_stateDescribe4 = target._stateDescribe4;
		_picture = target._picture;
		_vipLevel = target._vipLevel;
		_sale = target._sale;
		_rebate = target._rebate;
		_rebateDescribe1 = target._rebateDescribe1;
		_rebateDescribe2 = target._rebateDescribe2;

		// Runs after every field is copied, so it sees the complete copy.
		OnCloneFinish();
	}
}
