/*
 * Shows one of four leaderboards chosen by a tab radio button, filling a grid with one item per
 * ranking entry plus a line with the player's own rank. Rank lists are cached in RanksMgr.
 * Switching tabs either requests a missing list or renders the cached list at once. A requested
 * list arrives as S2C_RankListResponse and is handled by RankResponse. Closing the window clears
 * the cache, so each opening fetches the lists again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRank : UIWindow
{
	public GameObject pfb_item;

	public RadioButton rb_option;

	public UIGrid grid;

	public GameObject btn_close;

	public UILabel lab_MyRank;

	public Transform[] vercatils;

	public UILabel[] titles;

	/// <summary>
	/// Index of the current tab, from 0 to 3. RankResponse reads it to choose the cached list, so a
	/// reply is drawn for whatever tab is selected when it arrives.
	/// </summary>
	private int mOptionIndex;

	public override void BindComponent()
	{
		QUtil.FindTo(base.transform, "Prefabs/item", ref this.pfb_item);
		QUtil.FindTo<RadioButton>(base.transform, "option", ref this.rb_option);
		QUtil.FindTo<UIGrid>(base.transform, "rankContainer/Scroll View/Grid", ref this.grid);
		QUtil.FindTo(base.transform, "btn_close", ref this.btn_close);
		QUtil.FindTo<UILabel>(base.transform, "rankContainer/lab_myRank", ref this.lab_MyRank);
		// Three column dividers and four title labels are found by numbered child names, vercatil0
		// to vercatil2 and lab_title_0 to lab_title_3.
		this.vercatils = new Transform[3];
		for (int i = 0; i < this.vercatils.Length; i++)
		{
			QUtil.FindTo(base.transform, "rankContainer/title_bg/vercatil" + i.ToString(), ref this.vercatils[i]);
		}
		this.titles = new UILabel[4];
		for (int j = 0; j < this.titles.Length; j++)
		{
			QUtil.FindTo<UILabel>(base.transform, "rankContainer/lab_title_" + j.ToString(), ref this.titles[j]);
		}
	}

	protected override void OnInit()
	{
		GameButton.Get(this.btn_close).onClick = new GameButton.OnGameButtonClick(this.Close_Click);
		this.rb_option.OnChange = new RadioButton.RadioButtonChangeDelegate(this.RankTypeOption_Change);
		base.ListeningNotify(eNotifyMessage.S2C_RankListResponse, new Action<object>(this.RankResponse), false);
	}

	private eClickResult Close_Click(GameButton gb)
	{
		base.Close(true);
		return eClickResult.None;
	}

	public override void OnOpenWindow(object data)
	{
		this.rb_option.SelectIndex = 0;
	}

	public override void OnCloseWindow(bool destroy)
	{
		Singleton<RanksMgr>.Instance.ClearRanks();
	}

	private void RankTypeOption_Change(int index, GameButton gb)
	{
		this.mOptionIndex = index;
		// Tab 2 uses four columns: the second divider moves left, titles 1 and 2 shift to fit, and
		// the third divider and fourth title are shown. Every other tab hides those two and
		// restores the three-column positions.
		if (this.mOptionIndex == 2)
		{
			this.vercatils[1].transform.localPosition = new Vector3(4f, 0f);
			this.titles[1].transform.localPosition = new Vector3(-102f, 362f);
			this.titles[2].transform.localPosition = new Vector3(90f, 362f);
			this.vercatils[2].gameObject.SetActive(true);
			this.titles[3].gameObject.SetActive(true);
		}
		else
		{
			this.vercatils[1].transform.localPosition = new Vector3(100f, 0f);
			this.titles[1].transform.localPosition = new Vector3(-55f, 362f);
			this.titles[2].transform.localPosition = new Vector3(214f, 362f);
			this.vercatils[2].gameObject.SetActive(false);
			this.titles[3].gameObject.SetActive(false);
		}
		GameUIExtend.TextLocalize(this.titles[0], "titleRank", new object[0]);
		GameUIExtend.TextLocalize(this.titles[1], "titleRole", new object[0]);
		switch (this.mOptionIndex)
		{
		case 0:
			GameUIExtend.TextLocalize(this.titles[2], "titlePower", new object[0]);
			if (Singleton<RanksMgr>.Instance.mArenaRank == null)
			{
				Singleton<RanksMgr>.Instance.RequestArenaRank();
			}
			else
			{
				this.RankResponse(null);
			}
			break;
		case 1:
			GameUIExtend.TextLocalize(this.titles[2], "titlePower", new object[0]);
			if (Singleton<RanksMgr>.Instance.mPowerRank == null)
			{
				Singleton<RanksMgr>.Instance.RequestPowerRank();
			}
			else
			{
				this.RankResponse(null);
			}
			break;
		case 2:
			GameUIExtend.TextLocalize(this.titles[2], "titlePassStage", new object[0]);
			GameUIExtend.TextLocalize(this.titles[3], "titleTime", new object[0]);
			if (Singleton<RanksMgr>.Instance.mPassStageRank == null)
			{
				Singleton<RanksMgr>.Instance.RequestPassStageRank();
			}
			else
			{
				this.RankResponse(null);
			}
			break;
		case 3:
			GameUIExtend.TextLocalize(this.titles[2], "titleLevel", new object[0]);
			if (Singleton<RanksMgr>.Instance.mLevelRank == null)
			{
				Singleton<RanksMgr>.Instance.RequestLevelRank();
			}
			else
			{
				this.RankResponse(null);
			}
			break;
		}
	}

	/// <summary>
	/// The obj argument is not used; the data comes from RanksMgr according to the tab index. A
	/// null list, for example when the shown tab's data has not arrived, leaves the grid unchanged.
	/// </summary>
	private void RankResponse(object obj)
	{
		List<RankInfoBase> list = null;
		switch (this.mOptionIndex)
		{
		case 0:
			list = Singleton<RanksMgr>.Instance.mArenaRank;
			break;
		case 1:
			list = Singleton<RanksMgr>.Instance.mPowerRank;
			break;
		case 2:
			list = Singleton<RanksMgr>.Instance.mPassStageRank;
			break;
		case 3:
			list = Singleton<RanksMgr>.Instance.mLevelRank;
			break;
		}
		if (list == null)
		{
			return;
		}
		// The cached list is sorted in place by order, ascending, so the grid shows order 1 first.
		// The player's own entry is then found by matching playerId against the current player id;
		// when there is none, the 'notRanked' text is shown instead of a number.
		list.Sort((RankInfoBase a, RankInfoBase b) => a.order.CompareTo(b.order));
		RankInfoBase myInfo = list.Find((RankInfoBase info) => info.playerId == GameClient.Instance.m_NowPlayerId);
		if (myInfo == null)
		{
			GameUIExtend.TextLocalize(this.lab_MyRank, "myRank{0}", GameCenter.LocalizeManager.Get("notRanked"));
		}
		else
		{
			GameUIExtend.TextLocalize(this.lab_MyRank, "myRank{0}", myInfo.order.ToString());
		}
		// AddChilds is asked for list.Count items and calls the delegate with each index. The row
		// whose playerId equals the player's own is highlighted. On tab 2 the entry is cast with
		// 'as' to PassStageRanking, so an entry of another type reaches SetData as null.
		QUtil.AddChilds<RankListItem>(this.grid, this.pfb_item, list.Count, delegate(RankListItem item, int i)
		{
			bool isHighLight = false;
			if (myInfo != null && list[i].playerId.Equals(myInfo.playerId))
			{
				isHighLight = true;
			}
			if (this.mOptionIndex != 2)
			{
				item.SetData(list[i], isHighLight);
			}
			else
			{
				PassStageRanking desc = list[i] as PassStageRanking;
				item.SetData(desc, isHighLight);
			}
		});
		// The scroll view is the grid's parent, and it is reset after the rows are rebuilt.
		this.grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}
}
