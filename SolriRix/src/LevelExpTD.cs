/// <summary>
/// Holds one row pairing an Id with an Exp value, both parsed from the first two cells with
/// int.Parse and copied as a pair by CloneTD.
/// </summary>
public class LevelExpTD : TabledataRow
{
	protected	int	_id;
	protected	int	_exp;

	public int Id { get {return _id; } }
	public int Exp { get {return _exp; } }

	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_exp	= int.Parse (MethodTools.ParseReadEmpty(cells [1]));
	}

	public virtual void CloneTD (LevelExpTD target) {
		_id = target._id;
		_exp = target._exp;

		OnCloneFinish();
	}
}
