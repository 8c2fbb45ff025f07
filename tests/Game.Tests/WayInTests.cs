using System.Linq;
using Xunit;

public class WayInTests
{
    const string Card = "UISelectRole/panel/grid/roleItem(Clone)";

    [Fact]
    public void J1_StartChecksTheVersionLoadsTablesAndOpensLogin()
    {
        Play.Start("j1");

        Assert.Equal(0, TableManager.Singleton.Count);
        Assert.NotEmpty(TableManager.Singleton.GetTable<StageTD>(eTableNames.Stage));
        Assert.Equal(GameStateNames.STATE_GAME_LOGIN, GameCenter.StateController.GetCurrentState());
        Assert.False(Play.IsOpen("LoadingWindow"));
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
        Play.Enter("err2", "Twin");

        Assert.Contains("4 ", Play.Show("UITips(Clone)"));
        Assert.Null(GameClient.Instance.m_UserData);
    }
}
