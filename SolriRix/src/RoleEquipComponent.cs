/*
 * Shows the ten equipment slots as icons and reports slot selection through the RadioButton on the
 * same object. Icons are found by child name, one per eEquipPosition value starting at MainWeapon,
 * so index i maps to position MainWeapon + i.
 */
using System;
using UnityEngine;

public class RoleEquipComponent : UIComponent {
    public GameIcon[] equipIcons;
    public RadioButton radio;
    private Action<int, Equip> OnSelectEquipChange;
    public Equip CurrentEquip
    {
        get
        {
            return m_CurrentEquip;
        }
    }
    private Equip m_CurrentEquip;

	public override void BindComponent ()
	{
        equipIcons = new GameIcon[10];
        for (int i = 0; i < equipIcons.Length; i++)
        {
            QUtil.FindTo<GameIcon>(transform, (eEquipPosition.MainWeapon+i).ToString(), ref equipIcons[i]);
        }
        radio = GetComponent<RadioButton>();
	}

    /// <summary>
    /// A null callback changes nothing; the radio's OnChange is hooked up only here.
    /// </summary>
    public void SetSelectEquipChangeEvent(Action<int, Equip> callback)
    {
        if(callback != null)
        {
            OnSelectEquipChange = callback;
            radio.OnChange = SelectRoleEquip_Change;
        }
    }
	
	/// <summary>
	/// Looks up the worn equip for the chosen index, caches it for CurrentEquip, then forwards
	/// both.
	/// </summary>
	private void SelectRoleEquip_Change (int index, GameButton gb)
	{
        m_CurrentEquip = GameClient.Instance.Equip.GetEquip(index);
        OnSelectEquipChange(index, m_CurrentEquip);
	}

    public void SetData(PlayerEquip data)
    {
        data.ForEquips(RefreshEquipIcon);
    }

    /// <summary>
    /// An empty slot shows a placeholder named with a one-based index, so index 0 uses position_1,
    /// with count 0 and no quality.
    /// </summary>
    private void RefreshEquipIcon(int index, Equip equip)
    {
        if(equip == null)
        {
            equipIcons[index].SetIcon(eIconType.equip, string.Format("position_{0}", (index + 1).ToString()), 0, eItemQuality.None);
        }
        else
        {
            equipIcons[index].SetIcon(eIconType.equip, equip.iconName, equip.itemNum, equip.quality);
        }
    }

    public void ForEquip(Action<int, GameIcon> action)
    {
        if(action != null)
        {
            for (int i = 0; i < equipIcons.Length; i++)
            {
                action(i, equipIcons[i]);
            }
        }
    }
}
