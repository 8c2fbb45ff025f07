/// <summary>
/// Holds one row of a stage world map table. ParseRead fills ten fields from cells 0 to 9, and the
/// read-only properties expose them. Every column except cell 1 goes through
/// MethodTools.ParseReadEmpty and int.Parse, so a non-numeric or out-of-range value throws, and a
/// row with fewer than ten cells throws IndexOutOfRangeException. Cell 1 is stored raw, and
/// CheckName looks it up in the TableTranslatorMgr singleton on each read. CloneTD copies all ten
/// fields from another row, including the untranslated key, and then calls OnCloneFinish, so that
/// hook sees the finished copy.
/// </summary>
public class StageWorldMapTD : TabledataRow
{
	private int _id;
	private string _checkName;
	private int _checkLevelDownLimit;
	private int _checkLevelUpLimit;
	private int _forwardCheckId;
	private int _checkId1;
	private int _checkId2;
	private int _checkId3;
	private int _checkId4;
	private int _checkId5;

	public StageWorldMapTD()
	{
	}

	public int Id
	{
		get
		{
			return this._id;
		}
	}

	public string CheckName
	{
		get
		{
			return Singleton<TableTranslatorMgr>.Instance[this._checkName];
		}
	}

	public int CheckLevelDownLimit
	{
		get
		{
			return this._checkLevelDownLimit;
		}
	}

	public int CheckLevelUpLimit
	{
		get
		{
			return this._checkLevelUpLimit;
		}
	}

	public int ForwardCheckId
	{
		get
		{
			return this._forwardCheckId;
		}
	}

	public int CheckId1
	{
		get
		{
			return this._checkId1;
		}
	}

	public int CheckId2
	{
		get
		{
			return this._checkId2;
		}
	}

	public int CheckId3
	{
		get
		{
			return this._checkId3;
		}
	}

	public int CheckId4
	{
		get
		{
			return this._checkId4;
		}
	}

	public int CheckId5
	{
		get
		{
			return this._checkId5;
		}
	}

	public override void ParseRead(string[] cells)
	{
		this._id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		this._checkName = cells[1];
		this._checkLevelDownLimit = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		this._checkLevelUpLimit = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		this._forwardCheckId = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		this._checkId1 = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		this._checkId2 = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		this._checkId3 = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		this._checkId4 = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		this._checkId5 = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
	}

	public virtual void CloneTD(StageWorldMapTD target)
	{
		this._id = target._id;
		this._checkName = target._checkName;
		this._checkLevelDownLimit = target._checkLevelDownLimit;
		this._checkLevelUpLimit = target._checkLevelUpLimit;
		this._forwardCheckId = target._forwardCheckId;
		this._checkId1 = target._checkId1;
		this._checkId2 = target._checkId2;
		this._checkId3 = target._checkId3;
		this._checkId4 = target._checkId4;
		this._checkId5 = target._checkId5;
		this.OnCloneFinish();
	}
}
