/// <summary>
/// Holds one row of four columns. Cells 0 and 1 are parsed as integers, cell 2 is a key that Name
/// passes to the TableTranslatorMgr indexer on each read, and cell 3 is kept as raw text. CloneTD
/// copies all four fields, then calls OnCloneFinish.
/// </summary>
public class SuitPropLibraryTD : TabledataRow
{
	private int _id;
	private int _attributeId;
	private string _name;
	private string _values;

	public SuitPropLibraryTD()
	{
	}

	public int Id
	{
		get
		{
			return this._id;
		}
	}

	public int AttributeId
	{
		get
		{
			return this._attributeId;
		}
	}

	public string Name
	{
		get
		{
			return Singleton<TableTranslatorMgr>.Instance[this._name];
		}
	}

	public string Values
	{
		get
		{
			return this._values;
		}
	}

	public override void ParseRead(string[] cells)
	{
		this._id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		this._attributeId = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		this._name = cells[2];
		this._values = cells[3];
	}

	public virtual void CloneTD(SuitPropLibraryTD target)
	{
		this._id = target._id;
		this._attributeId = target._attributeId;
		this._name = target._name;
		this._values = target._values;
		this.OnCloneFinish();
	}
}
