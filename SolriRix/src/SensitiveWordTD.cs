/*
 * Defines a row type with no fields: parsing ignores its cells and cloning only calls
 * OnCloneFinish.
 */
using UnityEngine;

public class SensitiveWordTD : TabledataRow
{

    public override void ParseRead(string[] cells)
    {
    }
	
	public virtual void CloneTD(SensitiveWordTD target)
	{
		OnCloneFinish();
	}
}
