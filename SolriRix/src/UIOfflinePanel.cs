/*
 * Shows what the player earned while offline, filled from an SCOffLineBattleData message passed in
 * when the window opens. BindComponent finds two labels and two buttons by child path, OnInit
 * hooks the buttons, and OnOpenWindow hands the message to Init. Init builds one coloured header
 * text and one coloured body text from localized format strings. Init writes straight into the
 * found labels, so BindComponent must have run first. The boost button leads to the mall window,
 * and both buttons close this panel by its window name.
 */
using System;
using S1;
using UnityEngine;

public class UIOfflinePanel : UIWindow
{
	public UILabel offLineTitle;

	public UILabel offLineFile;

	public GameObject g_BtnAddTime;

	public GameObject g_BtnBack;

	public override void BindComponent()
	{
		QUtil.FindTo<UILabel>(this.transform, "panel/lab_info1", ref this.offLineTitle);
		QUtil.FindTo<UILabel>(this.transform, "panel/lab_info2", ref this.offLineFile);
		QUtil.FindTo(this.transform, "panel/btn_boostOffline", ref this.g_BtnAddTime);
		QUtil.FindTo(this.transform, "panel/btn_ok", ref this.g_BtnBack);
	}

	protected override void OnInit()
	{
		GameButton.Get(this.g_BtnAddTime).onClick = new GameButton.OnGameButtonClick(this.ClickOffLine);
		GameButton.Get(this.g_BtnBack).onClick = new GameButton.OnGameButtonClick(this.ClickBack);
	}

	public override void OnOpenWindow(object data)
	{
		this.Init((SCOffLineBattleData)data);
	}

	/// <summary>
	/// Builds both label texts from scratch on each call, so calling it again replaces the old
	/// summary rather than adding to it. Each line is a localized format string filled with values,
	/// wrapped in a colour by GameString.SetStringColor, and ended with a newline.
	/// </summary>
	public void Init(SCOffLineBattleData p_Body)
	{
		string text = string.Empty;
		string localizeText = BaseUI.GetLocalizeText("offLineTime");
		// The cast binds before the division, so offLineTime is cast to int first and then divided
		// by 1000; for example, 5,400,500 becomes 5400. The TransTime result must contain a ':'
		// because the next statement reads parts 0 and 1 of its split, and a string without one
		// makes index 1 out of range.
		string offLineTimeText = MethodTools.TransTime((int)p_Body.offLineTime / 1000);
		string str = string.Format(localizeText, offLineTimeText.Split(new char[]
		{
			':'
		})[0], offLineTimeText.Split(new char[]
		{
			':'
		})[1]) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Orange);
		localizeText = BaseUI.GetLocalizeText("offLineTimeMax");
		int maxOffLineTime = GameClient.Instance.m_UserData.OffLineTime * 360;
		maxOffLineTime /= 360;
		str = string.Format(localizeText, maxOffLineTime.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Red);
		this.offLineTitle.text = text;
		text = string.Empty;
		localizeText = BaseUI.GetLocalizeText("offLineBattleHead");
		text = text + GameString.SetStringColor(localizeText, GameString.eColor.Orange) + "\n\n";
		localizeText = BaseUI.GetLocalizeText("offLineBattleTimes");
		// The stage name and the battle count are each wrapped in green inside the uncoloured
		// sentence, so only those two values change colour.
		str = string.Format(localizeText, GameString.SetStringColor(BattlefiledData.Instance.MapData[p_Body.stageId].Name, GameString.eColor.Green), GameString.SetStringColor(p_Body.times.ToString(), GameString.eColor.Green)) + "\n";
		text += str;
		localizeText = BaseUI.GetLocalizeText("offLineGetExp");
		str = string.Format(localizeText, GameString.SetStringColor(p_Body.exp.ToString(), GameString.eColor.Green)) + "\n";
		// The level-up suffix is added only when the level changed; for example, oldLevel 12 and
		// newLevel 14 append '(Lv12-Lv14)' in green after the experience line.
		if (p_Body.oldLevel != p_Body.newLevel)
		{
			string str2 = string.Concat(new object[]
			{
				"(Lv",
				p_Body.oldLevel,
				"-Lv",
				p_Body.newLevel,
				")"
			});
			str += GameString.SetStringColor(str2, GameString.eColor.Green);
		}
		text += str;
		localizeText = BaseUI.GetLocalizeText("offLineGetGold");
		str = string.Format(localizeText, GameString.SetStringColor(p_Body.gold.ToString(), GameString.eColor.Green)) + "\n";
		text += str;
		localizeText = BaseUI.GetLocalizeText("offLineWhiteEquip");
		int foundCount = 0;
		int soldCount = 0;
		// For each quality, found and sold counts start at 0. The first entry in equips or
		// sellEquips whose key matches that quality supplies the value, so a quality missing from
		// a list shows 0 and any later entry with the same key is ignored.
		for (int i = 0; i < p_Body.equips.Count; i++)
		{
			if (p_Body.equips[i].key == (int)eItemQuality.White)
			{
				foundCount = p_Body.equips[i].value;
				break;
			}
		}
		for (int j = 0; j < p_Body.sellEquips.Count; j++)
		{
			if (p_Body.sellEquips[j].key == (int)eItemQuality.White)
			{
				soldCount = p_Body.sellEquips[j].value;
				break;
			}
		}
		// The three format arguments are found, kept and sold, where kept is derived as found
		// minus sold; for example, 10 found and 7 sold gives 10, 3, 7.
		str = string.Format(localizeText, foundCount.ToString(), (foundCount - soldCount).ToString(), soldCount.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Equip_White);
		localizeText = BaseUI.GetLocalizeText("offLineGreenEquip");
		// This is the same lookup as for white, repeated for each quality. Each block resets both
		// counts first, so a value from the previous quality cannot carry over when the current
		// one is absent.
		foundCount = 0;
		soldCount = 0;
		for (int k = 0; k < p_Body.equips.Count; k++)
		{
			if (p_Body.equips[k].key == (int)eItemQuality.Green)
			{
				foundCount = p_Body.equips[k].value;
				break;
			}
		}
		for (int l = 0; l < p_Body.sellEquips.Count; l++)
		{
			if (p_Body.sellEquips[l].key == (int)eItemQuality.Green)
			{
				soldCount = p_Body.sellEquips[l].value;
				break;
			}
		}
		str = string.Format(localizeText, foundCount.ToString(), (foundCount - soldCount).ToString(), soldCount.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Equip_Green);
		localizeText = BaseUI.GetLocalizeText("offLineBlueEquip");
		foundCount = 0;
		soldCount = 0;
		for (int m = 0; m < p_Body.equips.Count; m++)
		{
			if (p_Body.equips[m].key == (int)eItemQuality.Blue)
			{
				foundCount = p_Body.equips[m].value;
				break;
			}
		}
		for (int n = 0; n < p_Body.sellEquips.Count; n++)
		{
			if (p_Body.sellEquips[n].key == (int)eItemQuality.Blue)
			{
				soldCount = p_Body.sellEquips[n].value;
				break;
			}
		}
		str = string.Format(localizeText, foundCount.ToString(), (foundCount - soldCount).ToString(), soldCount.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Equip_Blue);
		localizeText = BaseUI.GetLocalizeText("offLinePurpleEquip");
		foundCount = 0;
		soldCount = 0;
		for (int num4 = 0; num4 < p_Body.equips.Count; num4++)
		{
			if (p_Body.equips[num4].key == (int)eItemQuality.Purple)
			{
				foundCount = p_Body.equips[num4].value;
				break;
			}
		}
		for (int num5 = 0; num5 < p_Body.sellEquips.Count; num5++)
		{
			if (p_Body.sellEquips[num5].key == (int)eItemQuality.Purple)
			{
				soldCount = p_Body.sellEquips[num5].value;
				break;
			}
		}
		str = string.Format(localizeText, foundCount.ToString(), (foundCount - soldCount).ToString(), soldCount.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Equip_Purple);
		localizeText = BaseUI.GetLocalizeText("offLineOrangeEquip");
		foundCount = 0;
		soldCount = 0;
		for (int num6 = 0; num6 < p_Body.equips.Count; num6++)
		{
			if (p_Body.equips[num6].key == (int)eItemQuality.Orange)
			{
				foundCount = p_Body.equips[num6].value;
				break;
			}
		}
		for (int num7 = 0; num7 < p_Body.sellEquips.Count; num7++)
		{
			if (p_Body.sellEquips[num7].key == (int)eItemQuality.Orange)
			{
				soldCount = p_Body.sellEquips[num7].value;
				break;
			}
		}
		str = string.Format(localizeText, foundCount.ToString(), (foundCount - soldCount).ToString(), soldCount.ToString()) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.Equip_Orange);
		localizeText = BaseUI.GetLocalizeText("offLineGetGems");
		int gemCount = p_Body.gemNumber;
		// The "00" format pads to at least two digits: 5 shows as 05, and 123 stays 123.
		str = string.Format(localizeText, gemCount.ToString("00")) + "\n";
		text += GameString.SetStringColor(str, GameString.eColor.White);
		this.offLineFile.text = text;
	}

	/// <summary>
	/// Before opening UIMall on the popup layer, it switches the main bar's button group. This
	/// panel is closed last, after the mall is already open.
	/// </summary>
	public eClickResult ClickOffLine(GameButton go)
	{
		UIMainBar uIMainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
		uIMainBar.SwitchButtons(4);
		GameCenter.WindowManager.OpenWindow("UIMall", GameUIProxy.eUILayer.Popup, 1);
		GameCenter.WindowManager.CloseWindow("UIOfflinePanel", false);
		return eClickResult.None;
	}

	public eClickResult ClickBack(GameButton go)
	{
		GameCenter.WindowManager.CloseWindow("UIOfflinePanel", false);
		return eClickResult.None;
	}
}
