/*
 * Shows the stages of one map group, one grid item per stage, with a tip naming the group.
 * OnOpenWindow stores the stage list when it is given one and fills each existing grid child in
 * order. Two notifications call it again with their payload.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UISelectBattles : UIWindow
{
	public UILabel lab_title;

	public UILabel lab_tips;

	public GameObject btn_backMap;

	public UIGrid itemGrid;

	public GameObject itemPrefab;

	private List<MapDesc> p_GroupArray;

	public override void BindComponent()
	{
		QUtil.FindTo<UILabel>(base.transform, "title/Label", ref this.lab_title);
		QUtil.FindTo<UILabel>(base.transform, "lab_tips", ref this.lab_tips);
		QUtil.FindTo(base.transform, "btn_backMap", ref this.btn_backMap);
		QUtil.FindTo<UIGrid>(base.transform, "Grid", ref this.itemGrid);
		QUtil.FindTo(base.transform, "Prefabs/item", ref this.itemPrefab);
	}

	protected override void OnInit()
	{
		GameButton.Get(this.btn_backMap).onClick = new GameButton.OnGameButtonClick(this.Back_Click);
		base.ListeningNotify(eNotifyMessage.S2C_Check_Star_Time_Show, new Action<object>(this.OnOpenWindow), false);
		base.ListeningNotify(eNotifyMessage.C2C_Current_Check_Trans, new Action<object>(this.OnOpenWindow), false);
	}

	public override void OnOpenWindow(object data)
	{
		// A null argument keeps the previous list, so the first call needs a non-null list. The
		// list must also have at least as many entries as the grid has children.
		if (data != null)
		{
			this.p_GroupArray = (List<MapDesc>)data;
		}
		int j = 0;
		int childCount = this.itemGrid.transform.childCount;
		while (j < childCount)
		{
			this.itemGrid.transform.GetChild(j).GetComponent<CheckPointItem>().SetData(this.p_GroupArray[j]);
			j++;
		}
		// The tip is the first stage's name with every digit removed; for example, 'Stage12'
		// becomes 'Stage'.
		this.lab_tips.text = Regex.Replace(this.p_GroupArray[0].Name, "\\d", string.Empty);
	}

	private eClickResult Back_Click(GameButton gb)
	{
		base.Close(false);
		return eClickResult.None;
	}
}
