/// <summary>
/// Holds one mail template row. ParseRead reads five cells by position, and CloneTD copies them and
/// then calls OnCloneFinish. Title, Describe and Inscribe store translator keys resolved on every
/// read.
/// </summary>
public class MailContentTD : TabledataRow
{
	protected	int	_id;
	protected	int	_function;
	protected	string	_title;
	protected	string	_describe;
	protected	string	_inscribe;

	public int Id { get {return _id; } }
	public int Function { get {return _function; } }
	public string Title { get {return Singleton<TableTranslatorMgr>.Instance[_title]; } }
	public string Describe { get {return Singleton<TableTranslatorMgr>.Instance[_describe]; } }
	public string Inscribe { get {return Singleton<TableTranslatorMgr>.Instance[_inscribe]; } }

	/// <summary>
	/// Needs cells 0 through 4. Only Id and Function are parsed as numbers; the three text cells
	/// are kept raw as keys.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells [0]));
		_function	= int.Parse (MethodTools.ParseReadEmpty(cells [1]));
		_title	= (cells[2]);
		_describe	= (cells[3]);
		_inscribe	= (cells[4]);
	}

	public virtual void CloneTD (MailContentTD target) {
		_id = target._id;
		_function = target._function;
		_title = target._title;
		_describe = target._describe;
		_inscribe = target._inscribe;

		OnCloneFinish();
	}
}
