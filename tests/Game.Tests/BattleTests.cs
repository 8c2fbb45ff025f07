using System.Globalization;
using System.Linq;
using S1;
using UnityEngine;
using Xunit;

/// <summary>The stage battle (J7), the stage map (J8), skills (J9), the badge (J10), the auto-battle
/// setting, and the battle rules they rest on.</summary>
public class BattleTests
{
    const string Result = "UIBattleBar/battleResult";

    /// <summary>A new role in the game, its first stage started.</summary>
    static void Enter(string account)
    {
        Play.Enter(account);
        Play.Wait(6);
    }

    /// <summary>Stage 1 won (its fight takes about 20 s); the guide that follows clicked away.</summary>
    static void WinStageOne()
    {
        Play.Wait(25);
        Play.Click("UIGuide/Mask");
        Play.Click("UIGuide/Mask");
    }

    [Fact]
    public void J7_AStageWonShowsItsStarsAndNextStartsTheNextStage()
    {
        Enter("j7win");
        Assert.Equal(1, BattleSystem.Instance.CurMapDataModel.ID);
        WinStageOne();

        var record = GameClient.Instance.checkDataList[1];
        Assert.Equal(3, record.star);
        Assert.InRange(record.useTime, 10, 90);
        Assert.Equal(2, GameClient.Instance.m_UserData.n_curMaxMapID);
        Assert.Contains(GameCenter.LocalizeManager.Get("nextLevel"), Play.Label(Result + "/btn_next/Label"));
        Assert.Equal(1100, GameClient.Instance.m_UserData.NormalMoney);

        Play.Click(Result + "/btn_next");
        Play.Wait(1);
        Assert.False(Play.IsOpen(Result));
        Assert.Equal(2, BattleSystem.Instance.CurMapDataModel.ID);
        Assert.Equal(2, Play.Role("j7win").BattleStage);
    }

    [Fact]
    public void J7_MonstersTooStrongKillThePlayerAndPreviousGoesBackAStage()
    {
        Play.Enter("j7lose");
        for (int id = 1; id <= 4; id++) Play.Role("j7lose").Stages.Add(new SCPlayerStageData { id = id, star = 3, useTime = 30 });
        Play.EnterAgain("j7lose");
        Play.Wait(4);
        Assert.Equal(5, BattleSystem.Instance.CurMapDataModel.ID);

        // Stage 5's monsters (level 10) are too strong for a new role: they kill it within the time limit.
        Assert.True(PlayerLoop.RunUntil(() => !BattleActorMgr.Instance.ActorPlayer.Alive, 60));
        Assert.True(BattleSystem.Instance.FightTime < BattleSystem.Instance.CurMapDataModel.StarOneCondition);
        Play.Wait(1);
        Play.Click("UIGuide/Mask");
        Play.Click("UIGuide/Mask");
        Assert.Equal(GameCenter.LocalizeManager.Get("prevLevel"), Play.Label(Result + "/btn_next/Label"));
        Assert.Equal("", Play.Label(Result + "/lab_passTime"));
        Assert.False(GameClient.Instance.checkDataList.ContainsKey(5));

        Play.Click(Result + "/btn_next");
        Play.Wait(1);
        Assert.Equal(4, BattleSystem.Instance.CurMapDataModel.ID);
        Assert.True(BattleActorMgr.Instance.ActorPlayer.Alive);
    }

    [Fact]
    public void J23_ATitanFightStartedWhileAStageResultCountsDownIsFought()
    {
        Enter("j23count");
        Assert.True(PlayerLoop.RunUntil(() => Play.IsOpen("UIGuide/Mask"), 30));
        Play.Click("UIGuide/Mask");
        Play.Click("UIGuide/Mask");
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_mijing");
        Play.Click("UIExpedition/SelectView/UIGrid/item1");
        Play.Click("UIExpedition/TitanView/Btn_ChallengeEnter");
        Assert.True(PlayerLoop.RunUntil(() => Play.IsOpen(Result + "/btn_next"), 60));
        Assert.Equal(StageType.Titan, BattleSystem.Instance.StageType);
        Assert.True(Play.Role("j23count").Titan.win);
    }

    [Fact]
    public void J8_TheMapEntersAChosenStageAndClaimsThe3StarRewardOnce()
    {
        Enter("j8");
        WinStageOne();
        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_feiting");
        Play.Click("UIMap/points/point1");
        Assert.Equal(GameCenter.LocalizeManager.Get("checkGetReward"), Play.Label("UISelectBattles/Grid/item1/btn_click/Label"));

        Play.Click("UISelectBattles/Grid/item1/btn_click");
        Play.Wait(1);
        Assert.Equal(110, GameClient.Instance.m_UserData.n_HighMoney);
        Assert.Equal(1, GameClient.Instance.checkDataList[1].received);
        Assert.Equal(1, Play.Role("j8").Stages.Single().received);

        Play.Click("UISelectBattles/Grid/item2/btn_click");
        Play.Wait(1);
        Assert.Equal(2, BattleSystem.Instance.CurMapDataModel.ID);
        Assert.Equal(2, Play.Role("j8").BattleStage);
    }

    [Fact]
    public void J9_ASkillCastByHandCostsItsManaAndTooLittleManaShowsTheTip()
    {
        Enter("j9cast");
        Play.Wait(2);
        var player = BattleActorMgr.Instance.ActorPlayer;
        player.Mana = 30;
        Play.Click("UIBattleBar/skill_bar/skills/skill_2");
        Assert.Contains(GameCenter.LocalizeManager.Get("NoEnoughMP"), Play.Show("UITips(Clone)"));
        Assert.Equal(30, player.Mana);

        player.Mana = 100;
        Play.Click("UIBattleBar/skill_bar/skills/skill_2");
        Play.Wait(1);
        Assert.Equal(60, player.Mana);
        Assert.Throws<System.ArgumentException>(() => Play.Click("UIBattleBar/skill_bar/skills/skill_2"));
    }

    [Fact]
    public void J9_EachAcceptedClickCastsItsSkill()
    {
        Enter("j9again");
        var player = BattleActorMgr.Instance.ActorPlayer;
        for (int cast = 0; cast < 2; cast++)
        {
            Assert.True(PlayerLoop.RunUntil(() => player.PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle"), 20));
            player.Mana = 100;
            Play.Click("UIBattleBar/skill_bar/skills/skill_2");
            Play.Wait(1);
            Assert.Equal(60, player.Mana);
            Play.Wait(5);
        }
    }

    [Fact]
    public void J9_ASkillLearnedForGoldIsEquippedAndSaved()
    {
        Enter("j9learn");
        Play.Click("UIBattleBar/skill_bar/btn_study_skill");
        Play.Click("UILearnOrChangeSkill/skillList/options/option4");
        Play.Click("UILearnOrChangeSkill/skillList/btn_learnSkill");
        Play.Wait(1);
        Assert.Contains(105, GameClient.Instance.list_LearnedSkills);
        Assert.Equal(700, GameClient.Instance.m_UserData.NormalMoney);
        Assert.Equal(GameCenter.LocalizeManager.Get("replaceSkill"), Play.Label("UILearnOrChangeSkill/skillList/btn_learnSkill/Label"));

        Play.Click("UILearnOrChangeSkill/skillList/btn_learnSkill");
        Play.Click("UILearnOrChangeSkill/skill_bar/btn_SaveSkill");
        Play.Wait(1);
        Assert.False(Play.IsOpen("UILearnOrChangeSkill"));
        Assert.Equal(105, GameClient.Instance.arr_equipSkills[4]);
        Assert.Contains(Play.Role("j9learn").SkillSlots.positions, p => p.key == 5 && p.value == 105);
        Assert.Equal("skill_105", Play.Show("UIBattleBar/skill_bar/skills/skill_5/icon").Split('[', ']')[1].Replace("sprite ", ""));
    }

    [Fact]
    public void J9_ALockedSkillIsNotLearnedForGoldAndItsMallRowIsNotOpen()
    {
        Enter("j9diamond");
        Play.Click("UIBattleBar/skill_bar/btn_study_skill");
        Play.Click("UILearnOrChangeSkill/skillList/options/option2");
        Assert.Equal("3级可学，可用钻石购买", Play.Label("UILearnOrChangeSkill/skillList/btn_learnSkill/Label"));
        Play.Click("UILearnOrChangeSkill/skillList/btn_learnSkill");
        Play.Click("UIMall/FunctionsView/Scroll View/UIGrid/FunctionItem(Clone)[1]/Btn_Enter");
        Play.Wait(1);
        Assert.Contains("功能尚未开放", Play.Show("UITips(Clone)"));
        Assert.DoesNotContain(103, GameClient.Instance.list_LearnedSkills);
        Assert.Equal(1000, GameClient.Instance.m_UserData.NormalMoney);
        Assert.Equal(100, GameClient.Instance.m_UserData.n_HighMoney);
    }

    [Fact]
    public void J10_TheBadgeUpgradesForItsCostAndRaisesTheAttack()
    {
        Enter("j10");
        var attack = ((BattleActor)BattleActorMgr.Instance.ActorPlayer).Attributes.GetAttr(BattleAttribute.AttrType.Damage);
        Assert.Equal(40, attack.val);
        Play.Click("UIBattleBar/skill_bar/badge/badgeIcon");
        Play.Click("UIBadge/Container/btn_riseBadge");
        Play.Wait(1);
        Assert.Equal(1, GameClient.Instance.m_UserData.n_badge);
        Assert.Equal(1, Play.Role("j10").Medal);
        Assert.Equal(900, GameClient.Instance.m_UserData.NormalMoney);
        Assert.Equal(90, GameClient.Instance.m_UserData.n_HighMoney);
        var badge = Singleton<BadgeMgr>.Instance.GetDataById(1).Td.Level;
        Assert.Equal(badge, Play.Label("UIBadge/Container/lab_name"));
        Assert.Equal(badge, Play.Label("UIBattleBar/skill_bar/badge/Label"));
        Assert.Equal(45, attack.val);
    }

    [Fact]
    public void AutoBattleSettingShowsTheSettingAndSavesIt()
    {
        Enter("afk");
        Play.Click("UIBattleBar/btn_AFKSetting");
        Assert.Contains("[toggle off]", Play.Show("UIAFKSetting/Container/tog_useSkill"));
        Player.Screen.Set("UIAFKSetting/Container/tog_useSkill", "true");
        Player.Screen.Set("UIAFKSetting/Container/sell/tog_quality2", "true");
        Play.Click("UIAFKSetting/Container/btn_save");
        Play.Wait(1);

        Assert.False(Play.IsOpen("UIAFKSetting"));
        Assert.True(GameClient.Instance.IsAutoFight);
        var saved = Play.Role("afk").AutoBattle;
        Assert.True(saved.useSkill);
        Assert.Equal(new[] { false, true, false, false, false }, saved.sellItems.OrderBy(s => s.key).Select(s => s.value));
        Play.Click("UIBattleBar/btn_AFKSetting");
        Assert.Contains("[toggle on]", Play.Show("UIAFKSetting/Container/sell/tog_quality2"));
    }

    [Fact]
    public void ARoundEndsWhenItsKillsReachItsCount()
    {
        Enter("round");
        var barracks = BattleSystem.Instance.MonsterBattacks;
        int count = BattleSystem.Instance.RoundsDesc[0].list_WaveData.Sum(w => w.MonsterCount);
        int frame = 0, reached = -1;
        Assert.True(PlayerLoop.RunUntil(() =>
        {
            frame++;
            if (BattleSystem.Instance.CurRoundCount > 0) return true;
            if (reached < 0 && barracks.CurRoundKilledMonsterCount >= count) reached = frame;
            return false;
        }, 30));
        // The round ends in the frame after its last kill, and not before it.
        Assert.Equal(3, count);
        Assert.True(reached > 0);
        Assert.InRange(frame - reached, 0, 1);
        Assert.Equal(count, barracks.CurRoundKilledMonsterCount);
    }

    [Fact]
    public void J7_AStageWonPastItsTwoStarTimeGivesOneStarAndOffersTheRetry()
    {
        Play.Enter("j7slow");
        for (int id = 1; id <= 3; id++) Play.Role("j7slow").Stages.Add(new SCPlayerStageData { id = id, star = 3, useTime = 30 });
        Play.EnterAgain("j7slow");
        Assert.True(PlayerLoop.RunUntil(() => Play.IsOpen(Result + "/btn_next"), 60));

        // Stage 4 gives 2 stars within 22 s of fight; a new role needs about 25 s.
        Assert.Equal(1, GameClient.Instance.checkDataList[4].star);
        Assert.InRange(GameClient.Instance.checkDataList[4].useTime, 23, 60);
        Assert.Equal(4, GameClient.Instance.m_UserData.n_curMaxMapID);
        Assert.Equal(GameCenter.LocalizeManager.Get("restartLevel"), Play.Label(Result + "/btn_next/Label"));

        Play.Click(Result + "/btn_next");
        Play.Wait(1);
        Assert.False(Play.IsOpen(Result));
        Assert.Equal(4, BattleSystem.Instance.CurMapDataModel.ID);
        Assert.Equal(4, Play.Role("j7slow").BattleStage);
    }

    [Fact]
    public void J7_AStageRestartedFromTheMapDuringTheBossWarningWaitsForItsStart()
    {
        Play.Enter("j7boss");
        Play.Role("j7boss").Stages.Add(new SCPlayerStageData { id = 1, star = 3, useTime = 30, received = 1 });
        Play.EnterAgain("j7boss");
        Assert.True(PlayerLoop.RunUntil(() => BattleSystem.Instance.CurRoundCount + 1 == BattleSystem.Instance.MaxRoundCount
            && BattleSystem.Instance.GameState == GameState.Ready, 60));

        Play.Click("UIMainBar/buttons/btn_home/button");
        Play.Click("UIHomeCity/btn_feiting");
        Play.Click("UIMap/points/point1");
        Play.Click("UISelectBattles/Grid/item1/btn_click");
        Play.Wait(3.5f);
        Assert.Equal(1, BattleSystem.Instance.CurMapDataModel.ID);
        Assert.Equal(GameState.Ready, BattleSystem.Instance.GameState);
    }

    [Fact]
    public void J7_StageTablesReadTheSameOnADeviceWithACommaDecimalSeparator()
    {
        var culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Play.Enter("j7comma");
            Assert.Equal(0.5f, BattlefiledData.Instance.RoundData[1001].list_WaveData[0].CreateIntervalMin);
            Assert.Equal(0.05f, BattlefiledData.Instance.MapData[1].GemProb);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DamageThroughImplSingleDamageTakesTheCriticalAndBlockBranchesAndARangeSkillHitsEachTargetOnce()
    {
        Enter("damage");
        Play.Wait(2);
        BattleSystem.Instance.GameState = GameState.Pause;
        var player = (BattleActor)BattleActorMgr.Instance.ActorPlayer;
        var monster = BattleSystem.Instance.MonsterBattacks.CreatedMonsters.First(m => m.Alive);
        player.Attributes.GetAttr(BattleAttribute.AttrType.HitValue).val = 100;
        monster.Attributes.GetAttr(BattleAttribute.AttrType.HitValue).val = 100;
        player.Attributes.GetAttr(BattleAttribute.AttrType.DodgeValue).val = 0;
        monster.Attributes.GetAttr(BattleAttribute.AttrType.DodgeValue).val = 0;

        // Critical: every roll is within 10000 / 10000, and the number shows in the critical colour.
        player.Attributes.GetAttr(BattleAttribute.AttrType.Critical).val = 10000;
        monster.Attributes.GetAttr(BattleAttribute.AttrType.BlockRate).val = -1;
        int hp = monster.HP;
        BattleSkill.ImplSingleDamage(null, player, monster, BattleSkillManager.Instance.CreateSkillInstance(101, player, Vector3.zero));
        int dealt = hp - monster.HP;
        Assert.True(dealt > 0);
        Assert.Contains(GameString.SetStringColor(dealt.ToString(), GameString.eColor.HURT_Crit), Play.Show("HurtParent"));

        // Block: the player blocks every hit, takes the damage less its Block, and shows "block".
        player.Attributes.GetAttr(BattleAttribute.AttrType.BlockRate).val = 100;
        player.Attributes.GetAttr(BattleAttribute.AttrType.Block).val = 3;
        hp = player.HP;
        BattleSkill.ImplSingleDamage(null, monster, player, BattleSkillManager.Instance.CreateSkillInstance(((BattleActorMonster)monster).NormalSkill, monster, Vector3.zero));
        string blocked = GameCenter.LocalizeManager.GetFormat("block", hp - player.HP);
        Assert.Contains(GameString.SetStringColor(blocked, GameString.eColor.HURT_Crit), Play.Show("HurtParent"));

        // No critical and no block: a plain hit.
        player.Attributes.GetAttr(BattleAttribute.AttrType.Critical).val = -1;
        hp = monster.HP;
        BattleSkill.ImplSingleDamage(null, player, monster, BattleSkillManager.Instance.CreateSkillInstance(101, player, Vector3.zero));
        Assert.DoesNotContain(GameString.SetStringColor((hp - monster.HP).ToString(), GameString.eColor.HURT_Crit), Play.Show("HurtParent"));

        // The range skill (102) hits a monster in its line once, whether it has no extra effect or two.
        monster.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val = 100000;
        monster.HP = 100000;
        monster.transform.position = player.GetBone(NodePoint.Center).position + player.transform.forward * 2;
        foreach (int effects in new[] { 0, 2 })
        {
            var skill = (SkillRangeDamage)BattleSkillManager.Instance.CreateSkillInstance(102, player, Vector3.zero);
            skill.arr_ExtraEffect = Enumerable.Repeat(skill.arr_ExtraEffect[0], effects).ToArray();
            hp = monster.HP;
            skill.CreateBullet();
            Play.Wait(0.1f);
            Assert.True(skill.SingleDamage > 0);
            Assert.Equal(skill.SingleDamage, hp - monster.HP);
        }
    }
}
