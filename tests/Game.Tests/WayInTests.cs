using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

public class WayInTests
{
    const string Card = "UISelectRole/panel/grid/roleItem(Clone)";

    [Fact]
    public void J1_StartChecksTheVersionLoadsTablesAndOpensLogin()
    {
        Play.Start("j1");

        // The Stage table must already be loaded when login opens.
        Assert.Equal(0, TableManager.Singleton.Count);
        Assert.NotEmpty(TableManager.Singleton.GetTable<StageTD>(eTableNames.Stage));
        Assert.Equal(GameStateNames.STATE_GAME_LOGIN, GameCenter.StateController.GetCurrentState());
        Assert.False(Play.IsOpen("LoadingWindow"));
    }

    [Fact]
    public void J1_ResourceUpdateDownloadsExtractsAndListsTheFilesThenOpensLogin()
    {
        Play.Start("j1u");
        // The first start has no resource folder on the server, so no list is written.
        Assert.False(File.Exists(UnityEngine.Application.persistentDataPath + "/resourceDesc.txt"));
        string folder = Directory.CreateTempSubdirectory("res").FullName;
        using (var zip = ZipFile.Open(folder + "/pack.zip", ZipArchiveMode.Create))
        using (var entry = new StreamWriter(zip.CreateEntry("hero.assetbundle").Open())) entry.Write("hero");
        // One zip and one plain file. The zip's entry is extracted, and the plain file is copied
        // as it is.
        File.WriteAllText(folder + "/notes.txt", "notes");
        var server = Player.Scenes.Server.State;
        server.ResourceFolder = folder;
        // Cleared in finally so later starts find no resource folder.
        try { Play.Start("j1u"); } finally { server.ResourceFolder = null; }

        string data = UnityEngine.Application.persistentDataPath;
        Assert.Equal("hero", File.ReadAllText(data + "/hero.assetbundle"));
        Assert.Equal("notes", File.ReadAllText(data + "/notes.txt"));
        // The list names the downloaded files, not the zip's entries, with each name before the
        // first colon.
        Assert.Equal(new[] { "notes.txt", "pack.zip" }, File.ReadAllLines(data + "/resourceDesc.txt").Select(l => l.Split(':')[0]).OrderBy(n => n));
        Assert.Equal(GameStateNames.STATE_GAME_LOGIN, GameCenter.StateController.GetCurrentState());
    }

    [Fact]
    public void J2_J3_SignInShowsTheLastServerAndAnotherCanBeChosen()
    {
        Play.Start("j2");
        Assert.NotEmpty(GameClient.Instance.m_accoutSession.token);
        Assert.Equal("S1", Play.Label("UILogin/select/lab_serverInfo"));

        Play.Click("UILogin/select/btn_changeServer");
        Play.Click("UISelectServer/panel/rightList/Scroll View/Grid/Item1");

        Assert.Equal("S2", Play.Label("UILogin/select/lab_serverInfo"));
    }

    [Fact]
    public void J3_J4_ARoleIsListedOnlyOnTheServerItWasCreatedOn()
    {
        Play.Enter("j3", "Hero3");
        Play.Start("j3");
        Play.Click("UILogin/select/btn_changeServer");
        Play.Click("UISelectServer/panel/rightList/Scroll View/Grid/Item1");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);
        // On S2 only one card shows: the empty one for creating a role. A server with one role
        // shows two, as in the deletion test.
        Assert.Equal(1, Play.Show("UISelectRole/panel/grid").Split('\n').Count(l => l.EndsWith("roleItem(Clone)")));

        Play.Click("UISelectRole/btn_back");
        Play.Click("UILogin/select/btn_changeServer");
        Play.Click("UISelectServer/panel/rightList/Scroll View/Grid/Item0");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);
        Assert.Equal("Hero3", Play.Label(Card + "/role/lab_name"));
    }

    [Fact]
    public void J4_RoleCardShowsTheTimeSpentInTheGame()
    {
        Play.Enter("j4t", "Hero4t");
        Play.Click("UIMainBar/sp_setting");
        Play.Click("UISystemSetting/panel/btn_selectRole");
        Play.Wait(2);

        // Entering plus the 2-second wait gives 2 to 9 seconds of play time.
        Assert.Matches("^" + GameCenter.LocalizeManager.Get("rolePlayTime") + "00:00:0[2-9]$", Play.Label(Card + "/role/lab_time"));
    }

    [Fact]
    public void J4_AfterANewStartThePlayTimeCountsToTheRolesLastRequest()
    {
        Play.Enter("j4r", "Hero4r");
        Play.Wait(20);
        Play.Start("j4r");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);

        // Of the 20 seconds waited, only the time up to the role's last request counts, hence 15
        // to 22 seconds.
        Assert.Matches("00:00:(1[5-9]|2[0-2])$", Play.Label(Card + "/role/lab_time"));
    }

    [Fact]
    public void J4_ARoleWhoseDeletionTimeHasPassedIsNotListed()
    {
        Play.Enter("j4d", "Hero4d");
        // One millisecond past the deletion time is enough to drop the role from the list.
        Play.Role("j4d").Data.delTime = GameServer.ServerState.Now - 1;
        Play.Start("j4d");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);

        Assert.Empty(GameClient.Instance.PlayerRoleArray.datas);
    }

    [Fact]
    public void J5_J6_CreateRoleRefusesEmptyAndFilteredNamesThenEntersTheGame()
    {
        Play.Start("j5");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);
        Play.Click(Card);
        Play.Type("UICreateRole/panel/inp_name", "");
        Play.Click("UICreateRole/btn_enterGame");
        Assert.Contains("请输入角色名字", Play.Show("UITips(Clone)"));
        Play.Type("UICreateRole/panel/inp_name", "badword");
        Play.Click("UICreateRole/btn_enterGame");
        Play.Wait(1);
        Assert.Contains(GameCenter.LocalizeManager.Get("filterWordsTips"), Play.Show("UITips(Clone)"));
        // Both refusals must leave the client without user data.
        Assert.Null(GameClient.Instance.m_UserData);

        Play.Type("UICreateRole/panel/inp_name", "Hero5");
        Play.Click("UICreateRole/btn_enterGame");
        Play.Wait(2);

        Assert.Equal("Hero5", GameClient.Instance.m_UserData.s_Name);
        Assert.True(Play.IsOpen("UIMainBar"));
        Assert.Equal("S_One", UnityEngine.Application.loadedLevelName);
        Assert.NotNull(BattleSystem.Instance);
    }

    [Fact]
    public void J4_J6_RoleListDeletesAndRestoresARoleAndEntersWithIt()
    {
        Play.Enter("j4", "Hero4");
        Play.Start("j4");
        Play.Click("UILogin/select/btn_enterGame");
        Play.Wait(1);
        Assert.Equal(2, Play.Show("UISelectRole/panel/grid").Split('\n').Count(l => l.EndsWith("roleItem(Clone)")));

        Play.Click(Card + "/btn_delete");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        // The first delete only marks the role, setting delTime. Deleting the marked card again
        // restores it to 0.
        Assert.True(GameClient.Instance.PlayerRoleArray.datas.Single().delTime > 0);
        Assert.True(Play.IsOpen(Card + "/delete"));
        Play.Click(Card + "/btn_delete");
        Play.Click("UIPopup/buttons/btn_ok");
        Play.Wait(1);
        Assert.Equal(0, GameClient.Instance.PlayerRoleArray.datas.Single().delTime);

        Play.Click(Card);
        Play.Wait(2);
        Assert.Equal("Hero4", GameClient.Instance.m_UserData.s_Name);
        Assert.True(Play.IsOpen("UIMainBar"));
    }

    [Fact]
    public void ServerErrorMessageShowsItsText()
    {
        Play.Enter("err1", "Twin");
        // The second account asks for the same role name. The tip shows the server's error, and no
        // user data may be set.
        Play.Enter("err2", "Twin");

        Assert.Contains("4 ", Play.Show("UITips(Clone)"));
        Assert.Null(GameClient.Instance.m_UserData);
    }
}
