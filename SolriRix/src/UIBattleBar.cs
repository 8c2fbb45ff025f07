/*
 * Runs the in-battle HUD window. BindComponent looks up every widget by its child path, and OnInit
 * wires the buttons and subscribes handlers to notify messages. From then on the window only
 * reacts to those messages: it refreshes the HP, MP and experience bars, the battle clock, the
 * skill slots, and the battle-start and boss-warning tweens. A battle result shows the result
 * panel with a win or lose model moved into the 3D UI, sets the next button's action by stage type
 * and starts a one-second countdown in the shared fields countdown and curLevelName. LoadLevel and
 * CloseBattleResult both cancel that countdown and hide the panel again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using S1;
using ProtoBuf;
using DG.Tweening;

/// <summary>
/// OnInit dereferences fields that BindComponent fills, such as btn_StudySkill, sp_badge and
/// battleResultPanel, so those fields must be bound before OnInit runs.
/// </summary>
public class UIBattleBar : UIWindow
{
    public GameObject btn_StudySkill;
    public UILabel lab_studySkilllab;
    public GameObject btn_AFKSetting;
    /// <summary>
    /// Seven slots. They are created in BindComponent and matched by index to the equipped-skill
    /// array in UpdateSkillSolt and to the slot index sent with C2C_CastSkillForAI.
    /// </summary>
    public GameSkill[] skills;
    public UISlider hpSlider;
    public UILabel hpLabel;
    public UISlider mpSlider;
    public UILabel mpLabel;
    public UISlider expSlider;
    public UILabel expLabel;

    public UILabel lab_battleTime;
    public UILabel lab_sceneName;
    public UILabel lab_info;

    public UILabel lab_exp;
    public UILabel lab_coin;

    public GameObject btn_Chat;

    public UILabel lab_badgeName;
    public UISprite sp_badge;

    public UISprite sp_CameraFade;

    public GameObject battleResultPanel;
    public UISprite resultIcon;
    public GameObject starContainer;
    /// <summary>
    /// Three stars, star_1 to star_3, looked up under the result panel's "stars" child.
    /// </summary>
    public GameObject[] stars;
    public UILabel passTime;
    public UILabel passTips;
    public GameObject btn_next;
    public UILabel lab_nextText;
    public GameObject g_Win;
    public GameObject g_Lose;
    public ParticleSystem ps_OneStarEffect;
    public ParticleSystem ps_TwoStarEffect;
    public ParticleSystem ps_ThreeStarEffect;
    public ParticleSystem ps_shibai_effect;

    /// <summary>
    /// Seconds left on the result screen. BattleResultHandler sets it to 5, and each SetPassTips
    /// call shows it and then decrements it.
    /// </summary>
    int countdown = 0;
    /// <summary>
    /// Level name shown in the countdown tips. It is set from MapData when a result arrives.
    /// </summary>
    string curLevelName = string.Empty;

    public UISprite battlestartBG;
    public UILabel label_battlestart;
    public UILabel label_mapName;
    public UILabel label_BossWarning;
    [SerializeField]
    private List<GameObject> list_Bosswarning = new List<GameObject>();
    public UISprite sp_BossWarning;
    /// <summary>
    /// The tween handles are kept so that a later BattleBeginAnim can pause the previous set and
    /// StopBossWarning can pause the flashing.
    /// </summary>
    Tween t1, t2, t3, t4, t5, t6, fade1, fade2, BossWarningTween;

    public override void BindComponent()
    {
        // These paths are relative to this window's transform. The result-panel widgets further
        // down are searched under battleResultPanel instead.
        QUtil.FindTo<UISprite>(transform, "CameraFade", ref sp_CameraFade);
        QUtil.FindTo<UISprite>(transform, "BossWarningImg", ref sp_BossWarning);
        QUtil.FindTo(transform, "btn_AFKSetting", ref btn_AFKSetting);

        QUtil.FindTo<UISlider>(transform, "role_state_bar/hemal/slider", ref hpSlider);
        QUtil.FindTo<UILabel>(transform, "role_state_bar/hemal/slider/Label", ref hpLabel);
        QUtil.FindTo<UISlider>(transform, "role_state_bar/magic/slider", ref mpSlider);
        QUtil.FindTo<UILabel>(transform, "role_state_bar/magic/slider/Label", ref mpLabel);
        QUtil.FindTo<UISlider>(transform, "role_state_bar/exp/slider", ref expSlider);
        QUtil.FindTo<UILabel>(transform, "role_state_bar/exp/slider/Label", ref expLabel);


        QUtil.FindTo<UILabel>(transform, "info_bar/lab_time", ref lab_battleTime);
        QUtil.FindTo<UILabel>(transform, "info_bar/lab_sceneName", ref lab_sceneName);
        QUtil.FindTo<UILabel>(transform, "info_bar/lab_info", ref lab_info);
        QUtil.FindTo<UILabel>(transform, "info_bar/lab_Exp", ref lab_exp);
        QUtil.FindTo<UILabel>(transform, "info_bar/lab_Coin", ref lab_coin);

        QUtil.FindTo(transform, "btn_chat", ref btn_Chat);

        QUtil.FindTo<UILabel>(transform, "skill_bar/badge/Label", ref lab_badgeName);
        QUtil.FindTo<UISprite>(transform, "skill_bar/badge/badgeIcon", ref sp_badge);

        QUtil.FindTo(transform, "skill_bar/btn_study_skill", ref btn_StudySkill);
        QUtil.FindTo<UILabel>(transform, "skill_bar/btn_study_skill/Label", ref lab_studySkilllab);

        // Slot objects are named skill_1 to skill_7, so index i looks up skill_(i+1).
        skills = new GameSkill[7];
        for (int i = 0; i < 7; i++)
        {
            QUtil.FindTo<GameSkill>(transform, string.Format("skill_bar/skills/skill_{0}",(i + 1).ToString()), ref skills[i]);
        }

        QUtil.FindTo(transform, "battleResult", ref battleResultPanel);
        // battleResultPanel has to be found first because its transform is the search root for the
        // result widgets. g_Win and g_Lose likewise root their particle lookups.
        Transform resultTran = battleResultPanel.transform;
        QUtil.FindTo<UISprite>(resultTran, "resultIcon", ref resultIcon);
        QUtil.FindTo(resultTran, "shengli", ref g_Win);
        QUtil.FindTo(resultTran, "shibai", ref g_Lose);

        Transform winTran = g_Win.transform;
        QUtil.FindTo<ParticleSystem>(winTran, "one Star Effect", ref ps_OneStarEffect);
        QUtil.FindTo<ParticleSystem>(winTran, "two Star Effect", ref ps_TwoStarEffect);
        QUtil.FindTo<ParticleSystem>(winTran, "three Star Effect", ref ps_ThreeStarEffect);

        QUtil.FindTo<ParticleSystem>(g_Lose.transform, "shibai_effect", ref ps_shibai_effect);
          
        stars = new GameObject[3];
        for (int i = 0; i < stars.Length; ++i)
        {
            QUtil.FindTo(resultTran, string.Format("stars/star_{0}",(i + 1).ToString()), ref stars[i]);
        }
        QUtil.FindTo(resultTran, "stars", ref starContainer);

        QUtil.FindTo<UILabel>(resultTran, "lab_passTime", ref passTime);
        QUtil.FindTo<UILabel>(resultTran, "lab_passTips", ref passTips);

        QUtil.FindTo(resultTran, "btn_next", ref btn_next);
        // The label is searched under btn_next, so btn_next has to be bound on the line before.
        QUtil.FindTo<UILabel>(btn_next.transform, "Label", ref lab_nextText);

        QUtil.FindTo<UISprite>(transform, "battlebegin", ref battlestartBG);
        QUtil.FindTo<UILabel>(transform, "battlebegin/Start", ref label_battlestart);
        QUtil.FindTo<UILabel>(transform, "battlebegin/MapName", ref label_mapName);

        QUtil.FindTo<UILabel>(transform, "BossWarning", ref label_BossWarning);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_StudySkill).onClick = LearnSkill_Click;

        GameButton settingButton = GameButton.Get(btn_AFKSetting);
        settingButton.openingFunctionId = 11;
        settingButton.onClick = AFKSetting_Click;

        GameButton.Get(btn_Chat).onClick = Chat_Click;
        GameButton.Get(sp_badge.gameObject).onClick = Badge_Click;
        
        // Each message goes to one handler, which casts the payload with "as" to the model type it
        // expects. A payload of another type therefore reaches the handler as null.
        ListeningNotify(eNotifyMessage.C2C_Battle_Time, SetBattleTime, true);
        ListeningNotify(eNotifyMessage.C2C_Battlefield_Info, SetBattlefieldInfo, true);
        ListeningNotify(eNotifyMessage.C2C_Battle_HPChange, BattleHPChange, false);
        ListeningNotify(eNotifyMessage.C2C_Battle_MPChange, BattleMPChange, false);
        ListeningNotify(eNotifyMessage.C2C_Exp_Change, RoleExpChange, false);
        ListeningNotify(eNotifyMessage.C2C_Battle_Result, BattleResultHandler, true);
        ListeningNotify(eNotifyMessage.C2C_Close_Battle_Result, CloseBattleResult, true);
        ListeningNotify(eNotifyMessage.C2C_CheckLevelUp, CheckLevelUp, false);
        ListeningNotify(eNotifyMessage.C2C_Skill_Change, SkillChange, false);
        // Entering a dungeon and entering the arena both replay the same start animation. The
        // payload is unboxed there as a map index.
        ListeningNotify(eNotifyMessage.S2C_GoTo_Dungeon, BattleBeginAnim, true);
        ListeningNotify(eNotifyMessage.S2C_GoTo_Arena, BattleBeginAnim, true);
        ListeningNotify(eNotifyMessage.C2C_CastSkillForAI, CastSkillForAI, true);
        // UpdateSkillSolt has an optional object parameter, so it fits the handler signature
        // directly.
        ListeningNotify(eNotifyMessage.C2C_UpdataSkillSolt, UpdateSkillSolt, true);
        ListeningNotify(eNotifyMessage.C2C_PlayBossWarning, PlayBossWarning, true);
        ListeningNotify(eNotifyMessage.C2C_StopBossWarning, StopBossWarning, true);
        // The result panel starts hidden and is shown only by BattleResultHandler.
        battleResultPanel.SetActive(false);

        // The chat SDK is initialised only when the stored value is 0. That is also the value
        // returned when the key was never written.
        int openmessage = PlayerPrefs.GetInt("user_settint_openmessage", 0);
        if (openmessage == 0)
        {
            Singleton<ChatMgr>.Instance.InitChatSDK();
        }
    }

    eClickResult Badge_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIBadge", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    eClickResult Chat_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIChat", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    private void CastSkillForAI(object obj)
    {
        // The payload is unboxed as an int slot index, 0 to 6. Slots without a click handler are
        // skipped, and the handler receives null in place of a button.
        int index = (int)obj;
        if (skills[index].onClick != null)
        {
            skills[index].onClick.Invoke(null);
        }
    }

    private void SetBattlefieldInfo(object obj)
    {
        UIDataModels.BattlefieldInfoModel model = obj as UIDataModels.BattlefieldInfoModel;

        GameUIExtend.TextLocalize(lab_sceneName, "sceneNameFormat", model.sceneName);
        GameUIExtend.TextLocalize(lab_info, "battleCountFormat", new object[] { model.count.ToString(), model.maxCount.ToString() });

        // Exp and coin labels are visible only in Normal stages. Their text below is still updated
        // in other stages.
        if (BattleSystem.Instance.StageType == StageType.Normal)
        {
            lab_exp.gameObject.SetActive(true);
            lab_coin.gameObject.SetActive(true);
        }
        else
        {
            lab_exp.gameObject.SetActive(false);
            lab_coin.gameObject.SetActive(false);
        }

        // Exp and coin are shown after integer division by 3; for example, exp 100 shows 33 and
        // exp 2 shows 0. When a value is 0 or less, the label keeps its previous text.
        if (model.exp > 0)
        {
            int exp = model.exp / 3;
            GameUIExtend.TextLocalize(lab_exp, "sceneExpAndCoin", exp.ToString());
        }

        if (model.coin > 0)
        {
            int coin = model.coin / 3;
            GameUIExtend.TextLocalize(lab_coin, "sceneExpAndCoin", coin.ToString());
        }
    }

    private void SetBattleTime(object obj)
    {
        UIDataModels.ValueModel model = obj as UIDataModels.ValueModel;
        // The value is read as seconds, and TimeSpan prints hh:mm:ss; for example, 125 gives
        // 00:02:05. A value of a day or more gains a "d." prefix.
        TimeSpan timeSpan = new TimeSpan(0, 0, model.value);
        lab_battleTime.text = timeSpan.ToString();
    }

    eClickResult AFKSetting_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIAFKSetting", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    private void SkillChange(object obj)
    {
        UpdateSkillSolt();
    }

    /// <summary>
    /// 更新技能的显示
    /// </summary>
    private void UpdateSkillSolt(object obj = null)
    {
        int[] equipSkills;
        // An arena fight uses its own skill loadout. The Unity object check lets this run when no
        // BattleSystem instance exists, and then it falls back to the normal loadout.
        if (BattleSystem.Instance && BattleSystem.Instance.StageType == StageType.Arena)
        {
            equipSkills = GameClient.Instance.arr_arenaSkills;
        }
        else
        {
            equipSkills = GameClient.Instance.arr_equipSkills;
        }

        // The loop runs over the loadout's length, and slot i shows loadout entry i. An ID of 0 or
        // less marks an empty slot.
        for (int i = 0; i < equipSkills.Length; i++)
        {
            if (equipSkills[i] > 0)
            {
                // The skill ID selects the factory whose description supplies the icon and the
                // final cooldown passed to the slot.
                BattleSkillDesc desc = BattleSkillManager.Instance.SkillFactorys[equipSkills[i]].m_Desc;
                skills[i].SetSkill(desc.Skillicon, equipSkills[i], desc.FinalCDTime);

                // Only indices 1, 2 and 3 get a collider, click scaling and activation here.
                // Filled slots at 0 and 4 to 6 keep whatever Active state they had, while empty
                // slots are always deactivated.
                if (i == 1 || i == 2 || i == 3)//前三个技能按钮可以自动提供click响应
                {
                    skills[i].AutoAddCollider = true;
                    skills[i].UseClickScale = true;
                    skills[i].Active = true;
                }
            }
            else
            {
                skills[i].SetEmptySkill();
                skills[i].Active = false;
            }
        }
    }

    eClickResult LearnSkill_Click(GameButton gb)
    {
        // In the arena the button does nothing, matching the grey, inactive state set in
        // OnOpenWindow.
        if (BattleSystem.Instance.StageType != StageType.Arena)
        {
            GameCenter.WindowManager.OpenWindow("UILearnOrChangeSkill", GameUIProxy.eUILayer.Popup, LearnSkillUIType.Normal);
        }
        return eClickResult.None;
    }

    private void BattleResultHandler(object obj)
    {
        SCPlayerStageResult ret = obj as SCPlayerStageResult;
        battleResultPanel.SetActive(true);

        if (ret.win)
        {
            // The model is moved into the 3D UI before it is activated. LoadLevel and
            // CloseBattleResult later remove both the "Win" and "Lose" names.
            ResultModelTo3D(g_Win, "Win");
            g_Win.SetActive(true);
            g_Lose.SetActive(false);

            // All four effects are stopped first, so an effect from an earlier result does not
            // keep playing beside the new one.
            ps_OneStarEffect.Stop();
            ps_TwoStarEffect.Stop();
            ps_ThreeStarEffect.Stop();
            ps_shibai_effect.Stop();

            switch (BattleSystem.Instance.StageType)
            {
                case StageType.Normal://普通战斗
                    // The star count picks the animator trigger, the effect and the button action.
                    // Three or two stars advance to the next map, and one star replays the current
                    // map. Any other count leaves the button text and handler from the previous
                    // result.
                    switch (ret.star)
                    {
                        case 3:
                            g_Win.GetComponent<Animator>().SetTrigger("ThreeStar");
                            ps_ThreeStarEffect.Play();
                            GameUIExtend.TextLocalize(lab_nextText, "nextLevel");
                            GameButton.Get(btn_next).onClick = NextLevel_Click;
                            break;
                        case 2:
                            g_Win.GetComponent<Animator>().SetTrigger("TwoStar");
                            ps_TwoStarEffect.Play();
                            GameUIExtend.TextLocalize(lab_nextText, "nextLevel");
                            GameButton.Get(btn_next).onClick = NextLevel_Click;
                            break;
                        case 1:
                            g_Win.GetComponent<Animator>().SetTrigger("OneStar");
                            ps_OneStarEffect.Play();
                            GameUIExtend.TextLocalize(lab_nextText, "restartLevel");
                            GameButton.Get(btn_next).onClick = RestartLevel_Click;
                            break;
                    }
                    break;
                case StageType.LegionInvasion://军团邀请战
                    g_Win.GetComponent<Animator>().SetTrigger("ThreeStar");
                    ps_ThreeStarEffect.Play();
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    // The back handler restores the city buttons, toggles the expedition window
                    // with argument 2 (Titan uses 1) and loads a map. The postfix decrement hands
                    // the current ID to LoadLevel and lowers the stored ID afterwards: with ID 5,
                    // map 5 loads and 4 is stored. At 1 or below, map 1 loads and the ID is
                    // unchanged.
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 2);
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        CancelInvoke("SetPassTips");

                        return eClickResult.None;
                    };
                    break;
                case StageType.Titan:
                    g_Win.GetComponent<Animator>().SetTrigger("ThreeStar");
                    ps_ThreeStarEffect.Play();
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 1);
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        CancelInvoke("SetPassTips");

                        return eClickResult.None;
                    };
                    break;
                case StageType.Arena:
                    g_Win.GetComponent<Animator>().SetTrigger("ThreeStar");
                    ps_ThreeStarEffect.Play();
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.OpenWindow("UIArena", GameUIProxy.eUILayer.Popup);
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        CancelInvoke("SetPassTips");

                        return eClickResult.None;
                    };
                    break;
            }

            // The win sound plays for every winning stage type, after the switch.
            Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.Win, true);
        }
        else//失败
        {
            ResultModelTo3D(g_Lose, "Lose");
            g_Win.SetActive(false);
            g_Lose.SetActive(true);
            // The lose model starts its "Take 001" state directly, whereas the win model is driven
            // by triggers.
            g_Lose.GetComponent<Animator>().Play("Take 001");

            ps_OneStarEffect.Stop();
            ps_TwoStarEffect.Stop();
            ps_ThreeStarEffect.Stop();
            ps_shibai_effect.Play();

            switch (BattleSystem.Instance.StageType)
            {
                case StageType.Normal://普通战斗
                    // Losing a Normal stage offers the previous map through PrevLevel_Click.
                    GameUIExtend.TextLocalize(lab_nextText, "prevLevel");
                    GameButton.Get(btn_next).onClick = PrevLevel_Click;
                    break;
                case StageType.LegionInvasion://军团邀请战
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    // These loss handlers call LoadLevel first and switch the UI afterwards. They
                    // do not call CancelInvoke themselves, because LoadLevel already stops the
                    // countdown.
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 2);

                        return eClickResult.None;

                    };
                    break;
                case StageType.Titan:
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 1);

                        return eClickResult.None;

                    };
                    break;
                case StageType.Arena:
                    GameUIExtend.TextLocalize(lab_nextText, "back");
                    GameButton.Get(btn_next).onClick = (gb) =>
                    {
                        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? GameClient.Instance.m_UserData.n_curMapID-- : 1);
                        UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                        s.SwitchButtons((int)SceneType.City);
                        GameCenter.WindowManager.OpenWindow("UIArena", GameUIProxy.eUILayer.Popup);

                        return eClickResult.None;
                    };
                    break;
            }
        }

        resultIcon.MakePixelPerfect();

        // The clear time is shown only for non-arena wins, and it also overwrites the battle
        // clock. In every other case the pass-time label is blanked.
        if (ret.win && BattleSystem.Instance.StageType != StageType.Arena)
        {
            TimeSpan timeSpan = new TimeSpan(0, 0, (int)ret.useTime);
            lab_battleTime.text = timeSpan.ToString();
            GameUIExtend.TextLocalize(passTime, "passLevelTime", timeSpan.ToString());
        }
        else
        {
            passTime.text = string.Empty;
        }

        // During the countdown the tips use this MapData name for every stage type. SetPassTips
        // picks a per-stage name only once the countdown has run out.
        curLevelName = BattlefiledData.Instance.MapData[GameClient.Instance.m_UserData.n_curMapID].Name;
        countdown = 5;
        SetPassTips();
        // The first tick runs at once and then repeats every second. With countdown 5, the tips
        // read 5 down to 0, and the call that shows 0 loads the level about five seconds after the
        // result.
        InvokeRepeating("SetPassTips", 1f, 1f);
    }

    /// <summary>
    /// 战斗结算界面3D化
    /// </summary>
    private void ResultModelTo3D(GameObject go, string name)
    {
        // Registers the model with the 3D UI proxy under the given name. It then sets a fixed
        // pose: raised 0.38 on Y, turned 180 degrees around Y and scaled 1.5 times. Finally the
        // whole hierarchy is moved to the "3DUI" layer.
        GameUIProxy.Instance.AddModelTo3D(name, go.transform);
        go.transform.localPosition = new Vector3(0f, 0.38f, 0);
        go.transform.localRotation = Quaternion.Euler(new Vector3(0f, -180, 0f));
        go.transform.localScale = Vector3.one * 1.5f;
        QUtil.SetGameObjectLayer(go.transform, "3DUI");
    }

    private void CloseBattleResult(object obj)
    {
        // A fight started elsewhere (BattleSystem.Restart) leaves the result screen: its countdown ends here.
        CancelInvoke("SetPassTips");
        // Both models are taken out of the 3D view and kept under the panel (isDel false), because
        // the panel does not record which one was added.
        GameUIProxy.Instance.RemoveModelFrom3D("Win", battleResultPanel.transform, false);
        GameUIProxy.Instance.RemoveModelFrom3D("Lose", battleResultPanel.transform, false);

        battleResultPanel.SetActive(false);
    }

    /// <summary>
    /// Activates the last count of the three stars; for example, count 2 starts at index 1 and
    /// enables stars[1] and stars[2]. It never deactivates a star.
    /// </summary>
    void ShowStart(int count)
    {
        for (int i = 3 - count; i < stars.Length; i++)
        {
            stars[i].SetActive(true);
        }
    }

    void SetPassTips()
    {
        GameUIExtend.TextLocalize(passTips, "passLevelTips", new object[] { countdown.ToString(), curLevelName });
        // The counter is decremented after it is shown, so the expiry branch runs in the same call
        // that displays 0.
        --countdown;

        // On expiry, the Legion, Titan and Arena stages restore the city buttons and reopen their
        // lobby window, and each stage picks a name from its own table. LoadLevel then receives
        // n_curMapID unchanged, so a timed-out Normal stage replays the same map whatever the
        // result was.
        if (countdown < 0)
        {
            switch (BattleSystem.Instance.StageType)
            {
                case StageType.LegionInvasion:
                    UIMainBar s = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                    s.SwitchButtons((int)SceneType.City);
                    GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 2);
                    curLevelName = BattlefiledData.Instance.CorpsCheck[GameClient.Instance.m_UserData.n_curLegionMapID].CheckName;
                    break;
                case StageType.Normal:
                    curLevelName = BattlefiledData.Instance.MapData[GameClient.Instance.m_UserData.n_curMapID].Name;
                    break;
                case StageType.Titan:
                    UIMainBar s2 = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                    s2.SwitchButtons((int)SceneType.City);
                    GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 1);
                    curLevelName = BattlefiledData.Instance.TitanCheck[GameClient.Instance.m_UserData.n_curTitanMapID].CheckName;
                    break;
                case StageType.Arena:
                    UIMainBar s3 = (UIMainBar)GameCenter.WindowManager.GetWindow("UIMainBar");
                    s3.SwitchButtons((int)SceneType.City);
                    GameCenter.WindowManager.OpenWindow("UIArena", GameUIProxy.eUILayer.Popup, 1);
                    curLevelName = BattlefiledData.Instance.MapData[GameClient.Instance.m_UserData.n_curMapID].Name;
                    break;
            }

            LoadLevel(GameClient.Instance.m_UserData.n_curMapID);
        }
    }

    /// <summary>
    /// Every exit from the result screen ends here. Restart always receives StageType.Normal,
    /// whatever stage was just played. Afterwards both result models are removed and the panel is
    /// hidden.
    /// </summary>
    void LoadLevel(int mapId = -1)
    {
        // Cancelling first stops a queued SetPassTips tick from reaching its expiry branch and
        // calling LoadLevel again after this restart.
        CancelInvoke("SetPassTips");
        //如果没有指定地图，重新加载当前地图
        if (mapId < 0)
            mapId = BattleSystem.Instance.CurMapDataModel.ID;

        BattleSystem.Instance.Restart(mapId, StageType.Normal);

        NotifySystem.Send(eNotifyMessage.C2C_Current_Check_Trans);

        // Both result models are taken out of the 3D view and kept under the panel (isDel false),
        // because only one of Win or Lose was added, but LoadLevel does not track which.
        GameUIProxy.Instance.RemoveModelFrom3D("Win", battleResultPanel.transform, false);
        GameUIProxy.Instance.RemoveModelFrom3D("Lose", battleResultPanel.transform, false);

        // Close battle result
        battleResultPanel.SetActive(false);
    }

    private void CheckLevelUp(object obj)
    {
        //刷新升级之后的属性
        if (BattleActorMgr.Instance.ActorPlayer == null)
            return;

        // Level-up refills HP to MaxHP and Mana to MaxMP plus IncreaseMaximumMP, truncated to int;
        // for example, 120.0 plus 30.5 gives 150. The two Notice calls follow so the new values
        // are announced.
        BattleActorMgr.Instance.ActorPlayer.HP = (int)BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        BattleActorMgr.Instance.ActorPlayer.Mana = (int)(BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val
            + BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
        BattleActorMgr.Instance.ActorPlayer.NoticeHPChange();
        BattleActorMgr.Instance.ActorPlayer.NoticeMPChange();

        //显示升级特效
        string resName = "effect_jueselvlup";
        string effectpath = String.Format("{0}{1}", "Effect/Scenes/", resName);
        // The world effect spawns at the player's FootStep bone with no parent and is destroyed
        // after 2 seconds. The UI effect beside the exp bar plays only while the result panel is
        // not active in the hierarchy.
        GameObject go = LocalResManager.Instance.InstRes(effectpath, resName, null, BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.FootStep).position, Quaternion.identity, string.Empty);
        if (!battleResultPanel.activeInHierarchy)
        {
            Transform trans = GameUIExtend.PlayUIEffect(expSlider.transform.parent, "effect_explclup", 1);
            // The effect is pulled 10 units toward the camera side on local Z and turned 90
            // degrees around Y, relative to the exp bar's parent.
            trans.localPosition = Vector3.forward * -10f;
            trans.localEulerAngles = Vector3.up * 90f;
        }
        Destroy(go, 2f);

        //播放升级声音
        Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.RoleUpgrade,false);
    }

    private void RoleExpChange(object obj)
    {
        // The model's percent drives the slider fill, and its ToString text fills the label. The
        // MP and HP handlers below follow the same pattern.
        UIDataModels.SliderModel model = obj as UIDataModels.SliderModel;
        expSlider.value = model.percent;
        expLabel.text = model.ToString();
    }

    private void BattleMPChange(object obj)
    {
        UIDataModels.SliderModel model = obj as UIDataModels.SliderModel;
        mpSlider.value = model.percent;
        mpLabel.text = model.ToString();
    }

    private void BattleHPChange(object obj)
    {
        UIDataModels.SliderModel model = obj as UIDataModels.SliderModel;
        hpSlider.value = model.percent;
        hpLabel.text = model.ToString();
    }

    public override void OnOpenWindow(object data)
    {
        Singleton<SoundMgr>.Instance.PlaySound(3002, false); //播放战斗音乐

        UpdateSkillSolt();

        // This must come after UpdateSkillSolt, which activates slots 1 to 3. In the arena all
        // slots and the learn button are then switched off and the button turns grey.
        if (BattleSystem.Instance && BattleSystem.Instance.StageType == StageType.Arena)
        {
            foreach (GameSkill gs in skills)
            {
                gs.Active = false;
            }

            lab_studySkilllab.text = GameCenter.LocalizeManager.Get("learnOrChangeSkill_arena");
            btn_StudySkill.GetComponent<GameButton>().Active = false;
            GameUIExtend.SetButtonBackground(btn_StudySkill.GetComponent<UISprite>(), eButtonBackground.Normal_Gray);
        }
        else
        {
            lab_studySkilllab.text = GameCenter.LocalizeManager.Get("learnOrChangeSkill");
            btn_StudySkill.GetComponent<GameButton>().Active = true;
            GameUIExtend.SetButtonBackground(btn_StudySkill.GetComponent<UISprite>(), eButtonBackground.Normal_Green);
        }

        // The layer change and the battle flags set here are reversed in OnCloseWindow, except for
        // the layer.
        gameObject.SetLayer("BottomUI", true, true);
        GameClient.Instance.InBattle = true;
        GameCenter.TipsPool.EnabledShowHurt = true;
        GameCenter.HealthbarPool.SetAllHealthbarActive(true);

        GameClient.Instance.m_UserData.CurExp = GameClient.Instance.m_UserData.CurExp;
        SetBadgeData();
    }

    public void SetBadgeData()
    {
        int badgeID = GameClient.Instance.m_UserData.n_badge;
        // When no badge data exists for the ID, the label and icon keep their previous values.
        BadgeData data = Singleton<BadgeMgr>.Instance.GetDataById(badgeID);
        if (data != null)
        {
            lab_badgeName.text = data.Td.Level;
            sp_badge.spriteName = data.Td.Icon;
        }
    }

    public override void OnCloseWindow(bool destroy)
    {
        // Mirrors OnOpenWindow: the main-screen music plays, and the battle flag, hurt tips and
        // health bars are switched off.
        Singleton<SoundMgr>.Instance.PlaySound(3001, false);    //播放主界面音乐
        GameClient.Instance.InBattle = false;
        GameCenter.TipsPool.EnabledShowHurt = false;
        GameCenter.HealthbarPool.SetAllHealthbarActive(false);
    }

    eClickResult PrevLevel_Click(GameButton gb)
    {
        // The prefix decrement lowers the stored ID before loading; for example, 5 becomes 4 and
        // map 4 loads. At 1 or below, map 1 loads and the ID stays as it is.
        LoadLevel(GameClient.Instance.m_UserData.n_curMapID > 1 ? --GameClient.Instance.m_UserData.n_curMapID : 1);
        return eClickResult.None;
    }

    eClickResult NextLevel_Click(GameButton gb)
    {
        // The prefix increment stores the new ID before loading; for example, 4 becomes 5 and map
        // 5 loads.
        LoadLevel(++GameClient.Instance.m_UserData.n_curMapID);
        return eClickResult.None;
    }

    eClickResult RestartLevel_Click(GameButton gb)
    {
        // Replays the current map without changing the stored ID.
        LoadLevel(GameClient.Instance.m_UserData.n_curMapID);
        return eClickResult.None;
    }

    /// <summary>
    /// Timeline: the camera fade rises over 0 to 0.5 s and falls over 0.5 to 1 s, while the
    /// background rises to 0.6 alpha over 1 s. The map name slides in over 0.5 to 1.0 s and out
    /// over 2.0 to 2.5 s, and the start text slides in over 2.5 to 3.0 s. The background and start
    /// text then fade out over 4 to 5 s.
    /// </summary>
    void BattleBeginAnim(object obj)
    {

        // t1 is null only before the first run. After that, all eight earlier tweens are paused so
        // that a restarted sequence does not compete with the old one for the same widgets.
        if (t1 != null)
        {
            t1.Pause(); t2.Pause(); t3.Pause();
            t4.Pause(); t5.Pause(); t6.Pause(); fade1.Pause(); fade2.Pause();
        }

        sp_CameraFade.alpha = 0f;
        // Both fades read the sprite colour on each call, so fade2 starts from whatever alpha
        // fade1 left, normally 1.
        fade1 = DOTween.ToAlpha(() => { return sp_CameraFade.color; }, x => { sp_CameraFade.color = x; }, 1, 0.5f);
        fade2 = DOTween.ToAlpha(() => { return sp_CameraFade.color; }, x => { sp_CameraFade.color = x; }, 0, 0.5f).SetDelay(0.5f);

        battlestartBG.alpha = 0f;
        // 地图名字
        switch (BattleSystem.Instance.StageType)
        {
            case StageType.LegionInvasion:
                label_mapName.text = BattlefiledData.Instance.CorpsCheck[(int)obj].CheckName;
                break;
            case StageType.Normal:
                label_mapName.text = BattlefiledData.Instance.MapData[(int)obj].Name;
                break;
            case StageType.Titan:
                label_mapName.text = BattlefiledData.Instance.TitanCheck[(int)obj].CheckName;
                break;
            case StageType.Arena:
                label_mapName.text = GameCenter.LocalizeManager.Get("ArenaName");
                break;
        }

        // 地图名字 动画 从-800-->0 停留1.0秒 0-->800
        label_mapName.transform.SetLocalPositionX(-800f);
        label_battlestart.alpha = 1f;
        label_battlestart.transform.SetLocalPositionX(-800f);

        t1 = DOTween.To(() => { return 0f; }, (alpha) =>
        {
            battlestartBG.alpha = alpha;
        }, 0.6f, 1f).SetEase(Ease.Linear);

        // The getter returns an int, so this is an integer tween and the setter moves the label in
        // whole units from -800 to 0.
        t2 = DOTween.To(() => { return -800; }, (x) =>
        {
            label_mapName.transform.SetLocalPositionX(x);
        }, 0, 0.5f).SetDelay(0.5f);

        t3 = DOTween.To(() => { return 0; }, (x) =>
        {
            label_mapName.transform.SetLocalPositionX(x);
        }, 800, 0.5f).SetDelay(2f).OnComplete(() =>
        {
            label_mapName.transform.SetLocalPositionX(-800f);
        });

        // 战斗开始动画 从-800-->0 停留 1.0秒 后淡出
        t4 = DOTween.To(() => { return -800; }, (x) =>
        {
            label_battlestart.transform.SetLocalPositionX(x);
        }, 0, 0.5f).SetDelay(2.5f);

        // The getter reads the current alpha when the tween starts at 4 s. t1 finished at 1 s, so
        // it normally starts from 0.6.
        t5 = DOTween.To(() => { return battlestartBG.alpha; }, (alpha) =>
        {
            battlestartBG.alpha = alpha;
        }, 0f, 1f).SetEase(Ease.Linear).SetDelay(4f);

        t6 = DOTween.To(() => { return label_battlestart.alpha; }, (alpha) =>
        {
            label_battlestart.alpha = alpha;
        }, 0f, 1f).SetEase(Ease.Linear).SetDelay(4f).OnComplete(() =>
        {
            // After the fade, the start text is made opaque again but moved off to the left, so it
            // is hidden until t4 slides it back in.
            label_battlestart.alpha = 1;
            label_battlestart.transform.SetLocalPositionX(-800f);
        });
    }

    void PlayBossWarning(object obj)
    {
        // Six half-second yoyo loops give three fade-in and fade-out pairs, lasting 3 seconds in
        // total.
        BossWarningTween = DOTween.ToAlpha(() => { return sp_BossWarning.color; }, c => { sp_BossWarning.color = c; }, 1, 0.5f).SetLoops(6, LoopType.Yoyo);     
    }

    void StopBossWarning(object obj)
    {
         // BossWarningTween is assigned only in PlayBossWarning, so this handler expects that
         // message first. The alpha is then forced to 0, hiding the sprite even when it was paused
         // mid-flash.
         BossWarningTween.Pause();
         sp_BossWarning.alpha = 0f;
    }
}
