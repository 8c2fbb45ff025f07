/*
 * Singleton that loads the shop and black market tables into dictionaries keyed by row id when it
 * is first constructed. Each Load call replaces the dictionary set by the field initializer, so a
 * reload discards earlier entries.
 */
using System.Collections.Generic;
using UnityEngine;

//商品Data
public class GlobinShop : Singleton<GlobinShop> {
    public Dictionary<int, ShopData> dic_Shop = new Dictionary<int, ShopData>();
    public Dictionary<int, BlackMarketData> dic_BlackMarket = new Dictionary<int, BlackMarketData>();

    public GlobinShop() {
        LoadShopData();
        LoadBlackMarketData();
    }

    public void LoadShopData() {
        var list = TableManager.Singleton.GetTable<ShopTD>(eTableNames.Shop);
        dic_Shop = new Dictionary<int, ShopData>();
        for (int i = 0; i < list.Count; i++) {
            ShopData data = new ShopData(list[i]);
            dic_Shop.Add(data.id, data);
        }
    }

    public void LoadBlackMarketData() {
        var list = TableManager.Singleton.GetTable<BlackMarketTD>(eTableNames.BlackMarket);
        dic_BlackMarket = new Dictionary<int, BlackMarketData>();
        for (int i = 0; i < list.Count; i++) {
            // A malformed black market row throws inside BlackMarketData and stops the whole load.
            BlackMarketData data = new BlackMarketData(list[i]);
            dic_BlackMarket.Add(data.id, data);
        }
    }
}
