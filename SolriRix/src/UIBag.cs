/*
 * Drives the inventory window. A tab switches between the bag and the store container, and a grid
 * lists the items. One info panel shows the selected item, and a second one can swap in over the
 * grid to compare an equip with the one worn in the same position. The grid reports each selection
 * change to CheckShowItemInfo, which decides which action buttons show and rebinds the use button
 * for that item. OnInit relies on the objects that BindComponent finds, and a backpack refresh
 * notification redraws the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using S1;

public class UIBag : UIWindow
{
    public UILabel lab_UseLabel;
    public UILabel lab_SellLabel;
    public UILabel lab_equipCompare;
    public UILabel lab_SaveLabel;
    public GameObject btn_sell;
    public GameObject btn_compare;
    public GameObject btn_use;
    public GameObject btn_save;
    public GameObject btn_batchSell;
    public GameObject btn_tidy;

    public RadioButton typeOptions;

    /// <summary>
    /// True while the compare panel is shown in place of the bag grid; only OpenEquipCompare writes
    /// it.
    /// </summary>
    bool isEquipCompare;

    ItemInfoComponent com_ItemInfo;
    ItemInfoComponent com_ItemCompareInfo;
    ItemBagComponent com_ItemBag;

    public override void BindComponent()
    {
        // Each button is found before its Label child, because the label lookup searches under the
        // button's transform.
        QUtil.FindTo(transform, "btn_sell", ref btn_sell);
        QUtil.FindTo<UILabel>(btn_sell.transform, "Label", ref lab_SellLabel);
        QUtil.FindTo(transform, "btn_compare", ref btn_compare);
        QUtil.FindTo<UILabel>(btn_compare.transform, "Label", ref lab_equipCompare);
        QUtil.FindTo(transform, "btn_use", ref btn_use);
        QUtil.FindTo<UILabel>(btn_use.transform, "Label", ref lab_UseLabel);
        QUtil.FindTo(transform, "btn_save", ref btn_save);
        QUtil.FindTo<UILabel>(btn_save.transform, "Label", ref lab_SaveLabel);
        QUtil.FindTo(transform, "btn_tidy", ref btn_tidy);
        QUtil.FindTo(transform, "btn_batchSell", ref btn_batchSell);
        QUtil.FindTo<RadioButton>(transform, "option", ref typeOptions);
    }

    protected override void OnInit()
    {
        com_ItemInfo = AppendComponent(eUIComponents.ItemInfoComponent, true) as ItemInfoComponent;
        // The main info panel sits on the left; the compare panel (x 165) and the bag grid (x 166)
        // share nearly the same spot, so only one of them is visible at a time.
        com_ItemInfo.SetComponentPosition(-175f, -15f);

        com_ItemCompareInfo = AppendComponent(eUIComponents.ItemInfoComponent, false) as ItemInfoComponent;
        com_ItemCompareInfo.SetComponentPosition(165, -15f);


        com_ItemBag = AppendComponent(eUIComponents.ItemBagComponent, true) as ItemBagComponent;
        com_ItemBag.SetComponentPosition(166, -15f);
        com_ItemBag.SetItemChangeEvent(CheckShowItemInfo);
        com_ItemBag.OnShowBag = OnShowItemBag;

        // Runs after both components exist because it toggles their game objects; it starts the
        // window in grid mode.
        OpenEquipCompare(false);

        GameButton.Get(btn_sell).onClick = SellItem_Click;
        GameButton.Get(btn_compare).onClick = CompareEquip_Click;
        GameButton.Get(btn_save).onClick = Save_Click;
        GameButton.Get(btn_batchSell).onClick = BatchSell_Click;
        GameButton.Get(btn_tidy).onClick = Tidy_Click;

        ListeningNotify(eNotifyMessage.C2C_Refresh_BackpackPanel, Refresh);

        typeOptions.SelectIndex = 0;
        // OnChange is assigned after the initial index is set.
        typeOptions.OnChange = BagTypeOption_Change;
    }

    eClickResult Tidy_Click(GameButton gb)
    {
        // Tab 0 packs up the bag; any other tab packs up the store.
        MessagesSend.PackUp(typeOptions.SelectIndex == 0 ? ContainerType.Bag : ContainerType.Store);
        return eClickResult.None;
    }

    void BagTypeOption_Change(int index, GameButton gb)
    {
        // Index 0 is the bag tab, so the button offers a move to the repository; the store tab
        // offers a move back to the bag.
        if (index == 0)
        {
            com_ItemBag.SetDisplayContainer(ContainerType.Bag);
            GameUIExtend.TextLocalize(lab_SaveLabel, "moveToRepository");
        }
        else
        {
            com_ItemBag.SetDisplayContainer(ContainerType.Store);
            GameUIExtend.TextLocalize(lab_SaveLabel, "moveToBag");
        }
    }

    void OnShowItemBag()
    {
        // Batch sell is offered only on the bag tab while the grid filter index is 0 or 1.
        btn_batchSell.SetActive(typeOptions.SelectIndex == 0 && com_ItemBag.filterOptions.SelectIndex < 2);
    }

    eClickResult BatchSell_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIBatchSell");

        return eClickResult.None;
    }

    /// <summary>
    /// The cost grows linearly with past enlargements: with enlargeTimes 2 and a design value of
    /// 10, the result is (2 + 1) * 10 = 30.
    /// </summary>
    int GetBagExtendDiamond()
    {
        int designValue = Singleton<GameDesignMgr>.Instance.GetDesignValue(5);

        return (GameClient.Instance.ItemMap.BagInfo.enlargeTimes + 1) * designValue;
    }

    eClickResult Save_Click(GameButton gb)
    {
        if (com_ItemBag.CurrentItem != null)
        {
            // A single item is moved at once; a stack opens a slider whose maximum is the stack
            // size.
            if (com_ItemBag.CurrentItem.itemNum == 1)
            {
                com_ItemBag.CurrentItem.Access(1);
            }
            else
            {
                UINumberSlider com = GameCenter.WindowManager.OpenWindow("UINumberSlider") as UINumberSlider;
                com.SetSlider(GameCenter.LocalizeManager.Get("bag_selectAccessNumber"), com_ItemBag.CurrentItem.itemNum, NumberSliderOkCallback);
            }
        }

        return eClickResult.None;
    }

    /// <summary>
    /// CurrentItem is read again here, so the number is moved only if an item is still selected and
    /// the number lies between 1 and its current count.
    /// </summary>
    void NumberSliderOkCallback(int number)
    {
        if (number > 0 && com_ItemBag.CurrentItem != null && number <= com_ItemBag.CurrentItem.itemNum)
        {
            com_ItemBag.CurrentItem.Access(number);
        }
    }

    eClickResult CompareEquip_Click(GameButton gb)
    {
        if (!isEquipCompare)
        {
            Equip equip = com_ItemBag.CurrentItem as Equip;
            // Compare mode opens only for an equip that has something worn in its position;
            // otherwise the click does nothing.
            if (equip != null)
            {
                Equip wearEquip = GameClient.Instance.Equip.GetEquip(equip.Position);
                if (wearEquip != null)
                {
                    com_ItemCompareInfo.ShowEquipCompare(wearEquip, equip);
                    OpenEquipCompare(true);
                }
            }
        }
        else
        {
            OpenEquipCompare(false);
        }

        return eClickResult.None;
    }

    void OpenEquipCompare(bool active)
    {
        isEquipCompare = active;

        if (active)
        {
            GameUIExtend.TextLocalize(lab_equipCompare, "closeCompare");
        }
        else
        {
            GameUIExtend.TextLocalize(lab_equipCompare, "equipCompare");
        }

        // The grid and the compare panel are shown as opposites.
        com_ItemBag.gameObject.SetActive(!active);
        com_ItemCompareInfo.gameObject.SetActive(active);
    }

    eClickResult SellItem_Click(GameButton gb)
    {
        if (com_ItemBag.CurrentItem != null)
        {
            ItemDataBase data = Singleton<ItemMgr>.Instance.GetBaseData(com_ItemBag.CurrentItem.itemId);
            // The confirm callback reads CurrentItem when the player confirms, not when the button
            // is clicked, and sells one unit of it.
            GameCenter.ShowPopup(GameCenter.LocalizeManager.GetFormat("sellSecMenu", data.SellMoney), delegate(object obj)
                {
                    com_ItemBag.CurrentItem.Sell(1);
                }, null, null);
        }

        // Compare mode is left right away, even while the confirm popup is still open.
        if (isEquipCompare)
        {
            OpenEquipCompare(false);
        }

        return eClickResult.None;
    }

    /// <summary>
    /// Bound only in CheckShowItemInfo, for items whose data marks them usable.
    /// </summary>
    eClickResult UseItem_Click(GameButton gb)
    {
        if (com_ItemBag.CurrentItem != null)
        {
            com_ItemBag.CurrentItem.Use(1);
        }

        if (isEquipCompare)
        {
            OpenEquipCompare(false);
        }

        return eClickResult.None;
    }

    void Refresh(object obj)
    {
        com_ItemBag.ShowBag();
    }

    /// <summary>
    /// Each opening returns to grid mode, reapplies the tab trigger, resets the grid's radio to
    /// index 0 and resets the scroll view.
    /// </summary>
    public override void OnOpenWindow(object data)
    {
        if (isEquipCompare)
        {
            OpenEquipCompare(false);
        }

        typeOptions.RefreshTrigger();
        com_ItemBag.bagRadio.SelectIndex = 0;

        QUtil.ResetScrollView(com_ItemBag.bagGrid);
    }

    public void SetFilter(eEquipPosition eqPosition)
    {
        // Keeps only list entries whose type value is at most 18, read as Equip, whose position
        // matches eqPosition.
        com_ItemBag.onCustomFilter = delegate(List<ItemBase> list)
            {
                List<ItemBase> ret = new List<ItemBase>();

                for (int i = 0; i < list.Count; i++)
                {
                    if ((int)list[i].ItemType <= 18)
                    {
                        Equip e = list[i] as Equip;
                        if (e.Position == eqPosition)
                        {
                            ret.Add(list[i]);
                        }
                    }
                }

                return ret;
            };
        // The custom filter is set only for the duration of this SetRadio call and is cleared
        // right after it.
        com_ItemBag.filterOptions.SetRadio(1, true);
        com_ItemBag.onCustomFilter = null;
    }

    void CheckShowItemInfo(ItemBase item)
    {
        // The info panel is updated first, even for a null item.
        com_ItemInfo.SetData(item);

        if (item != null)
        {
            ItemDataBase data = Singleton<ItemMgr>.Instance.GetBaseData(item.itemId);

            // Use and sell are offered only on the bag tab; on the store tab both buttons are
            // hidden.
            if (typeOptions.SelectIndex == 0)
            {
                if (data.IsCanUse)
                {
                    btn_use.SetActive(true);

                    // The same type test of 18 or less picks the equip label here and gates the
                    // compare button below.
                    GameUIExtend.TextLocalize(lab_UseLabel, (int)data.Type <= 18 ? "immediateEquip" : "immediateUse");
                    GameButton.Get(btn_use).onClick = UseItem_Click;
                }
                else if (data.Type == eItemType.Gem)
                {
                    GameUIExtend.TextLocalize(lab_UseLabel, "immediateComposite");
                    // Gems that cannot be used get a composite action instead, so the use button's
                    // handler changes with the item.
                    GameButton.Get(btn_use).onClick = ImmediateComposite_Click;
                    btn_use.SetActive(true);
                }
                else
                {
                    btn_use.SetActive(false);
                }

                if (data.IsCanSell)
                {
                    GameUIExtend.TextLocalize(lab_SellLabel, "sell");
                    btn_sell.SetActive(true);
                }
                else
                {
                    btn_sell.SetActive(false);
                }
            }
            else
            {
                btn_use.SetActive(false);
                btn_sell.SetActive(false);
            }

            btn_compare.SetActive((int)data.Type <= 18);
            // Any selected item can be moved between containers, whichever tab is active.
            btn_save.SetActive(true);
        }
        else
        {
            btn_use.SetActive(false);
            btn_sell.SetActive(false);
            btn_compare.SetActive(false);
            btn_save.SetActive(false);
        }
    }

    eClickResult ImmediateComposite_Click(GameButton gb)
    {
        var com  = GameCenter.WindowManager.OpenWindow("UIGem", GameUIProxy.eUILayer.Popup) as UIGem;
        com.OpenFunction(false);

        return eClickResult.None;
    }
}
