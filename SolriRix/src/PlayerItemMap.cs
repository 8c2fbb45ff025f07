/*
 * Keeps an index of the player's items. mItemMaps maps each instance id to its item, and
 * mItemPosition lists the ids held in each container type. AddItem and ChangeItemInfo keep both
 * maps in step and tell the equipment manager when an item enters or leaves the Body container.
 * The query methods build their results from these maps, and a separate list tracks new instance
 * ids and rechecks the bag red dot when it changes.
 */
using UnityEngine;
using System.Collections.Generic;


public class PlayerItemMap
{

	/// <summary>
	/// Maps instance id to item. Every id listed in mItemPosition is expected to be a key here,
	/// since GetContainerItems looks ids up without checking.
	/// </summary>
	private Dictionary<string,ItemBase> mItemMaps;

	private Dictionary<S1.ContainerType,List<string>> mItemPosition;

	private List<string> mBagItems;

	private List<string> mStoreItems;

	private S1.SCPlayerContainerSpaceData mBagInfo;

	private S1.SCPlayerContainerSpaceData mStoreInfo;

  //new item list
  private List<string> mNewItems;

  public PlayerItemMap()
  {
    mItemPosition = new Dictionary<S1.ContainerType, List<string>>();
    mItemMaps = new Dictionary<string, ItemBase>();
    mNewItems = new List<string>();
  }

  public List<string> BagItems
  {
    get 
    {
      return mBagItems;
    }
    set
    {
      mBagItems = value;
    }
  }

  public List<string> StoreItems
  {
    get 
    {
      return mStoreItems;
    }
    set
    {
      mStoreItems = value;
    }
  }

  public S1.SCPlayerContainerSpaceData BagInfo
  {
    get{return mBagInfo;}
    set{mBagInfo = value;}
  }

  public S1.SCPlayerContainerSpaceData StoreInfo
  {
    get{return mStoreInfo;}
    set{mStoreInfo = value;}
  }
 

  

  public ItemBase GetItemById(string id)
  {
    // The null check must come first, because Dictionary.ContainsKey throws on a null key.
    if (id == null) return null;
    if (mItemMaps.ContainsKey(id))
    {
      return mItemMaps[id];
    }

    return null;
  }

  /// <summary>
  /// Sums the stack sizes of every item in the container with this template id; stacks of 5 and 3
  /// give 8.
  /// </summary>
  public int GetCountByItemId(S1.ContainerType container, int itemId)
  {
    var items = GetContainerItems(container);
    int count = 0;

    for (int i = 0; i < items.Count; ++i)
    {
      if (items[i].itemId == itemId)
      {
        count += items[i].itemNum;
      }
    }

    return count;
  }

  public T GetItem<T>(string id) where T:class
  {
		// Returns null both when the id is unknown and when the item is not a T.
		return GetItemById(id) as T;
  }

  //add a item id to new item list
  public void AddToNewItemList(string instanceId)
  {
    // Duplicates are ignored, and the red dot is rechecked only when the list actually changes.
    if (!mNewItems.Contains(instanceId))
    {
      mNewItems.Add(instanceId);
      Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Bag_NewItem);
    }
  }


  public void RemoveNewItemId(string instanceId)
  {
	if (mNewItems.Contains(instanceId))
    {
      mNewItems.Remove(instanceId);
      Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Bag_NewItem);
    }
  }

  public bool IsNewItem(string instanceId)
  {
	return mNewItems.Contains(instanceId);
  }

  public int NewItemCount()
  {
    return mNewItems.Count;
  }
  
  public List<ItemBase> GetContainerItems(S1.ContainerType container)
  {
    // A new list is built on every call; an unknown container gives an empty one.
    var result = new List<ItemBase>();

    if (mItemPosition.ContainsKey(container))
    {
      var items = mItemPosition[container];
      for (int i = 0; i < items.Count; ++i)
      {
        result.Add(mItemMaps[items[i]]);
      }
    }

    return result;
  }

  public List<string> GetContainerItemIds(S1.ContainerType container)
  {
    if (mItemPosition.ContainsKey(container))
    {
      // Returns the stored list itself, so changing it changes this index. An unknown container
      // gets a fresh empty list that is not stored.
      return mItemPosition[container];
    }

    return new List<string>();
  }

  public List<ItemBase> FilterItems(S1.ContainerType container, System.Func<ItemBase, bool> filter)
  {
    var result = new List<ItemBase>();
    var items = GetContainerItems(container);
    for (int i = 0; i < items.Count; ++i)
    {
      if (filter(items[i]))
      {
        result.Add(items[i]);
      }
    }

    return result;
  }

  public List<string> FilterItemIds(S1.ContainerType container, System.Func<ItemBase, bool> filter)
  {
    var result = new List<string>();
    var items = GetContainerItems(container);
    for (int i = 0; i < items.Count; ++i)
    {
      if (filter(items[i]))
      {
        result.Add(items[i].id);
      }
    }

    return result;
  }

  public void AddItem(ItemBase item)
	{
    // An id already present has its item replaced, and AddToItemPosition skips the id if the
    // container already lists it.
    if (mItemMaps.ContainsKey(item.id))
    {
      mItemMaps[item.id] = item;
    }
    else
    {
		  mItemMaps.Add(item.id,item);
    }
    AddToItemPosition(item.containerType,item.id);

    // An item placed in Body is handed to the equipment manager as an Equip.
    if (item.containerType == S1.ContainerType.Body)
    {
      GameClient.Instance.Equip.WearEquip(item as Equip);
    }
	}

  void AddToItemPosition(S1.ContainerType type,string id)
  {
    if (!mItemPosition.ContainsKey(type))
    {
      mItemPosition.Add(type, new List<string>());
    }
    if (!mItemPosition[type].Contains(id))
    {
      mItemPosition[type].Add(id);
    }
  }

  /// <summary>
  /// Ids not in the map are ignored. A positive number updates the count and, when the container
  /// differs, moves the id between position lists. A number of zero or less removes the item from
  /// both maps.
  /// </summary>
  public void ChangeItemInfo(S1.SCPlayerItemPosition pip)
  {
    //物品数量不为0de时候
    if (mItemMaps.ContainsKey(pip.id))
    {
      if (pip.number > 0)
      {
        var item = mItemMaps[pip.id];
        item.itemNum = pip.number;
        // A Body item is unloaded before its container type changes, and an item entering Body is
        // worn only after its id is listed under the new container.
        if (item.containerType != pip.type)
        {
          mItemPosition[item.containerType].Remove(item.id);

          if (item.containerType == S1.ContainerType.Body)
          {
            GameClient.Instance.Equip.UnloadEquip(pip.id);
          }

          item.containerType = pip.type;
          AddToItemPosition(item.containerType, item.id);

          if (pip.type == S1.ContainerType.Body)
          {
            GameClient.Instance.Equip.WearEquip(item as Equip);
          }
        }
       
      }
      else
      {
        var removed = mItemMaps[pip.id];
        mItemMaps.Remove(pip.id);
        // Removal uses the container type stored on the item, not the type from the message.
        mItemPosition[removed.containerType].Remove(pip.id);

        if (removed.containerType == S1.ContainerType.Body)
        {
          GameClient.Instance.Equip.UnloadEquip(pip.id);
        }
		GameClient.Instance.ItemMap.RemoveNewItemId(pip.id);

        // Runs even when the id was not in the new-item list.
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Bag_NewItem);
      }
    }
  }

  
}
