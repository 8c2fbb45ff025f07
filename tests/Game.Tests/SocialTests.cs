using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SocialTests
{
    const string Mails = "UIEmail/Scroll View/EmailGrid/";
    const string Tasks = "UITask/ScrollView/TaskGrid/";
    const string Days = "UIActivity_SevenDay/panel/Scroll View/grid/SevenDayItem(Clone)";

    static int Gold => GameClient.Instance.m_UserData.NormalMoney;
    static string Tips => Play.Show("UITips(Clone)");

    [Fact]
    public void J24_OnTheServersNextDayTheArenaRewardComesByMailAndTheDailyCountsStartAgain()
    {
        Play.Enter("mail1");
        var role = Play.Role("mail1");
        Play.Click("UIMainBar/gold_bar/btn_add");
        Play.Click("UIExchangeGold/Container/btn_Exchange");
        Play.Click("UIExchangeGold/Container/btn_close");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_jingjichang");
        Play.Click("UIArena/btn_close");
        // Moving the role's day back one makes the present a new day for the server. The reset
        // must clear the arena buys, the gold exchange count and the daily task.
        role.ArenaBuys = 2;
        role.Day--;
        long time = GameClient.Instance.ServerTime;
        // 16 seconds is past one 15-second heartbeat interval, so the server has had a chance to
        // answer and ServerTime must have moved.
        Play.Wait(16);
        Assert.True(GameClient.Instance.ServerTime > time);
        Assert.Equal(0, role.ArenaBuys);
        Assert.Equal(0, GameClient.Instance.n_PlayerGoldExchangeNumber);
        // Index 3 is the exchange task shown as item4 in the task test.
        Assert.Equal(S1.TaskStatus.Unfinished, GameClient.Instance.roleTaskPool.taskList[3].status);

        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_youxiang");
        Assert.Equal("竞技场奖励", Play.Label(Mails + "EmailItem0/ExplainLabel"));
        Play.Click(Mails + "EmailItem0");
        Assert.Equal("你在竞技场的排名奖励：" + role.ArenaRanking, Play.Label("UIEmail/RewardView/ExplainLabel"));
        int reward = role.Mails.Single().gold;
        Play.Click("UIEmail/RewardView/Btn_Receive");
        // 2000 is the gold after the earlier exchange. Receiving adds the mail's own gold on top.
        Assert.Equal(2000 + reward, Gold);
        Play.Click("UIEmail/Btn_DeleteAll");
        Assert.Empty(GameClient.Instance.roleEmailPool.GetShowEmail());
    }

    [Fact]
    public void TheSystemMailSettingReachesARoleOnceAndIsTakenThenDeleted()
    {
        Play.Enter("sys1");
        var state = Player.Scenes.Server.State;
        state.SystemMail = new S1.SCPlayerMail { type = S1.MailType.GM, title = "开服礼包", content = "欢迎", gold = 500 };
        // Entering twice checks the mail reaches the role only once. It is cleared in finally so a
        // failed entry cannot leave it set for other accounts.
        try { Play.EnterAgain("sys1"); Play.EnterAgain("sys1"); } finally { state.SystemMail = null; }
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_youxiang");
        Assert.Equal("开服礼包", Play.Label(Mails + "EmailItem0/ExplainLabel"));
        Assert.Single(GameClient.Instance.roleEmailPool.GetShowEmail());
        Play.Click("UIEmail/Btn_ReceiveAll");
        // The starting 1000 plus the mail's 500.
        Assert.Equal(1500, Gold);
        Play.Click(Mails + "EmailItem0");
        Play.Click("UIEmail/NormalView/Btn_Delete");
        // Deleting in the client must also remove the mail from the server's role.
        Assert.Empty(Play.Role("sys1").Mails);
    }

    [Fact]
    public void ABetterBestArenaRankingArrivesByMail()
    {
        Play.Enter("prom1", "Prom1");
        Play.Enter("prom2", "Prom2");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_jingjichang");
        Play.Role("prom1").Attribute.attributes.Single(a => a.key == 104).value = 1;
        // The Prom1 card is found by name among the three, not assumed to be in a fixed place.
        Play.Click($"UIArena/Player_{Enumerable.Range(1, 3).First(i => Play.Label($"UIArena/Player_{i}/Labs/lab_name") == "Prom1")}/btn_Button");
        // Waits up to 60 seconds for the battle to end. A timeout fails here instead of at the
        // mail check.
        Assert.True(PlayerLoop.RunUntil(() => Play.IsOpen("UIBattleBar/battleResult/btn_next"), 60));
        Play.Click("UIBattleBar/battleResult/btn_next");
        Play.Wait(1);
        var mail = GameClient.Instance.roleEmailPool.EmailList.Values.Single();
        Assert.Equal("你在竞技场的历史最高排名升至" + Play.Role("prom2").ArenaMaxRanking, mail.content);
    }

    [Fact]
    public void J14_ADailyTaskDoneIsClaimed()
    {
        Play.Enter("task1");
        Play.Click("UIMainBar/buttons/btn_task/button");
        Play.Click("UITask/ToggleGroup/Toggle2");
        Play.Click(Tasks + "item4/Btn_Enter");
        Play.Click("UIExchangeGold/Container/btn_Exchange");
        Assert.Contains("(1/1)", Play.Label(Tasks + "item4/ExplainLabel"));
        Play.Click(Tasks + "item4/Btn_Enter");
        Assert.Equal(S1.TaskStatus.Closed, GameClient.Instance.roleTaskPool.taskList[3].status);
        Assert.True(Play.IsOpen(Tasks + "item4/IsReceivedTask"));
        // 100 diamonds, less 10 for the exchange, plus the task's reward of 5, gives 95.
        Assert.Equal(100 - 10 + 5, GameClient.Instance.m_UserData.n_HighMoney);
    }

    [Fact]
    public void J25_SignInAndSevenDayRewardAreClaimedFromActivities()
    {
        Play.Enter("sign1");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_signin");
        Play.Click("UIActivity/panel/Scroll View/grid/ActivityItem(Clone)");
        Play.Click("UISignin/bg/Grid/day1");
        Assert.Equal("已签到1天", Play.Label("UISignin/bg/lab_count"));
        Assert.Equal(2000, Gold);

        Play.Click("UISignin/btn_close");
        Play.Click("UIActivity/panel/Scroll View/grid/ActivityItem(Clone)[1]");
        Play.Click(Days + "[0]/btn_reward");
        Assert.True(Play.IsOpen(Days + "[0]/rewardFlag"));
        Assert.Equal(2500, Gold);
    }

    [Fact]
    public void SignInOnTheNextDayAndSevenDayStatesFollowTheDaysSinceRegistration()
    {
        Play.Enter("sign2");
        var role = Play.Role("sign2");
        long day = 24 * 3600 * 1000L;
        // Day 1 was signed a day ago, so day 2 is due. Registration two days ago makes today the
        // third seven-day entry.
        role.SignIn.day = 1;
        role.SignIn.receivedTime = GameServer.ServerState.Now - day;
        role.Data.registerTime = GameServer.ServerState.Now - 2 * day;
        // The seven-day keys start at 1, so this marks the first entry, index 0, as taken.
        role.Activity.receviedSevenDaysReward.Add(1);
        // The client must be entered again to load the edited server data.
        Reenter("sign2");
        Play.Click("UIActivity/panel/Scroll View/grid/ActivityItem(Clone)");
        Play.Click("UISignin/bg/Grid/day2");
        Assert.Equal(2, role.SignIn.day);

        Play.Click("UISignin/btn_close");
        Play.Click("UIActivity/panel/Scroll View/grid/ActivityItem(Clone)[1]");
        // Entry 0 is taken, entry 1 was missed and has expired, entry 2 is claimable today, and
        // entry 3 shows nothing yet.
        Assert.True(Play.IsOpen(Days + "[0]/rewardFlag"));
        Assert.True(Play.IsOpen(Days + "[1]/expireFlag"));
        Assert.True(Play.IsOpen(Days + "[2]/btn_reward"));
        Assert.False(Play.IsOpen(Days + "[3]/btn_reward") || Play.IsOpen(Days + "[3]/rewardFlag") || Play.IsOpen(Days + "[3]/expireFlag"));
    }

    [Fact]
    public void J26_GiftCodeKnownGivesItsRewardUnknownTheFailureTipEmptySendsNothing()
    {
        Play.Enter("gift1");
        Play.Click("UIMainBar/sp_setting");
        Redeem("GIFT2026");
        Assert.Contains("兑换成功", Tips);
        Assert.Equal(2000, Gold);
        Redeem("NOPE");
        Assert.Contains("兑换码无效", Tips);
        // A code counts once per role. Redeeming it again leaves the gold at 2000.
        Redeem("GIFT2026");
        Assert.Equal(2000, Gold);
        Redeem("");
        // With an empty code, the input panel must be closed afterwards.
        Assert.False(Play.IsOpen("UISystemSetting/InputPanel"));
    }

    static void Redeem(string code)
    {
        // The input panel is reopened on each call, and Wait(1) leaves time for the reply.
        Play.Click("UISystemSetting/panel/btn_inputCDKey");
        Play.Type("UISystemSetting/InputPanel/input", code);
        Play.Click("UISystemSetting/InputPanel/btn_redeem");
        Play.Wait(1);
    }

    [Fact]
    public void J27_VolumeSlidersSetTheAudioManager()
    {
        Play.Enter("set1");
        Play.Click("UIMainBar/sp_setting");
        Player.Screen.Set("UISystemSetting/panel/BGM/scrollBar", "0.3");
        Player.Screen.Set("UISystemSetting/panel/audio/scrollBar", "0.5");
        // The default of 1 differs from both slider values, so a key that was never written fails
        // the check.
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("BGSvolume", 1));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("SFXvolume", 1));
    }

    [Fact]
    public void J27_ReselectRoleGoesBackToTheRoleList()
    {
        Play.Enter("set2");
        Play.Click("UIMainBar/sp_setting");
        Play.Click("UISystemSetting/panel/btn_selectRole");
        Play.Wait(2);
        Assert.True(Play.IsOpen("UISelectRole/panel/grid/roleItem(Clone)/role"));
        Assert.False(Play.IsOpen("UIMainBar"));
    }

    [Fact]
    public void J30_TheGuideOpensAfterTheFirstWinAdvancesOnClicksAndRecordsItsStep()
    {
        Play.Enter("guide1");
        // Up to 120 seconds for the first win that opens the guide.
        PlayerLoop.RunUntil(() => Play.IsOpen("UIGuide"), 120);
        string first = Play.Label("UIGuide/Dialog/TxtBG/txt");
        Play.Click("UIGuide/Mask");
        Assert.NotEqual(first, Play.Label("UIGuide/Dialog/TxtBG/txt"));
        Play.Click("UIGuide/Mask");
        Play.Wait(0.1f);
        Assert.False(Play.IsOpen("UIGuide"));
        Assert.Equal(2, Play.Role("guide1").Guide);
        // Two clicks end the guide and record step 2. Time must run at normal speed again once it
        // closes.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void J28_J31_TheAnnouncementOpensAtEntryAndTheHeadOpensThePlayerInfo()
    {
        Play.Enter("info1");
        // The text shown must equal the server's announcement setting.
        Assert.Equal(Player.Scenes.Server.State.Announcement, Play.Label("UINotice/panel/text"));
        Play.Click("UINotice/panel/btn_ok");
        Assert.False(Play.IsOpen("UINotice"));

        Play.Click("UIMainBar/sp_head");
        Assert.Equal("info1", Play.Label("UIUserinfo/Container/infos/lab_name"));
        Assert.Equal("Lv.1", Play.Label("UIUserinfo/Container/infos/lab_level"));
        Assert.Equal("1服", Play.Label("UIUserinfo/Container/infos/lab_server"));
    }

    [Fact]
    public void J29_TheOfflineEarningsFollowTheTimeAwayUpToTheVipLimit()
    {
        Play.Enter("off1");
        Assert.False(Play.IsOpen("UIOfflinePanel"));
        var role = Play.Role("off1");
        // Two hours away: 24 fights at 100 gold each give 2400, and the role reaches level 3.
        role.LastSeen = GameServer.ServerState.Now - 2 * 3600 * 1000L;
        Play.EnterAgain("off1");
        Assert.Contains("02小时00分钟", Play.Label("UIOfflinePanel/panel/lab_info1"));
        string earned = Play.Label("UIOfflinePanel/panel/lab_info2");
        Assert.Contains("战斗[00E500]24[-]次", earned);
        Assert.Contains("普通装备：获得4，保留4，出售0", earned);
        Assert.Contains("获得宝石：01", earned);
        Assert.Equal(1000 + 2400, role.Gold);
        Assert.Equal(3, role.Exp.level);
        Assert.Equal(2 + 4 + 1, role.Equips.Count(e => e.containerType == S1.ContainerType.Bag));
        Play.Click("UIOfflinePanel/panel/btn_ok");
        Assert.False(Play.IsOpen("UIOfflinePanel"));

        // Ten hours away earn only 9600, or 96 fights, which is 8 hours at the rate above: the VIP
        // limit.
        role.LastSeen = GameServer.ServerState.Now - 10 * 3600 * 1000L;
        role.AutoBattle.sellItems.Add(new S1.KIVBStruct { key = 1, value = true });
        Play.EnterAgain("off1");
        Assert.Contains("普通装备：获得19，保留0，出售19", Play.Label("UIOfflinePanel/panel/lab_info2"));
        // With key 1 set to sell, all 19 ordinary equips are sold at 20 each, adding 380.
        Assert.Equal(1000 + 2400 + 9600 + 19 * 20, role.Gold);
    }

    [Fact]
    public void ARoleGivenExpPastTheLastLevelStaysThereAndEntersAgain()
    {
        Play.Enter("top1");
        var role = Play.Role("top1");
        role.Exp.level = role.Data.level = 10;
        // Level 10 with 9990 exp: two hours of earnings go past the last level. The level must
        // stay 10, and entering again must still work.
        role.Exp.exp = 9990;
        role.LastSeen = GameServer.ServerState.Now - 2 * 3600 * 1000L;
        Play.EnterAgain("top1");
        Assert.Equal(10, role.Exp.level);
        Assert.Equal(10, GameClient.Instance.m_UserData.CurLevel);
        Play.EnterAgain("top1");
        Assert.True(Play.IsOpen("UIMainBar/buttons/btn_role/button"));
    }

    [Fact]
    public void J32_HeartbeatEvery15SecondsAndEscapeQuitsThroughThePhone()
    {
        Play.Enter("beat1");
        int beats = Play.Role("beat1").Heartbeats;
        // 30.5 seconds covers two 15-second beats, with half a second to spare.
        Play.Wait(30.5f);
        Assert.Equal(beats + 2, Play.Role("beat1").Heartbeats);

        Input.SimulateKeyDown(KeyCode.Escape);
        Play.Wait(1);
        Assert.True(PlayerLoop.QuitRequested);
    }

    [Fact]
    public void J11_ChatSendsTextsToTheWorldChannelEachShownOnce()
    {
        Play.Enter("chat1");
        Play.Click("UIBattleBar/btn_chat");
        Play.Click("UIChat/chat_input_bar/btn_send");
        // An empty message is refused with a tip before anything is sent.
        Assert.Contains("输入内容不能为空", Tips);
        foreach (var text in new[] { "hello", "again" })
        {
            Play.Type("UIChat/chat_input_bar/inp_input", text);
            Play.Click("UIChat/chat_input_bar/btn_send");
        }
        // Each text must appear exactly once, in the order sent.
        var lines = Play.Show("UIChat/Panel/ChatScrollView/UIGrid").Split('\n').Where(l => l.Contains("chat_info_1")).ToArray();
        Assert.Equal(2, lines.Length);
        Assert.Contains("hello", lines[0]);
        Assert.Contains("again", lines[1]);
    }

    [Fact]
    public void J11_ChatWorksOnceMessagesAreSwitchedOnAfterAStartWithThemOffAndAfterOffAndOn()
    {
        Play.Start("chat2");
        var thrown = new System.Collections.Generic.List<Exception>();
        PlayerLoop.ExceptionThrown += thrown.Add;
        // Written after Start and before entering, so the chat opens from this stored setting.
        PlayerPrefs.SetInt(RegeditKeys.USER_SETTING_OPENMESSAGE, 1);
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);
        Play.Click("UISelectRole/panel/grid/roleItem(Clone)");
        Play.Type("UICreateRole/panel/inp_name", "chat2");
        Play.Click("UICreateRole/btn_enterGame");
        Play.Wait(2);
        Play.Click("UIBattleBar/btn_chat");
        foreach (var text in new[] { "hello", "again" })
        {
            // The second text is sent after switching off and then on again.
            if (text == "again") Player.Screen.Set("UIChat/Panel/tle_openMsg", "false");
            Player.Screen.Set("UIChat/Panel/tle_openMsg", "true");
            Play.Wait(1);
            Play.Type("UIChat/chat_input_bar/inp_input", text);
            Play.Click("UIChat/chat_input_bar/btn_send");
            Assert.Contains(text, Play.Show("UIChat/Panel/ChatScrollView/UIGrid"));
        }
        PlayerLoop.ExceptionThrown -= thrown.Add;
        Assert.Empty(thrown);
    }

    /// <summary>The program's start again, into the account's role, on to the activities.</summary>
    static void Reenter(string account)
    {
        Play.EnterAgain(account);
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_signin");
    }
}
