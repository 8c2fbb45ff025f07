/*
 * Singleton that loads four shop tables when constructed: recharge, normal shop, item shop and
 * card. Each row is wrapped in its own class and stored in a dictionary keyed by row id. Each Load
 * method builds a new dictionary, so calling one again replaces that catalog with a fresh read of
 * its table.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMall : Singleton<GameMall> {
    //充值
    public Dictionary<int, MallRecharge> dic_MallRecharge;
    //功能
    public Dictionary<int, MallFunction> dic_MallFunction;
    //道具
    public Dictionary<int, MallProp> dic_MallProp;
    //月卡
    public Dictionary<int, MallMonthCard> dic_MallMonthCard;

    public GameMall() {
        // The four loads fill separate dictionaries, so none depends on another having run.
        LoadMallRecharge();
        LoadMallFunction();
        LoadMallProp();
        LoadMallMonthCard();
    }

    public void LoadMallRecharge() {
        var list = TableManager.Singleton.GetTable<RechargeTD>(eTableNames.Recharge);
        dic_MallRecharge = new Dictionary<int, MallRecharge>();
        for (int i = 0; i < list.Count; i++) {
            MallRecharge charge = new MallRecharge(list[i]);
            // Dictionary.Add throws on a repeated id, so table ids must be unique; the same holds
            // in the other three loads.
            dic_MallRecharge.Add(charge.id, charge);
        }
    }

    public void LoadMallFunction() {
        var list = TableManager.Singleton.GetTable<NormalShopTD>(eTableNames.NormalShop);
        dic_MallFunction = new Dictionary<int, MallFunction>();
        for (int i = 0; i < list.Count; i++) {
            MallFunction function = new MallFunction(list[i]);
            dic_MallFunction.Add(function.id, function);
        }
    }

    public void LoadMallProp() {
        var list = TableManager.Singleton.GetTable<ItemShopTD>(eTableNames.ItemShop);
        dic_MallProp = new Dictionary<int, MallProp>();
        for (int i = 0; i < list.Count; i++) {
            MallProp prop = new MallProp(list[i]);
            dic_MallProp.Add(prop.id, prop);
        }
    }

    public void LoadMallMonthCard() {
        var list = TableManager.Singleton.GetTable<CardTD>(eTableNames.Card);
        dic_MallMonthCard = new Dictionary<int, MallMonthCard>();
        for (int i = 0; i < list.Count; i++) {
            MallMonthCard card = new MallMonthCard(list[i]);
            dic_MallMonthCard.Add(card.id, card);
        }
    }
}
