/// <summary>
/// Holds one shop entry row. ParseRead reads six cells by position, CloneTD copies every field from
/// another entry and then calls OnCloneFinish. Name and Description are translator keys resolved on
/// each read.
/// </summary>
public class ItemShopTD : TabledataRow
{
	protected	int	_id;
	protected	string	_name;
	protected	string	_description;
	protected	int	_itemId;
	protected	int	_number;
	protected	int	_diamond;

	public int Id { get {return _id; } }
	public string Name { get {return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	public string Description { get {return Singleton<TableTranslatorMgr>.Instance[_description]; } }
	public int ItemId { get {return _itemId; } }
	public int Number { get {return _number; } }
	public int Diamond { get {return _diamond; } }

	/// <summary>
	/// Requires cells 0 through 5. Cells 0, 3, 4 and 5 go through int.Parse and throw on
	/// non-numeric text.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_name	= (cells[1]);
		_description	= (cells[2]);
		_itemId	= int.Parse (MethodTools.ParseReadEmpty(cells [3]));
		_number	= int.Parse (MethodTools.ParseReadEmpty(cells [4]));
		_diamond	= int.Parse (MethodTools.ParseReadEmpty(cells [5]));
	}

	public virtual void CloneTD (ItemShopTD target) {
		_id = target._id;
		_name = target._name;
		_description = target._description;
		_itemId = target._itemId;
		_number = target._number;
		_diamond = target._diamond;

		OnCloneFinish();
	}
}
