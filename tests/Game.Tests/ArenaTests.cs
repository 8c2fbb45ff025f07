using System.Linq;
using Xunit;

public class ArenaTests
{
    static GameServer.Role Role(string name) => Player.Scenes.Server.State.Accounts.Values.SelectMany(a => a.Roles).Single(r => r.Data.name == name);

    static void Home(string button)
    {
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Wait(1);
        Play.Click("UIHomeCity/" + button);
        Play.Wait(1);
    }

    /// <summary>UIArenaInfo's rows, newest first (each row is named after its notice's id).</summary>
    static string[] Notices() => Play.Show("UIArenaInfo/Scroll View/Grid").Split('\n').Where(l => l.Contains("/lab_Text")).Select(l => l.Split('"')[1]).ToArray();

    /// <summary>The marker each row of UIArenaInfo shows, "win" or "fail", newest first.</summary>
    static string[] Markers() => Play.Show("UIArenaInfo/Scroll View/Grid").Split('\n').Where(l => l.EndsWith("/win") || l.EndsWith("/fail")).Select(l => l.Substring(l.LastIndexOf('/') + 1)).ToArray();

    static string[] Cards() => Enumerable.Range(1, 3).Select(i => Play.Label($"UIArena/Player_{i}/Labs/lab_name")).ToArray();

    /// <summary>A fight against the copy of a role, whose HP is set on the server first.</summary>
    static void Fight(int card, string foe, int foeHp)
    {
        Role(foe).Attribute.attributes.Single(a => a.key == 104).value = foeHp;
        Play.Click($"UIArena/Player_{card}/btn_Button");
        Back();
    }

    /// <summary>The fight runs to its result; its button leads back.</summary>
    static void Back()
    {
        Assert.True(UnityEngine.PlayerLoop.RunUntil(() => Play.IsOpen("UIBattleBar/battleResult/btn_next"), 60));
        Play.Click("UIBattleBar/battleResult/btn_next");
        Play.Wait(1);
    }

    [Fact]
    public void J21_ArenaChangesOpponentsBuysATryFightsACopyShowsTheRiseAndSetsItsSkills()
    {
        foreach (var foe in new[] { "A1a", "A1b", "A1c" }) Play.Enter(foe, foe);
        Play.Enter("a1", "A1");
        Home("btn_jingjichang");
        long rank = Role("A1").ArenaRanking, foeRank = Role("A1c").ArenaRanking;

        Assert.Equal(new[] { "A1a", "A1b", "A1c" }, Cards());
        Assert.Equal("排名 " + rank, Play.Label("UIArena/Self/Labs/lab_rank"));
        Play.Click("UIArena/btn_change");
        Play.Wait(1);
        Assert.Equal(3, Cards().Distinct().Count(n => n != "A1"));
        Play.Click("UIArena/Self/Bar/btn_Buy");
        Assert.Equal("VIP0每日可购买2次", Play.Label("UIArena/BuyPopup/content_0"));
        Assert.Equal("10", Play.Label("UIArena/BuyPopup/buttons/btn_ok/Count"));
        Play.Click("UIArena/BuyPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal("剩余挑战次数 6", Play.Label("UIArena/Self/Bar/lab_todayNumber"));

        Play.Click("UIArena/btn_close");
        Home("btn_jingjichang");
        Fight(3, "A1c", 1);

        Assert.Equal(rank + " " + foeRank, Play.Label("UIArenaRewardPopup/oldRank") + " " + Play.Label("UIArenaRewardPopup/newRank"));
        Assert.Equal(90 + int.Parse(Play.Label("UIArenaRewardPopup/lab_rewardCount")), Role("A1").Diamond);
        Play.Click("UIArenaRewardPopup/btn_ok");
        Assert.Equal("剩余挑战次数 5", Play.Label("UIArena/Self/Bar/lab_todayNumber"));
        Role("A1").ArenaBattles = 6;
        Play.Click("UIArena/Player_1/btn_Button");
        Play.Wait(1);
        Assert.Contains("没有剩余挑战次数", Play.Show("UITips(Clone)"));
        Assert.True(Play.IsOpen("UIArena"));

        Play.Click("UIArena/btn_skill");
        Play.Click("UILearnOrChangeSkill/skillList/options/option4");
        Play.Click("UILearnOrChangeSkill/skillList/btn_learnSkill");
        Play.Wait(1);
        Play.Click("UILearnOrChangeSkill/skillList/btn_learnSkill");
        Play.Click("UILearnOrChangeSkill/skill_bar/btn_SaveSkill");
        Play.Wait(1);
        Assert.False(Play.IsOpen("UILearnOrChangeSkill"));
        Assert.Equal(105, GameClient.Instance.arr_arenaSkills[4]);
        Assert.Contains(Role("A1").ArenaSkills, p => p.key == 5 && p.value == 105);
    }

    /// <summary>A lost challenge leaves the rankings, a won one swaps them; both sides read it in UIArenaInfo.</summary>
    [Fact]
    public void ArenaResultNoticesTellBothSides()
    {
        foreach (var foe in new[] { "N1a", "N1b", "N1c" }) Play.Enter(foe, foe);
        Play.Enter("n1", "N1");
        Home("btn_jingjichang");
        long rank = Role("N1").ArenaRanking, foeRank = Role("N1b").ArenaRanking;
        Fight(3, "N1c", 100000);
        Fight(2, "N1b", 1);
        Play.Click("UIArenaRewardPopup/btn_ok");
        Play.Click("UIArena/btn_battleInfo");
        Assert.Equal(new[] { "你挑战N1b胜利，排名升至" + foeRank, "你挑战N1c失败，排名不变" }, Notices().Select(n => n.Substring(n.IndexOf('你'))));
        Assert.Equal(new[] { "win", "fail" }, Markers());

        Play.EnterAgain("N1b");
        Home("btn_jingjichang");
        Play.Click("UIArena/btn_battleInfo");
        Assert.EndsWith("N1挑战你胜利，排名降至" + rank, Notices().Single());
        Assert.Equal("fail", Markers().Single());
        Play.EnterAgain("N1c");
        Home("btn_jingjichang");
        Play.Click("UIArena/btn_battleInfo");
        Assert.EndsWith("N1挑战你失败，排名不变", Notices().Single());
        Assert.Equal("win", Markers().Single());
    }

    /// <summary>On a server with one role robots fill the three cards; a win over one, ranked lower, moves no rank and tells of none.</summary>
    [Fact]
    public void J21_RobotsFillTheArenaOfAFewRolesServerAndAreFoughtAsCopies()
    {
        Player.Scenes.Server?.State.Accounts.Clear();
        Play.Enter("solo1", "Solo1");
        Home("btn_jingjichang");
        var robots = Player.Scenes.Server.State.ArenaRobots();
        Assert.Equal(robots.Select(x => x.Data.name), Cards());

        robots[0].Attribute.attributes.Single(a => a.key == 104).value = 1;
        Play.Click("UIArena/Player_1/btn_Button");
        Back();
        Assert.Equal(1, Role("Solo1").ArenaRanking);
        Play.Click("UIArena/btn_battleInfo");
        Assert.Empty(Notices());
    }

    [Fact]
    public void J22_RankingsShowEveryRoleOnFourTabsWithTheOwnRowMarked()
    {
        Play.Enter("r1a", "R1a");
        Play.Enter("r1", "R1");
        Role("R1").Stages.Add(new S1.SCPlayerStageData { id = 1, star = 3, useTime = 30 });
        Play.EnterAgain("r1");
        Home("btn_paihangbang");
        int roles = Player.Scenes.Server.State.Accounts.Values.Sum(a => a.Roles.Count);

        foreach (var tab in new[] { "btn_power", "btn_passStage", "btn_level", "btn_arena" })
        {
            Play.Click("UIRank/option/" + tab);
            Play.Wait(1);
            var rows = Play.Show("UIRank/rankContainer/Scroll View/Grid").Split('\n');
            Assert.Single(rows, l => l.EndsWith("/self"));
            if (tab != "btn_passStage") Assert.Equal(roles, rows.Count(l => l.EndsWith("item(Clone)")));
            else Assert.Contains(rows, l => l.Contains("/value2  [label \"[392109]00:30[-]\"]"));
        }
        Assert.Equal("我的排名 " + Role("R1").ArenaRanking, Play.Label("UIRank/rankContainer/lab_myRank"));
        Assert.Equal("战斗力", Play.Label("UIRank/rankContainer/lab_title_2"));
    }

    [Fact]
    public void J23_ExpeditionFightsTitanAndLegionClaimsTheirRewardsAndResetsTheLegion()
    {
        Play.Enter("e1", "E1");
        var role = Role("E1");
        Home("btn_mijing");
        Play.Click("UIExpedition/SelectView/UIGrid/item1");
        Play.Click("UIExpedition/TitanView/Btn_ChallengeEnter");
        Back();
        Assert.Equal("[FF0000]已挑战[-]", Play.Label("UIExpedition/TitanView/State/Label"));
        Play.Click("UIExpedition/TitanView/RewardGrid/TitanRewardItem(Clone)/Btn_GetReward");
        Play.Wait(1);
        Assert.True(role.Titan.normalReward);
        Assert.Equal(3 + 1, role.Items.Where(i => i.itemId == 20001).Sum(i => i.number));

        Play.Click("UIExpedition/TitanView/Btn_BackToSelect");
        Play.Click("UIExpedition/SelectView/UIGrid/item0");
        Play.Click("UIExpedition/CorpsView/Btn_ChallengeEnter");
        Back();
        Assert.Equal("军团第2波", Play.Label("UIExpedition/CorpsView/ViewShow/NowBattleLabel"));
        Play.Click("UIExpedition/CorpsView/Btn_ResetCorps");
        Assert.Contains("奖励", Play.Show("UITips(Clone)"));
        Play.Click("UIExpedition/CorpsView/CorpsGrid/CorpsRewardTableItem1");
        Play.Wait(1);
        Assert.Equal(new[] { 1 }, GameClient.Instance.roleCorpsInfo.received);
        Assert.Equal(1000 + 100, role.Gold);
        Play.Click("UIExpedition/CorpsView/Btn_ResetCorps");
        Play.Wait(1);

        Assert.Empty(GameClient.Instance.roleCorpsInfo.pass);
        Assert.Equal("军团第1波", Play.Label("UIExpedition/CorpsView/ViewShow/NowBattleLabel"));
    }

    /// <summary>TitanView offers each tier from the tier's VIP level, and the best tier is the highest whose
    /// VIP level the player's reaches: claiming a lower one asks first.</summary>
    [Fact]
    public void TitanRewardTiersFollowTheVipLevel()
    {
        Play.Enter("t1", "T1");
        var role = Role("T1");
        role.Titan.win = true;
        role.Vip.level = 3;
        Play.EnterAgain("t1");
        Home("btn_mijing");
        Play.Click("UIExpedition/SelectView/UIGrid/item1");
        string rows = Play.Show("UIExpedition/TitanView/RewardGrid");
        Assert.DoesNotContain("UnCanGet", rows);

        Play.Click("UIExpedition/TitanView/RewardGrid/TitanRewardItem(Clone)[1]/Btn_GetReward");
        Assert.Equal("2倍奖励（最高6倍）", Play.Label("UIExpedition/TitanView/Submenu/Text"));
        Play.Click("UIExpedition/TitanView/Submenu/buttons/btn_ok");
        Play.Wait(1);

        Assert.Equal(1, role.Titan.vipReward);
        Assert.Equal(100 - 20, role.Diamond);
        Assert.Equal(3 + 2, role.Items.Where(i => i.itemId == 20001).Sum(i => i.number));
    }
}
