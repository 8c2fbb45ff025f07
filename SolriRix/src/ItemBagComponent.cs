/*
 * Shows the items of one container, either the bag or the store, as a grid of icons, with a fill
 * label, a filter radio group and a button that buys extra bag space. BindComponent finds the
 * child objects by path and fills the fields that Init then wires to the extend button and the
 * filter. SetDisplayContainer picks the container and refreshes, and ShowBag reads the client item
 * map, then filters, sorts and lays out the icons, keeping the prior selection where it can.
 * Selecting an icon stores it in CurrentItem, passes it to the callback from SetItemChangeEvent
 * and clears its new-item marker.
 */
using System.Collections.Generic;
using UnityEngine;
using S1;

/// <summary>
/// 背包组件
/// </summary> 
public class ItemBagComponent : UIComponent
{
    public GameObject itemPrefab;
    public UIGrid bagGrid;
    public RadioButton bagRadio;
    public UILabel lab_BagSize;
    public GameObject btn_increase;
    public RadioButton filterOptions;

    /// <summary>
    /// When set, this replaces FilterItems entirely, so the filter radio no longer narrows the
    /// list; its index still decides whether empty slots are drawn.
    /// </summary>
    public System.Func<List<ItemBase>, List<ItemBase>> onCustomFilter;
    public System.Action OnShowBag;
    /// <summary>
    /// ShowBag never calls this; BagSelectItem_Chang calls it without a null check, which holds
    /// because the radio handler is bound only after a non-null callback is stored.
    /// </summary>
    private System.Action<ItemBase> OnItemChange;
    private ItemBase m_CurrentItem;
    /// <summary>
    /// Holds the enum's default value until SetDisplayContainer assigns it.
    /// </summary>
    private ContainerType m_CurrentContainer;

    public ItemBase CurrentItem
    {
        get
        {
            return m_CurrentItem;
        }
    }

    public override void BindComponent()
    {
        QUtil.FindTo(this.transform, "Prefabs/item", ref itemPrefab);
        QUtil.FindTo<UIGrid>(this.transform, "Scroll View/Grid", ref bagGrid);
        // The radio group is read from the grid's own object, so this works only after the line
        // above has found bagGrid.
        bagRadio = bagGrid.GetComponent<RadioButton>();
        QUtil.FindTo<UILabel>(this.transform, "lab_bagSize", ref lab_BagSize);
        QUtil.FindTo(this.transform, "btn_increase", ref btn_increase);
        QUtil.FindTo<RadioButton>(this.transform, "bagOptions", ref filterOptions);
    }

    public override void Init()
    {
        GameButton.Get(btn_increase).onClick = Increase_Click;
        filterOptions.SelectIndex = 0;
        filterOptions.OnChange = BagTypeOption_Change;
    }

    eClickResult Increase_Click(GameButton gb)
    {
        int diamond = GetBagExtendDiamond();
        // The balance is checked before the popup opens, so a player who can't pay sees a tip
        // instead of a confirm dialog.
        if (diamond > GameClient.Instance.m_UserData.n_HighMoney)
        {
            GameCenter.TipsPool.ShowTips("钻石不足", true);
        }
        else
        {
            // Confirming runs SendBagIncrease, which compares cost and balance a second time
            // because the balance may change while the popup is open.
            GameCenter.ShowPopup(GameCenter.LocalizeManager.GetFormat("bagExtraText{0}", GetBagExtendDiamond().ToString()), SendBagIncrease, null, null);
        }
        return eClickResult.None;
    }

    private int GetBagExtendDiamond()
    {
        int span = Singleton<GameDesignMgr>.Instance.GetDesignValue((int)Sys_SystemValueDesign.BagExtendIncrease);
        // Cost rises in a straight line with each extension already bought: a step of 10 and two
        // earlier extensions give (2 + 1) * 10 = 30.
        return (GameClient.Instance.ItemMap.BagInfo.enlargeTimes + 1) * span;
    }

    private void SendBagIncrease(object obj)
    {

        if (GameClient.Instance.m_UserData.n_HighMoney >= GetBagExtendDiamond())
        {
            MessagesSend.BagIncrease(1);
        }
        else
        {
            GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("errorCode_1001"), null, null, null);
        }
    }

    void BagTypeOption_Change(int index, GameButton gb)
    {
        ShowBag();
        QUtil.ResetScrollView(bagGrid);
    }

    public void SetDisplayContainer(ContainerType container)
    {
        // The field must be set before the refresh below, since ShowBag reads it to choose both
        // the item list and the capacity.
        m_CurrentContainer = container;
        //显示背包里的数据
        BagTypeOption_Change(default(int), null);
    }

    public void SetItemChangeEvent(System.Action<ItemBase> callback)
    {
        if (callback != null)
        {
            OnItemChange = callback;
            if (OnItemChange != null)
            {
                // Binding here, and not in Init, means that selection changes are ignored until a
                // callback exists.
                bagRadio.OnChange = BagSelectItem_Chang;
            }
        }
    }

    void BagSelectItem_Chang(int index, GameButton gb)
    {
        // A null button, or one whose appendInfo is not an ItemBase, clears the selection, and the
        // callback still gets null.
        m_CurrentItem = gb == null ? null : gb.appendInfo as ItemBase;
        OnItemChange(m_CurrentItem);
        if (m_CurrentItem != null)
        {
            // Opening an item counts as seeing it, so it leaves the new-item set and its red-dot
            // buoy is hidden at once without a refresh.
            GameClient.Instance.ItemMap.RemoveNewItemId(m_CurrentItem.id);
            GameBagIcon bagIcon = gb as GameBagIcon;
            if (bagIcon != null)
            {
                bagIcon.DisplayBuoy(false);
            }
        }
    }

    public void ShowBag()
    {
        int maxCount = 0;
        // Any container other than the bag takes the store's capacity.
        if (m_CurrentContainer == ContainerType.Bag)
        {
            maxCount = GameClient.Instance.ItemMap.BagInfo.space;
        }
        else
        {
            maxCount = GameClient.Instance.ItemMap.StoreInfo.space;
        }
        List<ItemBase> items = GameClient.Instance.ItemMap.GetContainerItems(m_CurrentContainer);
        // The label counts items before filtering, so 12 items in a 40-slot bag reads "12/40" even
        // when the gem filter shows only 3.
        lab_BagSize.text = string.Format("{0}/{1}", items.Count.ToString(), maxCount.ToString());
        if (onCustomFilter != null)
        {
            items = onCustomFilter(items);
        }
        else
        {
            items = FilterItems(items);
        }
        items.Sort(ItemsSort);
        // Under the "all" option the grid has one slot per unit of capacity and pads with empty
        // icons; any other option draws only the matched items, so 3 gems give 3 icons.
        if (filterOptions.SelectIndex != 0)
        {
            maxCount = items.Count;
        }
        Vector3 reddotLocate = new Vector3(37, 38);
        // Stays 0 when the earlier selection is absent from the new list, so the first slot is
        // selected.
        int resetIndex = 0;
        QUtil.AddChilds<GameBagIcon>(bagGrid, itemPrefab, maxCount, (icon, index) =>
        {
            if (index < items.Count)
            {
                if (m_CurrentItem != null && m_CurrentItem.Equals(items[index]))
                {
                    resetIndex = index;
                }
                icon.appendInfo = items[index];
                icon.SetIcon(eIconType.equip, items[index].iconName, items[index].itemNum, items[index].quality);
                icon.notGrouped = false;
                icon.InitBuoy(GameCenter.AtlasManager.Get(eAtlas.common), "ui_common_75", reddotLocate);
                icon.DisplayBuoy(GameClient.Instance.ItemMap.IsNewItem(items[index].id));
                bool showPower = false;
                Equip equip = items[index] as Equip;
                if (equip != null)
                {
                    Equip targetEquip = GameClient.Instance.Equip.GetEquip(equip.Position);
                    // The power hint appears when nothing is equipped in that position or when
                    // this piece has more power than the equipped one.
                    if (targetEquip == null || equip.Power > targetEquip.Power)
                    {
                        showPower = true;
                    }
                }
                icon.DisplayPowerClue(showPower);
            }
            else
            {
                icon.SetEmptyIcon();
                icon.appendInfo = null;
                icon.notGrouped = true;//将空白道具置为不参与排序
                icon.DisplayBuoy(false);
                icon.DisplayPowerClue(false);
            }
        });
        if (items.Count <= 0)
        {
            bagRadio.Resets(true);
        }
        else
        {
            bagRadio.Resets(resetIndex);
            // The scroll view resets only when the selection is the first slot, so a restored
            // selection further down keeps its scroll position.
            if (resetIndex <= 0)
            {
                QUtil.ResetScrollView(bagGrid);
            }
        }
        if (OnShowBag != null)
        {
            OnShowBag();
        }
        // The extend button shows only for the bag and only while past extensions are below the
        // design maximum.
        btn_increase.SetActive(m_CurrentContainer == ContainerType.Bag && GameClient.Instance.ItemMap.BagInfo.enlargeTimes < Singleton<GameDesignMgr>.Instance.GetDesignValue((int)Sys_SystemValueDesign.BagMaxEnlargeTimes));
    }

    /// <summary>
    /// Items whose type is at most Wrister are equipment and come first. Equipment sorts by quality
    /// high to low, then type ascending, then level high to low, and every such item must be an
    /// Equip or the cast fails. Other items of the same type sort by quality high to low, except
    /// gems, which sort by itemId ascending; different types sort by type ascending.
    /// </summary>
    private int ItemsSort(ItemBase x, ItemBase y)
    {
        if (x.ItemType <= eItemType.Wrister && y.ItemType <= eItemType.Wrister)
        {
            if (x.quality == y.quality)
            {
                if (x.ItemType == y.ItemType)
                {
                    return ((Equip)y).Level.CompareTo(((Equip)x).Level);
                }
                else
                {
                    return x.ItemType.CompareTo(y.ItemType);
                }
            }
            else
            {
                return y.quality.CompareTo(x.quality);
            }
        }
        if (x.ItemType == y.ItemType)
        {
            if (x.ItemType == eItemType.Gem)
            {
                return x.itemId.CompareTo(y.itemId);
            }
            return y.quality.CompareTo(x.quality);
        }
        return x.ItemType.CompareTo(y.ItemType);
    }
    /// <summary>
    /// 过滤满足条件的数据
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    private List<ItemBase> FilterItems(List<ItemBase> items)
    {
        // The input list itself is returned, so the later Sort reorders the list GetContainerItems
        // returned.
        if (filterOptions.SelectIndex == 0)
        {
            return items;
        }
        List<ItemBase> list = new List<ItemBase>();
        // Options 1 to 3 split the items into equipment, gems and everything else, and any other
        // index gives an empty list.
        switch (filterOptions.SelectIndex)
        {
            case 1://装备
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].ItemType <= eItemType.Wrister)
                    {
                        list.Add(items[i]);
                    }
                }
                break;
            case 2://宝石
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].ItemType == eItemType.Gem)
                    {
                        list.Add(items[i]);
                    }
                }
                break;
            case 3://道具
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].ItemType > eItemType.Wrister && items[i].ItemType != eItemType.Gem)
                    {
                        list.Add(items[i]);
                    }
                }
                break;
        }
        return list;
    }
}
