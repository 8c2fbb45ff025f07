/// <summary>
/// Holds one suit table row. The row has an id, a name key that is translated through
/// TableTranslatorMgr whenever Name is read, the ContainEquips text kept unparsed, and five groups
/// of Condition, Type and Effect integers. ParseRead reads the groups in fixed steps of three, with
/// group n taking cells 3n, 3n+1 and 3n+2, so group 1 uses cells 3 to 5 and group 5 uses cells 15
/// to 17. A row therefore needs at least 18 cells. Each integer cell passes through
/// MethodTools.ParseReadEmpty and int.Parse, so bad text throws partway and leaves the earlier
/// fields set. CloneTD copies all eighteen fields, then calls OnCloneFinish.
/// </summary>
public class SuitTD : TabledataRow
{
	private int _id;
	private string _name;
	private string _containEquips;
	private int _condition1;
	private int _type1;
	private int _effect1;
	private int _condition2;
	private int _type2;
	private int _effect2;
	private int _condition3;
	private int _type3;
	private int _effect3;
	private int _condition4;
	private int _type4;
	private int _effect4;
	private int _condition5;
	private int _type5;
	private int _effect5;

	public SuitTD()
	{
	}

	public int Id
	{
		get
		{
			return this._id;
		}
	}

	public string Name
	{
		get
		{
			return Singleton<TableTranslatorMgr>.Instance[this._name];
		}
	}

	public string ContainEquips
	{
		get
		{
			return this._containEquips;
		}
	}

	public int Condition1
	{
		get
		{
			return this._condition1;
		}
	}

	public int Type1
	{
		get
		{
			return this._type1;
		}
	}

	public int Effect1
	{
		get
		{
			return this._effect1;
		}
	}

	public int Condition2
	{
		get
		{
			return this._condition2;
		}
	}

	public int Type2
	{
		get
		{
			return this._type2;
		}
	}

	public int Effect2
	{
		get
		{
			return this._effect2;
		}
	}

	public int Condition3
	{
		get
		{
			return this._condition3;
		}
	}

	public int Type3
	{
		get
		{
			return this._type3;
		}
	}

	public int Effect3
	{
		get
		{
			return this._effect3;
		}
	}

	public int Condition4
	{
		get
		{
			return this._condition4;
		}
	}

	public int Type4
	{
		get
		{
			return this._type4;
		}
	}

	public int Effect4
	{
		get
		{
			return this._effect4;
		}
	}

	public int Condition5
	{
		get
		{
			return this._condition5;
		}
	}

	public int Type5
	{
		get
		{
			return this._type5;
		}
	}

	public int Effect5
	{
		get
		{
			return this._effect5;
		}
	}

	public override void ParseRead(string[] cells)
	{
		this._id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		this._name = cells[1];
		this._containEquips = cells[2];
		this._condition1 = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		this._type1 = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		this._effect1 = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		this._condition2 = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		this._type2 = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		this._effect2 = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		this._condition3 = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		this._type3 = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
		this._effect3 = int.Parse(MethodTools.ParseReadEmpty(cells[11]));
		this._condition4 = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
		this._type4 = int.Parse(MethodTools.ParseReadEmpty(cells[13]));
		this._effect4 = int.Parse(MethodTools.ParseReadEmpty(cells[14]));
		this._condition5 = int.Parse(MethodTools.ParseReadEmpty(cells[15]));
		this._type5 = int.Parse(MethodTools.ParseReadEmpty(cells[16]));
		this._effect5 = int.Parse(MethodTools.ParseReadEmpty(cells[17]));
	}

	public virtual void CloneTD(SuitTD target)
	{
		this._id = target._id;
		this._name = target._name;
		this._containEquips = target._containEquips;
		this._condition1 = target._condition1;
		this._type1 = target._type1;
		this._effect1 = target._effect1;
		this._condition2 = target._condition2;
		this._type2 = target._type2;
		this._effect2 = target._effect2;
		this._condition3 = target._condition3;
		this._type3 = target._type3;
		this._effect3 = target._effect3;
		this._condition4 = target._condition4;
		this._type4 = target._type4;
		this._effect4 = target._effect4;
		this._condition5 = target._condition5;
		this._type5 = target._type5;
		this._effect5 = target._effect5;
		this.OnCloneFinish();
	}
}
