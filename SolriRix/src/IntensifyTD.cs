/// <summary>
/// Holds one row of five whole numbers. ParseRead fills them from cells 0 through 4, and CloneTD
/// copies all five from another row and then calls OnCloneFinish.
/// </summary>
public class IntensifyTD : TabledataRow
{
	protected	int	_id;
	protected	int	_level;
	protected	int	_effect;
	protected	int	_moneyType;
	protected	int	_cost;

	public int Id { get {return _id; } }
	public int Level { get {return _level; } }
	public int Effect { get {return _effect; } }
	public int MoneyType { get {return _moneyType; } }
	public int Cost { get {return _cost; } }

	/// <summary>
	/// Every cell goes through int.Parse, which throws on non-numeric text; at least five cells are
	/// required.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_level	= int.Parse (MethodTools.ParseReadEmpty(cells [1]));
		_effect	= int.Parse (MethodTools.ParseReadEmpty(cells [2]));
		_moneyType	= int.Parse (MethodTools.ParseReadEmpty(cells [3]));
		_cost	= int.Parse (MethodTools.ParseReadEmpty(cells [4]));
	}

	public virtual void CloneTD (IntensifyTD target) {
		_id = target._id;
		_level = target._level;
		_effect = target._effect;
		_moneyType = target._moneyType;
		_cost = target._cost;

		OnCloneFinish();
	}
}
