/*
 * Holds one row of a name table: an id and two name keys, both translated through
 * TableTranslatorMgr when read. ParseRead takes the first three cells, and CloneTD copies them
 * before calling OnCloneFinish.
 */
using UnityEngine;

public class RandomNameTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//Name string
	private string _firstName;
	public string FirstName
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_firstName]; }
	}
	//Name string
	private string _secondName;
	public string SecondName
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_secondName]; }
	}

    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_firstName = cells[1];
		_secondName = cells[2];
    }
	
	public virtual void CloneTD(RandomNameTD target)
	{
		_id = target._id;
		_firstName = target._firstName;
		_secondName = target._secondName;	
		OnCloneFinish();
	}
}
