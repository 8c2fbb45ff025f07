/*
 * Shows a tooltip for one item. A caller passes the item data, a level and a count to ShowTips,
 * which fills either the equipment layout or the item layout and hides the other. BindComponent
 * must first resolve the icon, name and label fields from fixed paths under panel. OnInit makes a
 * click on the window's own object close it. OnOpenWindow does nothing, so all content comes from
 * ShowTips.
 */
using System;
using S1;
using UnityEngine;

public class UIItemTips : UIWindow
{
	public GameIcon icon;

	public UILabel lab_name;

	public GameObject equipLayout;

	public GameObject itemLayout;

	public UILabel lab_price;

	public UILabel lab_type;

	public UILabel lab_level;

	public UILabel lab_quality;

	public UILabel lab_position;

	public UILabel lab_job;

	public UILabel lab_count;

	public UILabel lab_overlay;

	public UILabel lab_bagCount;

	public UILabel lab_desc;

	public override void BindComponent()
	{
		QUtil.FindTo<GameIcon>(base.transform, "panel/title/GameIcon", ref this.icon);
		QUtil.FindTo<UILabel>(base.transform, "panel/title/lab_name", ref this.lab_name);
		QUtil.FindTo(base.transform, "panel/equipLayout", ref this.equipLayout);
		QUtil.FindTo(base.transform, "panel/itemLayout", ref this.itemLayout);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_price", ref this.lab_price);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_type", ref this.lab_type);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_level", ref this.lab_level);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_quality", ref this.lab_quality);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_position", ref this.lab_position);
		QUtil.FindTo<UILabel>(base.transform, "panel/equipLayout/lab_job", ref this.lab_job);
		QUtil.FindTo<UILabel>(base.transform, "panel/itemLayout/lab_count", ref this.lab_count);
		QUtil.FindTo<UILabel>(base.transform, "panel/itemLayout/lab_overlay", ref this.lab_overlay);
		QUtil.FindTo<UILabel>(base.transform, "panel/itemLayout/lab_bagCount", ref this.lab_bagCount);
		QUtil.FindTo<UILabel>(base.transform, "panel/itemLayout/lab_desc", ref this.lab_desc);
	}

	protected override void OnInit()
	{
		GameButton.Get(base.gameObject, false, true).onClick = new GameButton.OnGameButtonClick(this.Clik_Bg);
	}

	private eClickResult Clik_Bg(GameButton gb)
	{
		this.Close(false);
		return eClickResult.None;
	}

	public override void OnOpenWindow(object data)
	{
	}

	/// <summary>
	/// level feeds only the equipment level label and number only the item count label; null data
	/// returns early and leaves the previous tip's content in place.
	/// </summary>
	public void ShowTips(ItemDataBase data, int level, int number)
	{
		if (data == null)
		{
			return;
		}
		// Type values 18 and below are treated as equipment and everything above as plain items; a
		// gem (GemData) holds no stack limit or description, so it shows without them.
		if ((int)data.Type <= 18)
		{
			this.ShowEquipTips(data as EquipData, level);
		}
		else
		{
			this.ShowItemTips(data, level, number);
		}
	}

	/// <summary>
	/// Shared by both layouts: sets the icon and the name, colored by the item's quality.
	/// </summary>
	private void SetItem(ItemDataBase itemdata)
	{
		GameUIExtend.SetItem(this.icon, itemdata, 0);
		this.lab_name.text = GameString.SetQualityColor(itemdata.ItemName, itemdata.Quality);
	}

	private void ShowItemTips(ItemDataBase itemdata, int level, int number)
	{
		ItemData item = itemdata as ItemData;
		this.equipLayout.SetActive(false);
		this.itemLayout.SetActive(true);
		this.SetItem(itemdata);
		GameUIExtend.TextLocalize(this.lab_count, "itemtips_count@1", new object[]
		{
			number.ToString()
		});
		// Cleared first so an item that is not ItemData doesn't keep the stack text from a
		// previous tip.
		this.lab_overlay.text = string.Empty;
		if (item != null)
		{
			GameUIExtend.TextLocalize(this.lab_overlay, "itemtips_overlay@1", new object[]
			{
				item.overlayCount.ToString()
			});
		}
		// Read live from the Bag container by item id, independent of number. For example, number
		// 5 with 12 in the bag shows 5 as the count and 12 as the bag count.
		int countByItemId = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, itemdata.Id);
		GameUIExtend.TextLocalize(this.lab_bagCount, "itemtips_bagCount@1", new object[]
		{
			countByItemId.ToString()
		});
		this.lab_desc.text = (item != null) ? item.describe : string.Empty;
	}

	private void ShowEquipTips(EquipData database, int level)
	{
		this.equipLayout.SetActive(true);
		this.itemLayout.SetActive(false);
		this.SetItem(database);
		// The suit label is shown only for a positive suitId and hidden otherwise, so it never
		// carries over from an earlier tip.
		if (database.suitId > 0)
		{
			GameUIExtend.TextLocalize(this.lab_type, "itemtips_suit", new object[0]);
			this.lab_type.gameObject.SetActive(true);
		}
		else
		{
			this.lab_type.gameObject.SetActive(false);
		}
		GameUIExtend.TextLocalize(this.lab_price, "itemtips_price@1", new object[]
		{
			database.SellMoney.ToString()
		});
		// A level of 0 is shown as "???" rather than as a number.
		GameUIExtend.TextLocalize(this.lab_level, "itemtips_level@1", new object[]
		{
			(level != 0) ? level.ToString() : "???"
		});
		// The Quality value's string form serves as the localization key, and the translated name
		// is then colored by that same quality.
		GameUIExtend.TextLocalize(this.lab_quality, "itemtips_quality@1", new object[]
		{
			GameString.SetQualityColor(GameCenter.LocalizeManager.Get(database.Quality.ToString()), database.Quality)
		});
		// The position value cast to int serves as an attribute id, and that attribute's name is
		// shown as the slot text.
		string attributeName = Singleton<AttributeLibraryMgr>.Instance.GetAttributeDataById((int)database.position).name;
		GameUIExtend.TextLocalize(this.lab_position, "itemtips_position@1", new object[]
		{
			attributeName
		});
		// career is formatted into the key job_{0}; for example, a career that formats as 2 looks
		// up job_2.
		GameUIExtend.TextLocalize(this.lab_job, "itemtips_job@1", new object[]
		{
			GameCenter.LocalizeManager.Get(string.Format("job_{0}", database.career))
		});
	}
}
