/// <summary>
/// Holds one row of the stage degree table: an id, a name key translated through TableTranslatorMgr
/// on each read of CheckDiffName, a lower and an upper limit, and ten check ids. ParseRead fills it
/// from columns 0 to 13 in field order. CloneTD copies every value from another row and then calls
/// OnCloneFinish. The fields have no setters, so only these two methods change them.
/// </summary>
public class StageDegreeTD : TabledataRow
{
	private int _id;
	private string _checkDiffName;
	private int _checkDiffDownLimit;
	private int _checkDiffUpLimit;
	private int _checkId1;
	private int _checkId2;
	private int _checkId3;
	private int _checkId4;
	private int _checkId5;
	private int _checkId6;
	private int _checkId7;
	private int _checkId8;
	private int _checkId9;
	private int _checkId10;

	// Properties
	public int Id{ get{ return _id;}}
	public string CheckDiffName{ get{ return Singleton<TableTranslatorMgr>.Instance[_checkDiffName];}}
	public int CheckDiffDownLimit{ get{ return _checkDiffDownLimit;}}
	public int CheckDiffUpLimit{ get{ return _checkDiffUpLimit;}}
	public int CheckId1{ get{ return _checkId1;}}
	public int CheckId2{ get{ return _checkId2;}}
	public int CheckId3{ get{ return _checkId3;}}
	public int CheckId4{ get{ return _checkId4;}}
	public int CheckId5{ get{ return _checkId5;}}
	public int CheckId6{ get{ return _checkId6;}}
	public int CheckId7{ get{ return _checkId7;}}
	public int CheckId8{ get{ return _checkId8;}}
	public int CheckId9{ get{ return _checkId9;}}
	public int CheckId10{ get{ return _checkId10;}}

	// 解析一行Cell
	public override void ParseRead(string [] cells)
	{
		// cells needs at least 14 entries; a shorter row throws IndexOutOfRangeException after the
		// earlier fields are already set. Nothing here compares the down and up limits, so a row
		// whose lower value is above its upper value is stored as given.
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_checkDiffName = cells[1];
		_checkDiffDownLimit = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_checkDiffUpLimit = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		// The ten check ids occupy columns 4 to 13 in order, so CheckIdN comes from cells[N + 3];
		// for example CheckId10 reads cells[13].
		_checkId1 = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_checkId2 = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_checkId3 = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_checkId4 = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_checkId5 = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		_checkId6 = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		_checkId7 = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
		_checkId8 = int.Parse(MethodTools.ParseReadEmpty(cells[11]));
		_checkId9 = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
		_checkId10 = int.Parse(MethodTools.ParseReadEmpty(cells[13]));
		
	}
	
	// 克隆
	public virtual void CloneTD(StageDegreeTD target)
	{
		_id = target._id;
		_checkDiffName = target._checkDiffName;
		_checkDiffDownLimit = target._checkDiffDownLimit;
		_checkDiffUpLimit = target._checkDiffUpLimit;
		_checkId1 = target._checkId1;
		_checkId2 = target._checkId2;
		_checkId3 = target._checkId3;
		_checkId4 = target._checkId4;
		_checkId5 = target._checkId5;
		_checkId6 = target._checkId6;
		_checkId7 = target._checkId7;
		_checkId8 = target._checkId8;
		_checkId9 = target._checkId9;
		_checkId10 = target._checkId10;

		OnCloneFinish();
	}
}
