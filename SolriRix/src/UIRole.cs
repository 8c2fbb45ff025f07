/*
 * Runs the character equipment screen: a 3D model of the player rendered into a UI texture, an
 * equipment slot panel, and a left panel that switches between the selected item's details and the
 * player's attributes. OnInit attaches the three sub-components and wires buttons and
 * notifications once. OnOpenWindow, which also runs on each equipment refresh notification,
 * reloads the model and rebinds the slots. Selecting a slot drives the left item view and the
 * strengthen info through SelectRoleEquip_Change. Radio index i maps to equipment position i + 1
 * throughout; for example, slot index 0 is position 1.
 */
using System;
using UnityEngine;

public class UIRole : UIWindow
{
	public UITexture roleTexture;

	public RadioButton leftPanelRadio;

	public GameObject btn_selectEquip;

	public GameObject btn_unloadEquip;

	public GameObject btn_strengthen;

	public GameObject btn_allStrengthen;

	public UILabel lab_strengthenLvl;

	public UILabel lab_strengthenPercent;

	public UILabel lab_strengthenMoney;

	public UILabel lab_power;

	public Camera modelCamera;

	private ItemInfoComponent com_ItemInfo;

	private RoleAttributeComponent com_RoleInfo;

	private RoleEquipComponent com_RoleEquip;

	private GameObject m_PlayModel;

	public override void BindComponent()
	{
		QUtil.FindTo<UITexture>(base.transform, "rightPanel/roleEquip/roleTexture", ref this.roleTexture);
		QUtil.FindTo<RadioButton>(base.transform, "option", ref this.leftPanelRadio);
		QUtil.FindTo(base.transform, "btn_selectEquip", ref this.btn_selectEquip);
		QUtil.FindTo(base.transform, "btn_unloadEquip", ref this.btn_unloadEquip);
		QUtil.FindTo(base.transform, "btn_strengthen", ref this.btn_strengthen);
		QUtil.FindTo(base.transform, "btn_allStrengthen", ref this.btn_allStrengthen);
		QUtil.FindTo<UILabel>(base.transform, "rightPanel/roleEquip/upgradeInfo/lab_lvl", ref this.lab_strengthenLvl);
		QUtil.FindTo<UILabel>(base.transform, "rightPanel/roleEquip/upgradeInfo/lab_percent", ref this.lab_strengthenPercent);
		QUtil.FindTo<UILabel>(base.transform, "rightPanel/roleEquip/upgradeInfo/lab_money", ref this.lab_strengthenMoney);
		QUtil.FindTo<UILabel>(base.transform, "power/lab_power", ref this.lab_power);
		QUtil.FindTo<Camera>(base.transform, "rightPanel/roleEquip/model/Camera", ref this.modelCamera);
	}

	protected override void OnInit()
	{
		// Item info and role attributes are placed at the same spot on the left, and
		// LeftPanel_Change shows only one of them at a time.
		this.com_ItemInfo = (this.AppendComponent(eUIComponents.ItemInfoComponent, true) as ItemInfoComponent);
		this.com_ItemInfo.SetComponentPosition(-172f, -15f);
		this.com_RoleInfo = (this.AppendComponent(eUIComponents.RoleAttributeComponent, false) as RoleAttributeComponent);
		this.com_RoleInfo.SetComponentPosition(-172f, -15f);
		this.com_RoleEquip = (this.AppendComponent(eUIComponents.RoleEquipComponent, true) as RoleEquipComponent);
		this.com_RoleEquip.SetComponentPosition(166f, 75f);
		this.com_RoleEquip.SetSelectEquipChangeEvent(new Action<int, Equip>(this.SelectRoleEquip_Change));
		// The first tab is selected before OnChange is assigned, so LeftPanel_Change is not yet
		// attached when this initial selection is made.
		this.leftPanelRadio.SelectIndex = 0;
		this.leftPanelRadio.OnChange = new RadioButton.RadioButtonChangeDelegate(this.LeftPanel_Change);
		GameButton.Get(this.btn_selectEquip).onClick = new GameButton.OnGameButtonClick(this.SelectEquip_Click);
		GameButton.Get(this.btn_unloadEquip).onClick = new GameButton.OnGameButtonClick(this.UnloadEquip_Click);
		GameButton gameButton = GameButton.Get(this.btn_strengthen);
		gameButton.openingFunctionId = 4;
		gameButton.onClick = new GameButton.OnGameButtonClick(this.Strengthen_Click);
		GameButton gameButton2 = GameButton.Get(this.btn_allStrengthen);
		gameButton2.openingFunctionId = 4;
		gameButton2.onClick = new GameButton.OnGameButtonClick(this.AllStrengthen_Click);
		base.ListeningNotify(eNotifyMessage.C2C_Refresh_EquipPanel, new Action<object>(this.RefreshEquips), false);
		base.ListeningNotify(eNotifyMessage.C2C_Refresh_EquipInstensifyInfo, new Action<object>(this.RefreshInstensifyInfo), false);
		base.ListeningNotify(eNotifyMessage.C2C_SyncPower, new Action<object>(this.SyncPower), false);
		// The model camera draws into a render texture the size of roleTexture, with a 24-bit
		// depth buffer. It clears to fully transparent black, so only the model shows over the UI.
		RenderTexture renderTexture = new RenderTexture(this.roleTexture.width, this.roleTexture.height, 24);
		this.roleTexture.mainTexture = renderTexture;
		this.modelCamera.clearFlags = CameraClearFlags.Color;
		this.modelCamera.backgroundColor = new Color(0f, 0f, 0f, 0f);
		this.modelCamera.targetTexture = renderTexture;
	}

	private void SyncPower(object obj)
	{
		this.lab_power.text = GameCenter.LocalizeManager.GetFormat("totalCC", GameClient.Instance.m_UserData.FightingCapacity);
	}

	private void SelectRoleEquip_Change(int index, Equip equip)
	{
		this.CheckSelectEquip(equip);
		this.UpdataInstensifyInfo(index);
	}

	private void Load3DModel(int playerId)
	{
		GameObject gameObject = GlobalClass.LoadPlayerModel(playerId, GameClient.Instance.m_UserData.n_badge);
		// The model previously registered as "player" is removed before the new one is added, so
		// repeated opens and refreshes do not stack models.
		GameUIProxy.Instance.RemoveModelFrom3D("player", null, true);
		GameUIProxy.Instance.AddModelTo3D("player", gameObject.transform);
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = new Vector3(0f, -0.36f, 3f);
		gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
		QUtil.SetGameObjectLayer(gameObject.transform, "RoleModel");
	}

	private eClickResult SelectEquip_Click(GameButton gb)
	{
		UIMainBar uIMainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
		uIMainBar.rb_buttons.SelectIndex = 2;
		// The selected slot index is turned into a bag filter position; for example, slot index 1
		// filters the bag to position 2.
		eEquipPosition filter = (eEquipPosition)(this.com_RoleEquip.radio.SelectIndex + 1);
		UIBag uIBag = GameCenter.WindowManager.GetWindow("UIBag") as UIBag;
		uIBag.SetFilter(filter);
		return eClickResult.None;
	}

	private void RefreshInstensifyInfo(object obj)
	{
		this.UpdataInstensifyInfo(this.com_RoleEquip.radio.SelectIndex);
		GameClient.Instance.Equip.ReadEquipPositionIntensifyInfo(delegate(eEquipPosition position)
		{
			// Positions reported by ReadEquipPositionIntensifyInfo are turned back into slot
			// indices by subtracting 1. For example, position 3 updates icon 2, which shows its
			// new level in green and plays the strengthen effect.
			int num = (int)position - 1;
			GameIcon gameIcon = this.com_RoleEquip.equipIcons[num];
			gameIcon.SetName(string.Format("[{1}]+{0}[-]", GameClient.Instance.Equip.GetEquipInstensify(num), GameString.GetHexColor(GameString.eColor.Green)));
			GameUIExtend.PlayUIEffect(gameIcon.transform, "effect_ui_qianghua", 1f);
		});
		this.leftPanelRadio.RefreshTrigger();
	}

	private eClickResult AllStrengthen_Click(GameButton gb)
	{
		GameClient.Instance.Equip.InstensifyAllPosition();
		return eClickResult.None;
	}

	private eClickResult Strengthen_Click(GameButton gb)
	{
		// A SelectIndex of -1 means no slot is selected, and in that case nothing is strengthened.
		if (this.com_RoleEquip.radio.SelectIndex > -1)
		{
			GameClient.Instance.Equip.InstensifyPosition((eEquipPosition)this.GetEquipPosition(this.com_RoleEquip.radio.SelectIndex));
		}
		return eClickResult.None;
	}

	private void LeftPanel_Change(int index, GameButton gb)
	{
		// Tab 0 shows the selected equipment's details; any other tab shows the player actor's
		// attributes.
		bool flag = index == 0;
		this.com_ItemInfo.gameObject.SetActive(flag);
		this.com_RoleInfo.gameObject.SetActive(!flag);
		if (flag)
		{
			this.CheckSelectEquip(this.com_RoleEquip.CurrentEquip);
		}
		else
		{
			this.com_RoleInfo.SetData(BattleActorMgr.Instance.ActorPlayer.Attributes);
		}
	}

	private void RefreshEquips(object obj)
	{
		// An equipment change rebuilds the whole screen, including the 3D model and the reset to
		// the first slot.
		this.OnOpenWindow(null);
	}

	private eClickResult UnloadEquip_Click(GameButton gb)
	{
		if (this.com_RoleEquip.CurrentEquip != null)
		{
			this.com_RoleEquip.CurrentEquip.Unload();
		}
		return eClickResult.None;
	}

	/// <summary>
	/// Reads the slot's strengthen level L, then shows the cost from level L's data and a step from
	/// L to L + 1; for example, level 3 shows '3' and '4'. An index of -1 skips everything. When
	/// level L has no data, the cost and level lines are left as they were, but the icon label is
	/// still updated. The percent line also needs equipment in the slot.
	/// </summary>
	private void UpdataInstensifyInfo(int index)
	{
		if (index > -1)
		{
			int equipInstensify = GameClient.Instance.Equip.GetEquipInstensify(index);
			int num = equipInstensify + 1;
			IntensifyData data = Singleton<ItemMgr>.Instance.GetIntensifyDataByLevel(equipInstensify);
			// The next level's data may be null at the highest level, and the percent line is then
			// skipped.
			IntensifyData data2 = Singleton<ItemMgr>.Instance.GetIntensifyDataByLevel(equipInstensify + 1);
			if (data != null)
			{
				this.lab_strengthenMoney.text = string.Format("X {0}", data.baseMoney.ToString());
				GameUIExtend.TextLocalize(this.lab_strengthenLvl, "strengthenLvl", new object[]
				{
					equipInstensify.ToString(),
					num.ToString()
				});
				if (this.com_RoleEquip.CurrentEquip != null && data2 != null)
				{
					GameUIExtend.TextLocalize(this.lab_strengthenPercent, "strengthenPercent", new object[]
					{
						data.intensifyEffect.ToString(),
						data2.intensifyEffect.ToString()
					});
				}
			}
			// Icon names use colour markup with {1} as the colour and {0} as the level, giving a
			// green '+level' such as +3.
			this.com_RoleEquip.equipIcons[index].SetName(string.Format("[{1}]+{0}[-]", GameClient.Instance.Equip.GetEquipInstensify(index), GameString.GetHexColor(GameString.eColor.Green)));
		}
	}

	/// <summary>
	/// Maps a slot index to an equipment position value; index 0 gives 1.
	/// </summary>
	private int GetEquipPosition(int index)
	{
		return index + 1;
	}

	private void CheckSelectEquip(Equip equip)
	{
		// The unload button is shown only when the slot holds equipment.
		this.com_ItemInfo.SetData(equip);
		if (equip != null)
		{
			this.btn_unloadEquip.SetActive(true);
		}
		else
		{
			this.btn_unloadEquip.SetActive(false);
		}
	}

	public override void OnOpenWindow(object data)
	{
		this.Load3DModel(GameClient.Instance.m_MyPlayerData.Id);
		this.com_RoleEquip.SetData(GameClient.Instance.Equip);
		this.com_RoleEquip.ForEquip(delegate(int i, GameIcon icon)
		{
			icon.SetName(string.Format("[{1}]+{0}[-]", GameClient.Instance.Equip.GetEquipInstensify(i), GameString.GetHexColor(GameString.eColor.Green)));
		});
		this.leftPanelRadio.RefreshTrigger();
		// Selects slot 0 each time the window opens or is refreshed.
		this.com_RoleEquip.radio.SetRadio(0, true);
		this.lab_power.text = GameCenter.LocalizeManager.GetFormat("totalCC", GameClient.Instance.m_UserData.FightingCapacity);
	}
}
