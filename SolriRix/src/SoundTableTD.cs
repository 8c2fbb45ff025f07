/// <summary>
/// Parses one sound-table row from columns 0 to 3, or copies it from another row, then exposes it
/// read-only; Explain resolves its key through TableTranslatorMgr on each read.
/// </summary>
public class SoundTableTD : TabledataRow
{
	private int _iD;
	private string _explain;
	private string _fileName;
	private bool _isBGM;

	// Properties
	public int ID{ get{ return _iD;}}
	public string Explain{ get{ return Singleton<TableTranslatorMgr>.Instance[_explain];}}
	public string FileName{ get{ return _fileName;}}
	public bool IsBGM{ get{ return _isBGM;}}

	// 解析一行Cell
	public override void ParseRead(string [] cells)
	{
		_iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_explain = cells[1];
		_fileName = cells[2];
		// Only the exact text TRUE gives true; True, true or any other value gives false.
		_isBGM = cells[3].Equals("TRUE")?true:false;
		
	}
	
	// 克隆
	public virtual void CloneTD(SoundTableTD target)
	{
		_iD = target._iD;
		_explain = target._explain;
		_fileName = target._fileName;
		_isBGM = target._isBGM;

		OnCloneFinish();
	}
}
