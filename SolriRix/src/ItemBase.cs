/*
 * Base for owned item instances. The constructor copies name, type, icon and quality from the
 * static item data for itemId. The action methods check the local count before sending a request
 * through MessagesSend. None of them change itemNum locally.
 */
using S1;
using System;
using UnityEngine;

/// <summary>
/// 物品实例基础类
/// </summary>
public abstract class ItemBase {
    public readonly string id;
    private readonly eItemType itemType;
    public readonly int itemId;
    public readonly string itemName;
    public readonly string iconName;
    public readonly eItemQuality quality;
    /// <summary>
    /// 物品在该容器中的数量
    /// </summary>
    public int itemNum;

    public ContainerType containerType;

    public ItemBase(string id, int itemId, int number, ContainerType container) {
        this.id = id;
        this.itemId = itemId;
        this.itemNum = number;
        var item = Singleton<ItemMgr>.Instance.GetBaseData(itemId);
        this.itemName = item.ItemName;
        itemType = item.Type;
        iconName = item.IconName;
        this.quality = item.Quality;
        this.containerType = container;
    }

    public eItemType ItemType {
        get { return itemType; }
    }

    public virtual void Use(int number = 1) {
        ItemDataBase itemData = Singleton<ItemMgr>.Instance.GetBaseData(itemId);
        if (itemData != null && itemData.IsCanUse) {
            // The request is sent only when the item is usable and enough is held: itemNum 3
            // allows a number of 3 but not 4. Otherwise nothing happens and no result is reported.
            if (itemNum >= number) {
                MessagesSend.UseItem(id, number);
            }
        }
    }

    public virtual bool Sell(int count = 1) {
        if (count <= itemNum) {
            MessagesSend.SellItem(id, count);
            return true;
        }
        return false;
    }

    public virtual void Access(int number) {
        // Only bag and store items can be moved, and only up to the held count.
        if (containerType == ContainerType.Bag || containerType == ContainerType.Store) {
            if (number <= this.itemNum) {
                MessagesSend.AccessItem(id, number, containerType);
            }
        }
    }

    public ItemDataBase GetItemDataBase() {
        return Singleton<ItemMgr>.Instance.GetBaseData(itemId);
    }
}
