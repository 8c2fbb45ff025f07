/*
 * Fills a bag grid with one equipment icon per ItemBase in the list and keeps each item on its
 * icon's appendInfo. It then resets the grid's RadioButton, with false when the list is empty and
 * with index 0 otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoleBagPanel : MonoBehaviour, IItem<List<ItemBase>>, IBindComponent
{
    public UIGrid bagGrid;
    public RadioButton bagRadio;
    public GameObject prefab;

    #region IBindComponent Members

    public void BindComponent()
    {
        QUtil.FindTo<UIGrid>(transform, "Scroll View/Grid", ref bagGrid);
        // The RadioButton sits on the same GameObject as the grid, so the grid must be found
        // first.
        bagRadio = bagGrid.GetComponent<RadioButton>();
    }

    #endregion

    #region IItem<List<ItemBase>> Members

    public void SetData(List<ItemBase> data)
    {
        QUtil.AddChilds<GameIcon>(bagGrid, prefab, data.Count, (icon, index) =>
        {
            icon.appendInfo = data[index];
            icon.SetIcon(eIconType.equip, data[index].iconName,data[index].itemNum, data[index].quality);
            icon.enabled = true;
        });

        if (data.Count <= 0)
        {
            bagRadio.Resets(false);
        }
        else
        {
            bagRadio.Resets(0);
        }
    }

    #endregion
}
