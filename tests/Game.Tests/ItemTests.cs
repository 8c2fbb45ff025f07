using System.Linq;
using S1;
using Xunit;

/// <summary>
/// Each test enters under its own account name, so roles and server-side edits stay apart between
/// tests.
/// </summary>
public class ItemTests
{
    const string Bag = "UIBag/ItemBagComponent(Clone)";
    const string Equips = "UIRole/RoleEquipComponent(Clone)";

    /// <summary>
    /// Both are read through GameClient.Instance on every access, so nothing fetched before a
    /// Play.Enter or EnterAgain is reused.
    /// </summary>
    static UserData User => GameClient.Instance.m_UserData;
    static PlayerItemMap Items => GameClient.Instance.ItemMap;

    [Fact]
    public void J12_RoleEnhancesOneAndAllUnequipsAndJumpsToTheBag()
    {
        Play.Enter("j12");
        Play.Click("UIMainBar/buttons/btn_role/button");
        // The label reads the current level, then the next one: 0/1 before any enhance, 1/2 after
        // one.
        Assert.Equal("强化 0/1", Play.Label("UIRole/rightPanel/roleEquip/upgradeInfo/lab_lvl"));
        Assert.Equal("战斗力 7740", Play.Label("UIRole/power/lab_power"));

        Play.Click("UIRole/btn_strengthen");
        Play.Wait(1);
        Assert.Equal("强化 1/2", Play.Label("UIRole/rightPanel/roleEquip/upgradeInfo/lab_lvl"));
        // One level from 0 costs 100 gold, as the 99/100 boundary in the cost test shows, which
        // leaves 900 here.
        Assert.Equal(900, User.NormalMoney);

        Play.Click("UIRole/btn_allStrengthen");
        Play.Wait(1);
        // Enhance-all must spend the 900 left down to exactly 0 and bring the total to 10, with
        // the wrist among the raised slots.
        Assert.Equal("[00E500]+1[-]", Play.Label(Equips + "/Wrist/name"));
        Assert.Equal(10, GameClient.Instance.Equip.GetAllInstensifyLevel());
        Assert.Equal(0, User.NormalMoney);
        // At 0 gold a single enhance must be refused with a tip, leaving the weapon at level 1.
        Play.Click("UIRole/btn_strengthen");
        Assert.Contains("金币不足", Play.Show("UITips(Clone)"));
        Assert.Equal(1, GameClient.Instance.Equip.GetEquipInstensify(eEquipPosition.MainWeapon));

        Play.Click("UIRole/option/btn_attribute");
        Assert.Contains("[生命][-] [9A1504]500", Play.Label("UIRole/RoleAttributeComponent(Clone)/roleAttribute/Scroll View/AttributeList/lab_3"));
        Play.Click("UIRole/option/btn_info");
        Play.Click("UIRole/btn_unloadEquip");
        Play.Wait(1);
        Assert.Null(GameClient.Instance.Equip.GetEquip(eEquipPosition.MainWeapon));
        // The 100 dropped from 7740 to 7640 matches the weapon's own power of 100, shown when it
        // is picked again below.
        Assert.Equal("战斗力 7640", Play.Label("UIRole/power/lab_power"));

        Play.Click("UIRole/btn_selectEquip");
        Assert.Equal("[73F400]精良法杖[-]", Play.Label("UIBag/ItemInfoComponent(Clone)/equipAttribute/lab_name"));
        Assert.Equal("战斗力 100", Play.Label("UIBag/ItemInfoComponent(Clone)/equipAttribute/equip/equipCC/Label"));
        // Show lists one node per line, so counting lines that end in item(Clone) counts the bag's
        // grid cells.
        Assert.Equal(2, Play.Show(Bag + "/Scroll View/Grid").Split('\n').Count(l => l.EndsWith("item(Clone)")));
    }

    [Fact]
    public void J12_AWeaponAtTheTopEnhanceLevelShowsItsSlotWithoutAnError()
    {
        Play.Enter("topweapon");
        // Key 1 is the MainWeapon slot, as the +10 checked on MainWeapon below shows. The role is
        // edited on the server, then entered again so the client loads level 10.
        Play.Role("topweapon").Body.intensify.Add(new KIVIStruct { key = 1, value = 10 });
        Play.EnterAgain("topweapon");
        var thrown = new System.Collections.Generic.List<System.Exception>();
        // Exceptions raised inside the player loop are collected here, so an error from the slot
        // clicks fails the test through Assert.Empty.
        UnityEngine.PlayerLoop.ExceptionThrown += thrown.Add;
        Play.Click("UIMainBar/buttons/btn_role/button");
        // Selecting another slot first makes the MainWeapon click a change of selection to the
        // top-level weapon.
        Play.Click(Equips + "/Wrist");
        Play.Click(Equips + "/MainWeapon");
        // Unsubscribed before asserting, so this static event stops feeding the list once the
        // clicks are done.
        UnityEngine.PlayerLoop.ExceptionThrown -= thrown.Add;

        Assert.Empty(thrown);
        // Even at the top level the label keeps the current/next form, 10/11.
        Assert.Equal("强化 10/11", Play.Label("UIRole/rightPanel/roleEquip/upgradeInfo/lab_lvl"));
        Assert.Equal("[00E500]+10[-]", Play.Label(Equips + "/MainWeapon/name"));
    }

    [Fact]
    public void J12_AGameIconWithTipsDataOpensTheItemTips()
    {
        Play.Enter("tips");
        Play.Click("UIMainBar/buttons/btn_role/button");
        var icon = Player.Screen.Find("UIRole/ItemInfoComponent(Clone)/equipAttribute/GameIcon").GetComponent<GameIcon>();
        // The count 5 passed here is what the tips show as the count. The bag count of the same
        // item also reads 5.
        icon.SetClickTips(Singleton<ItemMgr>.Instance.GetBaseData(10001), 0, 5);
        Play.Click("UIRole/ItemInfoComponent(Clone)/equipAttribute/GameIcon");

        Assert.Equal("数量 5", Play.Label("UIItemTips/panel/itemLayout/lab_count"));
        Assert.Equal("背包数量 5", Play.Label("UIItemTips/panel/itemLayout/lab_bagCount"));
    }

    [Fact]
    public void J13_BagUsesWearsSellsStoresTidiesBatchSellsAndExpands()
    {
        Play.Enter("j13");
        Play.Click("UIMainBar/buttons/btn_backpack/button");
        // Used cells over capacity. Expanding later must raise the capacity from 50 to 100.
        Assert.Equal("6/50", Play.Label(Bag + "/lab_bagSize"));
        Play.Click("UIBag/btn_use");
        Play.Wait(1);
        Assert.Equal(30011, GameClient.Instance.Equip.GetEquip(eEquipPosition.MainWeapon).itemId);

        Play.Click(Bag + "/bagOptions/btn_item");
        Assert.Equal("使用", Play.Label("UIBag/btn_use/Label"));
        Play.Click("UIBag/btn_use");
        Play.Wait(1);
        Assert.Equal(4, Items.GetCountByItemId(ContainerType.Bag, 10001));
        Assert.Equal(2, Items.GetCountByItemId(ContainerType.Bag, 10104));
        Play.Click("UIBag/btn_sell");
        Assert.Equal("出售可获得10金币，确定出售吗？", Play.Label("UIPopup/Text"));
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // The confirmed sale adds exactly the 10 gold the popup quoted.
        Assert.Equal(1010, User.NormalMoney);

        Play.Click("UIBag/btn_save");
        // The slider picks how many of the stack move. At 0.67, two of 10001 must reach the store.
        Player.Screen.Set("UINumberSlider/Container/slider", "0.67");
        Play.Click("UINumberSlider/Container/btn_ok");
        Play.Wait(1);
        Assert.Equal(2, Items.GetCountByItemId(ContainerType.Store, 10001));
        Play.Click("UIBag/option/btn_store");
        Assert.Equal("取回背包", Play.Label("UIBag/btn_save/Label"));
        Play.Click("UIBag/btn_save");
        Player.Screen.Set("UINumberSlider/Container/slider", "0.5");
        Play.Click("UINumberSlider/Container/btn_ok");
        Play.Wait(1);
        Play.Click("UIBag/option/btn_bag");
        // Retrieving makes a second 10001 stack in the bag instead of joining the first. Tidy must
        // merge them into one stack of 2.
        Assert.Equal(2, Items.FilterItems(ContainerType.Bag, i => i.itemId == 10001).Count);
        Play.Click("UIBag/btn_tidy");
        Play.Wait(1);
        Assert.Equal(2, Items.FilterItems(ContainerType.Bag, i => i.itemId == 10001).Single().itemNum);

        Play.Click(Bag + "/bagOptions/btn_all");
        Play.Click("UIBag/btn_batchSell");
        Assert.Equal("40", Play.Label("UIBatchSell/panel/item_0/price"));
        Play.Click("UIBatchSell/panel/item_0/btn_sell");
        Play.Wait(1);
        // The batch sale adds the 40 shown for the row, 1010 to 1050, and the sold row's button
        // must go away.
        Assert.Equal(1050, User.NormalMoney);
        Assert.False(Play.IsOpen("UIBatchSell/panel/item_0/btn_sell"));
        Play.Click("UIBatchSell/panel/btn_back");

        Play.Click(Bag + "/btn_increase");
        Assert.Equal("花费50钻石扩充背包？", Play.Label("UIPopup/Text"));
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal("5/100", Play.Label(Bag + "/lab_bagSize"));
        // The expansion cost 50 diamonds, leaving 50.
        Assert.Equal(50, User.n_HighMoney);
        Play.Click(Bag + "/btn_increase");
        Assert.Contains("钻石不足", Play.Show("UITips(Clone)"));
        // When diamonds are short, the refusal comes as a tip before any confirmation popup opens.
        Assert.False(Play.IsOpen("UIPopup"));
    }

    [Fact]
    public void ItemPositionMovesAnItemBetweenContainersWearsAndRemovesIt()
    {
        Play.Enter("pos");
        var map = Items;

        // A position message moves the whole item record to the new container; the count by item
        // id follows it.
        map.ChangeItemInfo(new SCPlayerItemPosition { id = "I10001", type = ContainerType.Store, number = 2 });
        Assert.Equal(ContainerType.Store, map.GetItemById("I10001").containerType);
        Assert.Equal(2, map.GetCountByItemId(ContainerType.Store, 10001));
        Assert.Equal(0, map.GetCountByItemId(ContainerType.Bag, 10001));

        map.ChangeItemInfo(new SCPlayerItemPosition { id = "E3", type = ContainerType.Body, number = 1 });
        // E1 moves to the bag after E3 is worn. The MainWeapon slot must still hold E3 afterwards.
        map.ChangeItemInfo(new SCPlayerItemPosition { id = "E1", type = ContainerType.Bag, number = 1 });
        Assert.Equal("E3", GameClient.Instance.Equip.GetEquip(eEquipPosition.MainWeapon).id);
        Assert.Contains("E1", map.GetContainerItemIds(ContainerType.Bag));

        // A count of 0 removes the item from the map and empties its slot, even though the type is
        // Body.
        map.ChangeItemInfo(new SCPlayerItemPosition { id = "E3", type = ContainerType.Body, number = 0 });
        Assert.Null(map.GetItemById("E3"));
        Assert.Null(GameClient.Instance.Equip.GetEquip(eEquipPosition.MainWeapon));
    }

    [Fact]
    public void IntensifyIsSentOnlyWhenTheGoldCoversTheLevelsCostAndAllOnlyBelowTheRoleLevel()
    {
        Play.Enter("cost");
        var equip = GameClient.Instance.Equip;

        // 99 is one short of the 100 a level from 0 costs. Nothing may be sent, and the ring stays
        // at 0.
        User.NormalMoney = 99;
        equip.InstensifyPosition(eEquipPosition.Ring);
        Play.Wait(1);
        Assert.Contains("金币不足", Play.Show("UITips(Clone)"));
        Assert.Equal(0, equip.GetEquipInstensify(eEquipPosition.Ring));

        User.NormalMoney = 100;
        equip.InstensifyPosition(eEquipPosition.Ring);
        Play.Wait(1);
        Assert.Equal(1, equip.GetEquipInstensify(eEquipPosition.Ring));

        equip.InstensifyAllPosition();
        Play.Wait(1);
        Assert.Equal(10, equip.GetAllInstensifyLevel());
        // Once every slot reaches the role level, enhance-all is refused with a tip instead of
        // being sent.
        equip.InstensifyAllPosition();
        Assert.Contains("强化等级已达角色等级", Play.Show("UITips(Clone)"));
    }

    [Fact]
    public void J12_EnhanceAllTakesTheWeaponAloneBelowTheRoleLevel()
    {
        Play.Enter("allweapon");
        // Range(2, 9) sets keys 2 to 10 at level 1. Only the weapon, key 1 at level 0, is below
        // the role level, so enhance-all must raise it alone.
        Play.Role("allweapon").Body.intensify.AddRange(Enumerable.Range(2, 9).Select(p => new KIVIStruct { key = p, value = 1 }));
        Play.EnterAgain("allweapon");
        Play.Click("UIMainBar/buttons/btn_role/button");
        Play.Click("UIRole/btn_allStrengthen");
        Play.Wait(1);
        Assert.Equal(1, GameClient.Instance.Equip.GetEquipInstensify(eEquipPosition.MainWeapon));
    }

    [Fact]
    public void J25_AGemRewardsTipsShowItsNameCountAndBagCount()
    {
        Play.Enter("gemtips");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_signin");
        Play.Click("UIActivity/panel/Scroll View/grid/ActivityItem(Clone)");
        Play.Click("UISignin/bg/Grid/day1");
        // With day 1 signed, clicking day 6 must open that day's reward tips.
        Play.Click("UISignin/bg/Grid/day6");

        Assert.Contains(Singleton<ItemMgr>.Instance.GetBaseData(20001).ItemName, Play.Label("UIItemTips/panel/title/lab_name"));
        Assert.Equal("数量 1", Play.Label("UIItemTips/panel/itemLayout/lab_count"));
        Assert.Equal("背包数量 3", Play.Label("UIItemTips/panel/itemLayout/lab_bagCount"));
        // A click anywhere on the tips closes them.
        Play.Click("UIItemTips");
        Assert.False(Play.IsOpen("UIItemTips"));
    }
}
