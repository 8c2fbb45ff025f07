using System;
using System.Linq;
using S1;
using Xunit;

public class CityTests
{
    /// <summary>
    /// Path prefixes of the blacksmith, gem and goblin shop panels.
    /// </summary>
    const string Smith = "UIBlacksmith/functions/rightPanel/", Gem = "UIGem/functions/rightPanel/", Shop = "UIGloblinShop/ShopView/";

    static PlayerItemMap Items => GameClient.Instance.ItemMap;
    static UserData User => GameClient.Instance.m_UserData;
    static float Attack => ((BattleActor)BattleActorMgr.Instance.ActorPlayer).Attributes.GetAttr(BattleAttribute.AttrType.Damage).val;

    /// <summary>A new role enters the game; with a setup, the server's role is changed and the game is
    /// entered again, as after a restart.</summary>
    static void Enter(string account, Action<GameServer.Role> setup = null)
    {
        Play.Enter(account, "H" + account);
        // Without a setup the role is entered only once.
        if (setup == null) return;
        setup(Play.Role(account));
        // The client only sees the changed role after entering again.
        Play.EnterAgain(account);
    }

    static void PurpleGear(GameServer.Role role)
    {
        // Two bag items, each with attributes 106 and 108 at 5.
        foreach (var (id, itemId) in new[] { ("P1", 30021), ("P2", 30022) })
        {
            var e = new SCPlayerEquip { id = id, itemId = itemId, level = 1, containerType = ContainerType.Bag };
            e.attrs.Add(new KIVIStruct { key = 106, value = 5 });
            e.attrs.Add(new KIVIStruct { key = 108, value = 5 });
            role.Equips.Add(e);
        }
    }

    [Fact]
    public void J15_BlacksmithRecastsCleansUpgradesAndResolves()
    {
        Enter("city15", role => { PurpleGear(role); role.Diamond = 100; });
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_tiejiangpu");

        Play.Click("UIBlacksmith/panel/btn_change");
        Play.Click(Smith + "commonLayout/option/btn_bag");
        Play.Click(Smith + "recastAttrLayout/btn_change");
        Play.Click("UIPopup2/buttons/btn_ok");
        Play.Wait(1);
        // The change removes attribute 106 from P1, the item picked from the bag.
        Assert.DoesNotContain(Items.GetItem<Equip>("P1").appendProps, a => a.id == 106);
        // 100 − 40 = 60 diamonds.
        Assert.Equal(60, User.n_HighMoney);

        Play.Click("UIBlacksmith/functions/btn_close");
        Play.Click("UIBlacksmith/panel/btn_recast");
        Play.Click(Smith + "commonLayout/option/btn_bag");
        Play.Click(Smith + "cleanAttrLayout/btn_recast");
        Play.Click("UIPopup2/buttons/btn_ok");
        Assert.True(Play.IsOpen(Smith + "cleanAttrLayout/ScrollView/Grid/attributeItem(Clone)/effect_ui_shuxingtisheng"));
        // 1000 − 400 = 600 gold for the recast.
        Assert.Equal(600, User.NormalMoney);
        Play.Click(Smith + "cleanAttrLayout/btn_advancedRecast");
        Play.Click("UIPopup2/buttons/btn_ok");
        Play.Wait(1);
        // The advanced recast is refused: 60 diamonds are too few.
        Assert.Contains("钻石不足", Play.Show("UITips(Clone)"));

        Play.Click("UIBlacksmith/functions/btn_close");
        Play.Click("UIBlacksmith/panel/btn_upgrade");
        Play.Click(Smith + "upgradeLayout/btn_upgrade");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Click("UIBlacksmithPopup/upgradePopup/btn_upgrade");
        Assert.True(Play.IsOpen(Smith + "upgradeLayout/item_1/effect_ui_zhuangbeishengji"));
        // The upgrade takes P1 from level 1 to 10.
        Assert.Equal(10, Items.GetItem<Equip>("P1").Level);
        Assert.Equal("当前等级10，可升级到20级", Play.Label(Smith + "upgradeLayout/actionBg/Label"));

        Play.Click("UIBlacksmith/functions/btn_close");
        Play.Click("UIBlacksmith/panel/btn_breakdown");
        Play.Click(Smith + "breakdownLayout/btn_autoAddInEquip");
        Play.Click(Smith + "breakdownLayout/btn_breakdown");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Null(Items.GetItemById("P1"));
        Assert.Null(Items.GetItemById("P2"));
        // Each broken-down item gives 4 of item 10103: 4 + 4.
        Assert.Equal(4 + 4, Items.GetCountByItemId(ContainerType.Bag, 10103));
    }

    [Fact]
    public void BlacksmithRecastWithTheEmptyWristSelectedDoesNothing()
    {
        Enter("city15w");
        var thrown = new System.Collections.Generic.List<Exception>();
        // Exceptions from the player loop are collected so a silent error still fails the test.
        UnityEngine.PlayerLoop.ExceptionThrown += thrown.Add;
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_tiejiangpu");
        Play.Click("UIBlacksmith/panel/btn_change");
        Play.Click(Smith + "commonLayout/roleEquip/RoleEquipComponent(Clone)/Wrist");
        Play.Click(Smith + "recastAttrLayout/btn_change");
        UnityEngine.PlayerLoop.ExceptionThrown -= thrown.Add;
        Assert.Empty(thrown);
        // With the wrist empty, no confirm popup opens.
        Assert.False(Play.IsOpen("UIPopup2"));
    }

    [Fact]
    public void J16_GemsPunchInlayRemoveAndCompose()
    {
        // Six of gem 20001 for the compose step.
        Enter("city16", role => role.Items.First(i => i.itemId == 20001).number = 6);
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_baoshigongfang");
        Play.Click("UIGem/panel/inlay");

        Play.Click(Gem + "inlayLayout/slots/item_2");
        // Holes open in order; the second is refused while the first is closed.
        Assert.Contains("请先打开前一个孔", Play.Show("UITips(Clone)"));
        Play.Click(Gem + "inlayLayout/slots/item_1");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal(1, GameClient.Instance.Equip.GetEquip(eEquipPosition.MainWeapon).punchNumber);
        Play.Click(Gem + "inlayLayout/slots/item_1");
        Play.Click("UISelectGemPanel/btn_inlayGem");
        Play.Wait(1);
        Assert.Equal("红宝石1级", Play.Label(Gem + "inlayLayout/slots/item_1/name"));
        // The inlaid gem adds 5 to the base 40.
        Assert.Equal(40 + 5, Attack);
        Play.Click(Gem + "inlayLayout/slots/item_1");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal("未镶嵌", Play.Label(Gem + "inlayLayout/slots/item_1/name"));
        Assert.Equal(40, Attack);

        Play.Click("UIGem/functions/btn_close");
        Play.Click("UIGem/panel/composite");
        Play.Click(Gem + "gemCompositeLayout/btn_composite");
        Play.Click("UINumberSlider/Container/up");
        Play.Click("UINumberSlider/Container/up");
        Play.Click("UINumberSlider/Container/btn_ok");
        Play.Wait(1);
        // All six gems composed into two of 20002, three gems each.
        Assert.Equal(0, Items.GetCountByItemId(ContainerType.Bag, 20001));
        Assert.Equal(2, Items.GetCountByItemId(ContainerType.Bag, 20002));
        // The new role's 1000 gold less the two gold costs in this test.
        Assert.Equal(1000 - 50 - 200, User.NormalMoney);
    }

    [Fact]
    public void J16_InlayWithNoGemInTheBagClosesThePanelWithoutAnError()
    {
        Enter("city16none");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_baoshigongfang");
        Play.Click("UIGem/panel/inlay");
        Play.Click(Gem + "inlayLayout/slots/item_1");
        // The first hole is opened first, so clicking it later opens the gem panel.
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // Every item id in [20000, 30000) is removed; gear such as 30021 lies outside that range.
        Play.Role("city16none").Items.RemoveAll(i => i.itemId >= 20000 && i.itemId < 30000);
        Play.EnterAgain("city16none");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_baoshigongfang");
        Play.Click("UIGem/panel/inlay");

        var thrown = new System.Collections.Generic.List<Exception>();
        UnityEngine.PlayerLoop.ExceptionThrown += thrown.Add;
        Play.Click(Gem + "inlayLayout/slots/item_1");
        Play.Click("UISelectGemPanel/btn_inlayGem");
        Play.Wait(1);
        UnityEngine.PlayerLoop.ExceptionThrown -= thrown.Add;
        Assert.Empty(thrown);
        Assert.False(Play.IsOpen("UISelectGemPanel"));
        Assert.Equal("未镶嵌", Play.Label(Gem + "inlayLayout/slots/item_1/name"));
    }

    [Fact]
    public void J17_GoblinMarketRefreshesAndSellsAndRefusesTooLittleGold()
    {
        Enter("city17");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_dijingshangren");

        Play.Click("UIGloblinShop/Btn_BuyInRightNow");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // The slot is read before buying, since a bought slot leaves blackMarket.
        var slot = GameClient.Instance.marketInfo.blackMarket[0];
        Play.Click(Shop + "Right/GoodsGrid/GoodsGride_1");
        Play.Click("UIGloblinShop/Btn_Buy");
        Play.Wait(1);
        Assert.DoesNotContain(GameClient.Instance.marketInfo.blackMarket, k => k.key == 0);
        // 100 − 10 for the refresh leaves 90, less the price of the bought slot.
        Assert.Equal(90 - Singleton<GlobinShop>.Instance.dic_BlackMarket[1].dic_diamonds[slot.value], User.n_HighMoney);

        Play.Click("UIGloblinShop/Btn_BuyIn");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal(6, GameClient.Instance.marketInfo.shopItems.Count);
        Play.Click(Shop + "Left/GoodsGrid/GoodsItem(Clone)");
        Play.Click("UIGloblinShop/Btn_Buy");
        // Too little gold: the shop keeps all six items.
        Assert.Contains("金币不足", Play.Show("UITips(Clone)"));
        Assert.Equal(6, GameClient.Instance.marketInfo.shopItems.Count);
    }

    [Fact]
    public void GoblinMarketCountdownsReadZeroADayAndAHalfHourAfterTheLastRefresh()
    {
        // The last refresh is put (86400 + 1800) × 1000 = 88,200,000 ms back, 24.5 h.
        Enter("city17t", role => role.Market.manuallyResetShopTime = role.Market.manuallyResetBlackMarketTime = GameServer.ServerState.Now - (24 * 3600 + 1800) * 1000L);
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_dijingshangren");
        // Past the full period the countdown reads zero.
        Assert.Equal("00:00:00", Play.Label(Shop + "Left/Time/TimeLabel"));
        Assert.Equal("00:00:00", Play.Label(Shop + "Right/Time/TimeLabel"));
    }

    [Fact]
    public void J18_MallSellsAFunctionOnceAndPropsForDiamond()
    {
        Enter("city18");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_shichang");
        Assert.False(Play.IsOpen("UIMall/ToggleGroup/Toggle1"));
        Assert.False(Play.IsOpen("UIMall/ToggleGroup/Toggle4"));

        Play.Click("UIMall/FunctionsView/Scroll View/UIGrid/FunctionItem(Clone)/Btn_Enter");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // Function 1 bought for all 100 diamonds.
        Assert.Equal(new[] { 1 }, GameClient.Instance.roleMallPool.mallPropList.items);
        Assert.Equal(0, User.n_HighMoney);

        Play.Click("UIMall/ToggleGroup/Toggle3");
        Play.Click("UIMall/PropsView/Scroll View/UIGrid/PropItem(Clone)/Btn_Enter");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Contains("钻石不足", Play.Show("UITips(Clone)"));
        // Without diamonds, the count of item 10001 stays at 5.
        Assert.Equal(5, Items.GetCountByItemId(ContainerType.Bag, 10001));
    }

    [Fact]
    public void J19_VipPagesTurnAndTheirBuyButtonIsNotOpen()
    {
        Enter("city19");
        Play.Click("UIMainBar/sp_head");
        Play.Click("UIUserinfo/Container/btn_vip");
        Assert.Equal("Vip1", Play.Label("UIVip/Title/Name"));
        Assert.Equal("0/100", Play.Label("UIVip/VipSlider/ValueLabel"));
        Play.Click("UIVip/ArrowGroup/ArrowRight");
        Assert.Equal("Vip2", Play.Label("UIVip/Title/Name"));
        Play.Click("UIVip/btn_buy");
        Assert.Contains("功能尚未开放", Play.Show("UITips(Clone)"));
    }

    [Fact]
    public void J20_GoldExchangeOnceThenAllUpToTheVipCount()
    {
        Enter("city20");
        Play.Click("UIMainBar/gold_bar/btn_add");
        Play.Click("UIExchangeGold/Container/btn_Exchange");
        Play.Wait(1);
        Assert.Equal(2000, User.NormalMoney);
        // One of five exchanges used.
        Assert.Equal("剩余次数4", Play.Label("UIExchangeGold/Container/ExchangeUI/lab_TodayExchangeNum"));

        Play.Click("UIExchangeGold/Container/btn_ExchangeAll");
        Play.Wait(1);
        // 2000 + 4 × 1000 for the four exchanges left.
        Assert.Equal(6000, User.NormalMoney);
        // The exchange costs rise in pairs: 10, 10, 20, 20, 30, leaving 10.
        Assert.Equal(100 - 10 - 10 - 20 - 20 - 30, User.n_HighMoney);
        Play.Click("UIExchangeGold/Container/btn_Exchange");
        Assert.Contains("今日兑换次数已用完", Play.Show("UITips(Clone)"));
    }

    [Fact]
    public void VipLevelOpensBlackMarketSlotsAndRaisesTheExchangeCount()
    {
        Enter("cityvip", role => { role.Vip.level = 2; role.Diamond = 1000; });
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_dijingshangren");
        Play.Click("UIGloblinShop/Btn_BuyInRightNow");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // At VIP level 2, slots 0–7 of the black market are filled.
        Assert.Equal(Enumerable.Range(0, 8), GameClient.Instance.marketInfo.blackMarket.Select(k => k.key));
        Assert.True(Play.IsOpen(Shop + "Right/GoodsGrid/GoodsGride_8/IsOpen"));
        Assert.Equal("VIP3", Play.Label(Shop + "Right/GoodsGrid/GoodsGride_9/IsClose/Label"));

        Play.Click("UIGloblinShop/Btn_Close");
        Play.Click("UIMainBar/gold_bar/btn_add");
        Play.Click("UIExchangeGold/Container/btn_ExchangeAll");
        Play.Wait(1);
        // VIP level 2 allows 15 exchanges, and Exchange all uses them all.
        Assert.Equal(15, GameClient.Instance.n_PlayerGoldExchangeNumber);
        Assert.Equal("剩余次数0", Play.Label("UIExchangeGold/Container/ExchangeUI/lab_TodayExchangeNum"));
    }
}
