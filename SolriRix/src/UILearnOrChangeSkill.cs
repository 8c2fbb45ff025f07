/*
 * Lets the player browse owned skills by type, learn them and assign them to seven slots, then
 * save the layout for normal play or for the arena. OnOpenWindow copies the saved slot array into
 * skillIds, and every slot edit changes only that copy until Save_Click writes it back and sends
 * it. Three radio groups drive one another: the type tabs (rb_option), the slot bar (rb_skillSolt)
 * and the skill grid (rb_skillList). Choosing a slot moves to its type's tab, and choosing a tab
 * rebuilds the grid and may move the slot selection. The one action button has its click handler
 * swapped for each selected skill, and two notifications handle learn success and save completion.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DG.Tweening;
using S1;

public class UILearnOrChangeSkill : UIWindow
{
    public UILabel lab_title;
    public GameObject skillPrefab;
    public RadioButton rb_option;
    public RadioButton rb_skillList;
    public RadioButton rb_skillSolt;
    public UILabel lab_EquipSkillLabel;
    public GameObject btn_LearnOrChangeSkill;
    public GameObject btn_saveSkill;
    public UILabel lab_saveSkillLab;
    public GameObject btn_close;
    public UIGrid skillGrid;
    public GameIcon[] equipSkills;
    public GameIcon descIcon;
    public UILabel descName;
    public UILabel descMana;
    public NGUIWidgetAlign desc;
    /// <summary>
    /// Owned skills grouped by their Type value, filled once in OnInit; a type gets a key even when
    /// the player owns none of its skills.
    /// </summary>
    Dictionary<int, List<BattleSkillDesc>> m_skillDict;
    /// <summary>
    /// Working copy of the seven slots, indexed by slot position, where 0 means empty. It is
    /// rebuilt on every open, so unsaved edits are dropped.
    /// </summary>
    int[] skillIds;
    /// <summary>
    /// Grid item whose learn request is pending; set by Learn_Click, then used and cleared by
    /// LearnSkillSucc.
    /// </summary>
    GameObject btn_LearningSkill;
    /// <summary>
    /// Battle state saved when a Normal-mode window opens and restored in OnCloseWindow.
    /// </summary>
    GameState _gamestate;
    /// <summary>
    /// Chosen from the open data; decides whether arr_equipSkills or arr_arenaSkills is edited and
    /// saved.
    /// </summary>
    LearnSkillUIType type = LearnSkillUIType.Normal;

    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "title/Label", ref lab_title);
        QUtil.FindTo(transform, "Prefabs/skillItem", ref skillPrefab);
        QUtil.FindTo<RadioButton>(transform, "skillList/options", ref rb_option);
        QUtil.FindTo<UILabel>(transform, "skillList/equipSkillLabel", ref lab_EquipSkillLabel);
        QUtil.FindTo(transform, "skillList/btn_learnSkill", ref btn_LearnOrChangeSkill);
        QUtil.FindTo(transform, "skill_bar/btn_SaveSkill", ref btn_saveSkill);
        QUtil.FindTo<UILabel>(transform, "skill_bar/btn_SaveSkill/GameLabel", ref lab_saveSkillLab);
        QUtil.FindTo(transform, "skillList/btn_close", ref btn_close);
        QUtil.FindTo<RadioButton>(transform, "skill_bar/skills", ref rb_skillSolt);
        QUtil.FindTo<UIGrid>(transform, "skillList/skills/ScrollView/Grid", ref skillGrid);
        // The grid object carries the RadioButton itself, so the grid's children are its options.
        this.rb_skillList = this.skillGrid.GetComponent<RadioButton>();
        // Seven icons named skill_0 to skill_6; the loops elsewhere index these and skillIds with
        // the same i, so both must stay at seven.
        this.equipSkills = new GameIcon[7];
        for (int i = 0; i < equipSkills.Length; i++)
        {
            QUtil.FindTo<GameIcon>(transform, string.Format("skill_bar/skills/skill_{0}", i.ToString()), ref equipSkills[i]);
        }
        QUtil.FindTo<GameIcon>(transform, "skillList/skillDesc/GameIcon", ref descIcon);
        QUtil.FindTo<UILabel>(transform, "skillList/skillDesc/lab_name", ref descName);
        QUtil.FindTo<UILabel>(transform, "skillList/skillDesc/lab_manaDesc", ref descMana);
        QUtil.FindTo<NGUIWidgetAlign>(transform, "skillList/skillDesc/desc", ref desc);
    }

    protected override void OnInit()
    {
        Dictionary<int, BattleSkillDesc> skillDesc = BattleSkillManager.Instance.SkillDesc;
        m_skillDict = new Dictionary<int, List<BattleSkillDesc>>();
        foreach (KeyValuePair<int, BattleSkillDesc> item in skillDesc)
        {
            // Skills of type None never get a tab or a grid entry.
            if (item.Value.Type == (int)SkillType.None)
            {
                continue;
            }
            // The key is created before the ownership check, so Option_Change builds an empty grid
            // for such a type instead of skipping it.
            if (!m_skillDict.ContainsKey(item.Value.Type))
            {
                m_skillDict[item.Value.Type] = new List<BattleSkillDesc>();
            }
            if (GameClient.Instance.m_MyPlayerData.list_Skills.Contains(item.Value.Id))
            {
                m_skillDict[item.Value.Type].Add(item.Value);
            }
        }

        // Uses += while the other buttons use =, because SkillSelect_Change removes and re-adds
        // the action handlers one by one; this first Replace_Click is removed there.
        GameButton.Get(btn_LearnOrChangeSkill).onClick += Replace_Click;
        GameButton.Get(btn_saveSkill).onClick = Save_Click;
        GameButton.Get(btn_close).onClick = Close_Click;

        rb_option.OnChange = Option_Change;
        rb_skillSolt.OnChange = SkillSlotSelect_Change;
        rb_skillList.OnChange = SkillSelect_Change;
        // The learn notification updates the button and grid item; the save notification closes
        // the window.
        ListeningNotify(eNotifyMessage.C2C_SkillLearnSucc, LearnSkillSucc);
        ListeningNotify(eNotifyMessage.C2C_SaveSkillSetting, SaveSkillSetting);
    }
    /// <summary>
    /// Fills the description panel for the chosen grid skill and sets the action button's text and
    /// handler. Items with no appendInfo are ignored.
    /// </summary>
    void SkillSelect_Change(int index, GameButton gb)
    {
        if (gb.appendInfo != null)
        {
            BattleSkillDesc bsd = (BattleSkillDesc)gb.appendInfo;
            descIcon.SetIcon(eIconType.skill, bsd.Skillicon);
            descName.TextLocalize("learnSkillNameFormat", bsd.Name, BattleSkillManager.Instance.SkillFactorys[bsd.Id].GetSkillLevel(BattleActorMgr.Instance.ActorPlayer).ToString());
            descMana.TextLocalize("manaDescFormat", BattleSkillManager.Instance.GetSkillCost(bsd.Id).ToString());
            string skillType;
            if (bsd.Type == (int)SkillType.Passive)
            {
                skillType = GameCenter.LocalizeManager.Get("passive");
            }
            else
            {
                skillType = GameCenter.LocalizeManager.Get("magic");
            }
            // Effective cooldown is FinalCDTime × (1 − SkillCDLowered), e.g. 10 × (1 − 0.2) = 8.
            // Widget 0 gets cooldown and type, widget 2 the expanded text, and Align re-lays the
            // panel after the text changes.
            desc.GetWidget<UILabel>(0).TextLocalize("learnSkillAttrDescFormat", (bsd.FinalCDTime * (1 - BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.SkillCDLowered).val)).ToString(), skillType);

            desc.GetWidget<UILabel>(2).text = FillSkillDesc(bsd);
            desc.Align();
            // Removing all four handlers first leaves exactly one action handler attached after
            // this method; removing a delegate that is not attached has no effect.
            GameButton.Get(btn_LearnOrChangeSkill).onClick -= LearnByDiamond_Click;
            GameButton.Get(btn_LearnOrChangeSkill).onClick -= Replace_Click;
            GameButton.Get(btn_LearnOrChangeSkill).onClick -= Learn_Click;
            GameButton.Get(btn_LearnOrChangeSkill).onClick -= UnloadSkill_Click;
            // The chosen skill is already in the chosen slot. Non-Magic skills get an unload
            // button; Magic skills show the equipped label and hide the button, so they cannot be
            // unloaded here.
            if (skillIds[rb_skillSolt.SelectIndex] == bsd.Id)
            {
                if (bsd.Type != (int)SkillType.Magic)
                {
                    btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("unloadSkill");
                    // The label's child sprite is shown only in the Unlearn case, where the label
                    // carries bsd.Gold.
                    btn_LearnOrChangeSkill.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().alpha = 0;
                    GameButton.Get(btn_LearnOrChangeSkill).onClick += UnloadSkill_Click;
                    lab_EquipSkillLabel.gameObject.SetActive(false);
                    btn_LearnOrChangeSkill.gameObject.SetActive(true);
                }
                else
                {
                    lab_EquipSkillLabel.gameObject.SetActive(true);
                    btn_LearnOrChangeSkill.gameObject.SetActive(false);
                }
            }
            else
            {
                // LearnState is the value Option_Change set on this item when the grid was built.
                switch (gb.GetComponent<GameLearnSkill>().LearnState)
                {
                    case SkillLearnState.Unlearn:
                        btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("learnSkill", bsd.Gold);
                        btn_LearnOrChangeSkill.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().alpha = 1;
                        GameButton.Get(btn_LearnOrChangeSkill).onClick += Learn_Click;
                        break;
                    case SkillLearnState.Lock:
                        // A locked skill with a nonzero Diamond price gets the purchase handler;
                        // with Diamond 0 no handler is attached, so clicking does nothing.
                        if (bsd.Diamond != 0)
                        {
                            btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("learnLevelCanBuy", bsd.NeedLevel);
                            GameButton.Get(btn_LearnOrChangeSkill).onClick += LearnByDiamond_Click;
                        }
                        else
                        {
                            btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("learnLevel", bsd.NeedLevel);
                        }
                        btn_LearnOrChangeSkill.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().alpha = 0;
                        break;
                    case SkillLearnState.Learned:
                        btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("replaceSkill");
                        btn_LearnOrChangeSkill.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().alpha = 0;
                        GameButton.Get(btn_LearnOrChangeSkill).onClick += Replace_Click;
                        break;
                }
                // Every branch for a skill not in the current slot shows the button and hides the
                // equipped label.
                lab_EquipSkillLabel.gameObject.SetActive(false);
                btn_LearnOrChangeSkill.gameObject.SetActive(true);
            }
        }
    }

    eClickResult UnloadSkill_Click(GameButton gb)
    {
        // Clears only the working slot; nothing is sent until Save_Click.
        ChangeSkillSoltId(rb_skillSolt.SelectIndex, 0);
        this.rb_skillList.RefreshTrigger();
        return eClickResult.None;
    }

    /// <summary>
    /// Expands placeholders of the form {kind[=id]:key1[,key2]:fmt} in the description. Kind "s"
    /// reads the skill table and any other kind reads the buff table. The optional id picks the
    /// entry, defaulting to this skill. The value is tag[key1] + (level − 1) × tag[key2]; e.g.
    /// {s:dmg,dmgUp:n} with dmg 100, dmgUp 20 at level 3 gives 140. The result is wrapped in an
    /// NGUI color tag [hex]…[-] chosen by this skill's element.
    /// </summary>
    public string FillSkillDesc(BattleSkillDesc bsd)
    {
        string finalDesc = bsd.Description;
        // Matches a non-whitespace run inside braces; the lazy quantifier stops at the first
        // closing brace.
        Match matchFlags = Regex.Match(finalDesc, @"{(\S+?)}");
        while (matchFlags.Success)
        {
            string[] subFlag = matchFlags.Groups[1].Value.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
            // Placeholders with fewer than three colon parts are left in the text unchanged.
            if (subFlag.Length > 2)
            {
                string[] flagType = subFlag[0].Split(new char[] { '=' }, System.StringSplitOptions.RemoveEmptyEntries);
                string[] attrKeys = subFlag[1].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                int descKey;
                if (flagType.Length > 1)
                {
                    descKey = int.Parse(flagType[1]);
                }
                else
                {
                    descKey = bsd.Id;
                }
                BattleSkillDesc forThisSkillDesc = BattleSkillManager.Instance.SkillDesc[bsd.Id];
                // The level always comes from this skill, even when the id points at another skill
                // or buff.
                int lv = BattleSkillManager.Instance.SkillFactorys[bsd.Id].GetSkillLevel(BattleActorMgr.Instance.ActorPlayer);
                if (flagType[0].Equals("s"))
                {
                    if (BattleSkillManager.Instance.SkillDesc.ContainsKey(descKey))
                    {
                        BattleSkillDesc sd = BattleSkillManager.Instance.SkillDesc[descKey];
                        float output = sd.dic_tagToValue[attrKeys[0]];
                        if (attrKeys.Length > 1)
                        {
                            output += (lv - 1) * sd.dic_tagToValue[attrKeys[1]];
                        }
                        string str = string.Empty;
                        switch (subFlag[2])
                        {
                            case "%":
                                // "%" scales by 0.01 before adding the sign, so 1500 shows as 15%.
                                // "n" rounds to an integer and "f" keeps up to two decimals, and
                                // with either a value of 0 prints nothing because '#' digits are
                                // optional. Any other format gives an empty string.
                                str = string.Format("{0}%", (output * 0.01f).ToString("G"));
                                break;
                            case "n":
                                str = output.ToString("#");
                                break;
                            case "f":
                                str = output.ToString("#.##");
                                break;
                        }

                        GameString.eColor desColor = GetElementColor(forThisSkillDesc.ElementType);
                        // Replace swaps every copy of this placeholder text. NextMatch keeps
                        // walking the original string, so edits to finalDesc do not shift later
                        // matches.
                        finalDesc = finalDesc.Replace(matchFlags.Value, string.Format("[{1}]{0}[-]", str, GameString.GetHexColor(desColor)));
                    }
                }
                else
                {
                    // Placeholders whose id is missing from the chosen table stay unreplaced.
                    if (BattleSkillManager.Instance.buffDesc.ContainsKey(descKey))
                    {
                        BattleSkillBuffDesc sbd = BattleSkillManager.Instance.buffDesc[descKey];
                        float output = sbd.dic_tagToValue[attrKeys[0]];
                        if (attrKeys.Length > 1)
                        {
                            output += (lv - 1) * sbd.dic_tagToValue[attrKeys[1]];
                        }
                        string str = string.Empty;
                        switch (subFlag[2])
                        {
                            case "%":
                                str = string.Format("{0}%", (output * 0.01f).ToString("G"));
                                break;
                            case "n":
                                str = output.ToString("#");
                                break;
                            case "f":
                                str = output.ToString("#.##");
                                break;
                        }
                        GameString.eColor desColor = GetElementColor(forThisSkillDesc.ElementType);
                        finalDesc = finalDesc.Replace(matchFlags.Value, string.Format("[{1}]{0}[-]", str, GameString.GetHexColor(desColor)));
                    }
                }
            }
            matchFlags = matchFlags.NextMatch();
        }
        return finalDesc;
    }

    /// <summary>
    /// Maps an element type to a text color; unlisted elements get white.
    /// </summary>
    static GameString.eColor GetElementColor(int skillElement)
    {
        switch (skillElement)
        {
            case (int)SkillElementalType.Ice:
                return GameString.eColor.Blue;
            case (int)SkillElementalType.Fire:
                return GameString.eColor.Red;
            case (int)SkillElementalType.Arcane:
                return GameString.eColor.Purple;
            case (int)SkillElementalType.Dark:
                return GameString.eColor.Black;
            default:
                return GameString.eColor.White;
        }
    }


    /// <summary>
    /// Keeps the tab and grid in line with the chosen slot; the tab index is the slot's type minus
    /// 1. Example: slot 5 is type 4, so tab 3. If that tab is already shown, the grid selects the
    /// skill equipped in the slot, or item 0 when it is not in the list. An empty slot changes
    /// nothing. Otherwise only the tab is switched.
    /// </summary>
    void SkillSlotSelect_Change(int index, GameButton gb)
    {
        int opIndex = GetSkillSlotType(index) - 1;
        if (opIndex == rb_option.SelectIndex)
        {
            int selectRadio = 0;
            int skillId = skillIds[rb_skillSolt.SelectIndex];
            if (skillId == 0)
                return;
            //find skill;
            selectRadio = rb_skillList.Find(find => ((BattleSkillDesc)find.appendInfo).Id == skillId);
            if (selectRadio < 0)
            {
                selectRadio = 0;
            }
            rb_skillList.SetRadio(selectRadio, true);
        }
        else
        {
            rb_option.SetRadio(opIndex, true);
        }
    }

    /// <summary>
    /// Slot layout: slot 0 is type 1, slots 1–2 type 2, slot 3 type 3, slots 4–6 type 4.
    /// Out-of-range slots count as type 1.
    /// </summary>
    static int GetSkillSlotType(int slot)
    {
        switch (slot)
        {
            case 0:
            default:
                return 1;
            case 1:
            case 2:
                return 2;
            case 3:
                return 3;
            case 4:
            case 5:
            case 6:
                return 4;
        }
    }

    /// <summary>
    /// Returns the slot to edit for a type, preferring an empty one. Types 1 and 3 have a single
    /// slot. Type 2 takes slot 2 only when slot 1 is filled and slot 2 is empty. Type 4 takes the
    /// first empty slot from 4 to 6. When every slot of the type is filled, its first slot is
    /// returned.
    /// </summary>
    int FindEmptySkillSolt(int type)
    {
        int slot = 0;
        switch (type)
        {
            default:
            case 1:
                slot = 0;
                break;
            case 2:
                slot = 1;
                if (skillIds[1] != 0 && skillIds[2] == 0)
                {
                    slot = 2;
                }
                break;
            case 3:
                slot = 3;
                break;
            case 4:
                slot = 4;
                for (int i = slot; i < 7; i++)
                {
                    if (skillIds[i] == 0)
                    {
                        slot = i;
                        break;
                    }
                }
                break;
        }
        return slot;
    }

    /// <summary>
    /// Rebuilds the grid for the tab's type (index + 1) and sets each item's learn state. It then
    /// picks the item to select and moves the slot selection if that slot belongs to another type.
    /// </summary>
    void Option_Change(int index, GameButton gb)
    {
        int skillType = index + 1;
        if (m_skillDict.ContainsKey(skillType))
        {
            List<BattleSkillDesc> skills = m_skillDict[skillType];
            // Sorts the stored list in place by required level, so the order stays in m_skillDict.
            skills.Sort((x, y) => x.NeedLevel.CompareTo(y.NeedLevel));
            int skillId = skillIds[rb_skillSolt.SelectIndex];
            int resetIndex = -1;

            skillGrid.AddChilds<GameLearnSkill>(skillPrefab, skills.Count, (icon, i) =>
            {
                icon.name = skills[i].Id.ToString();
                icon.AutoAddCollider = true;
                icon.Active = true;
                icon.SetIcon(eIconType.skill, skills[i].Skillicon);
                icon.appendInfo = skills[i];
                // Learned takes priority; otherwise the player's current level decides between
                // Unlearn and Lock.
                if (GameClient.Instance.list_LearnedSkills.Contains(skills[i].Id))
                {
                    icon.ChangeState(SkillLearnState.Learned);
                }
                else if (GameClient.Instance.m_UserData.CurLevel >= skills[i].NeedLevel)
                {
                    icon.ChangeState(SkillLearnState.Unlearn);
                }
                else
                {
                    icon.ChangeState(SkillLearnState.Lock);
                }
                if (skillId == skills[i].Id)
                {
                    resetIndex = i;
                }
            });
            // When the current slot's skill is not in this list, the first skill that sits in no
            // slot is chosen. If all are equipped, resetIndex stays −1.
            if (resetIndex == -1)
            {
                for (int i = 0; i < skills.Count; i++)
                {
                    bool noEquiped = false;
                    for (int j = 0; j < skillIds.Length; j++)
                    {
                        if (skillIds[j] == skills[i].Id)
                        {
                            noEquiped = true;
                            break;
                        }
                    }
                    if (!noEquiped)
                    {
                        resetIndex = i;
                        break;
                    }
                }
            }
            rb_skillList.Resets(resetIndex);
        }
        // Runs even when the type has no entry, moving the slot bar to a slot of this type.
        if (GetSkillSlotType(rb_skillSolt.SelectIndex) != skillType)
        {
            int slot = FindEmptySkillSolt(skillType);
            rb_skillSolt.SetRadio(slot, true);
        }
    }

    eClickResult Learn_Click(GameButton gb)
    {
        // Only remembers the item and sends the request; the grid and button change when the
        // success notification arrives.
        btn_LearningSkill = this.rb_skillList.Current.gameObject;
        BattleSkillDesc bsd = (BattleSkillDesc)rb_skillList.Current.appendInfo;
        MessagesSend.LearnSkill(bsd.Id);
        return eClickResult.None;
    }

    eClickResult LearnByDiamond_Click(GameButton gb)
    {
        var ui = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
        // Switches the main bar and opens the mall popup with the skill id as its data.
        ui.SwitchButtons(4);
        GameCenter.WindowManager.OpenWindow("UIMall", GameUIProxy.eUILayer.Popup, ((BattleSkillDesc)rb_skillList.Current.appendInfo).Id);
        return eClickResult.None;
    }

    /// <summary>
    /// Marks the pending item Learned and turns the button into a replace button. It then refreshes
    /// the tab red dots, since one fewer skill is learnable.
    /// </summary>
    void LearnSkillSucc(object obj)
    {
        if (btn_LearningSkill != null)
        {
            btn_LearningSkill.GetComponent<GameLearnSkill>().ChangeState(SkillLearnState.Learned);
        }
        btn_LearnOrChangeSkill.transform.GetChild(0).GetComponent<UILabel>().TextLocalize("replaceSkill");
        btn_LearnOrChangeSkill.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().alpha = 0;
        GameButton.Get(btn_LearnOrChangeSkill).onClick -= LearnByDiamond_Click;
        GameButton.Get(btn_LearnOrChangeSkill).onClick += Replace_Click;
        GameButton.Get(btn_LearnOrChangeSkill).onClick -= Learn_Click;
        btn_LearningSkill = null;
        CheckOptionReddot();
    }

    /// <summary>
    /// Puts the chosen grid skill into the chosen slot. If it sits in another slot, that slot is
    /// cleared first, so a skill never occupies two slots. Example: skill 12 in slot 4 with slot 6
    /// selected leaves slot 4 at 0 and slot 6 at 12.
    /// </summary>
    eClickResult Replace_Click(GameButton gb)
    {
        BattleSkillDesc bsd = (BattleSkillDesc)rb_skillList.Current.appendInfo;
        for (int i = 0; i < skillIds.Length; i++)
        {
            if (i != rb_skillSolt.SelectIndex && skillIds[i] == bsd.Id)
            {
                skillIds[i] = 0;
                break;
            }
        }
        ChangeSkillSoltId(rb_skillSolt.SelectIndex, bsd.Id);
        this.rb_skillList.RefreshTrigger();
        return eClickResult.None;
    }

    /// <summary>
    /// Writes only the working array and redraws every slot icon.
    /// </summary>
    void ChangeSkillSoltId(int index, int id)
    {
        skillIds[index] = id;
        UpdateSkillSolt();
    }

    /// <summary>
    /// Acts only when the working slots differ from the saved ones and the current stage is not
    /// Arena. Each nonzero slot is sent as key slot + 1 and value skill id; e.g. {5,0,8,0,0,0,0}
    /// sends (1,5) and (3,8). The window closes later, when C2C_SaveSkillSetting arrives.
    /// </summary>
    eClickResult Save_Click(GameButton gb)
    {
        if (isChangeSkill() && BattleSystem.Instance.StageType != StageType.Arena)
        {
            switch (type)
            {
                case LearnSkillUIType.Normal:
                    // Normal saves start a change cooldown whose length is design value 10; the
                    // timer callback clears the flag. OnOpenWindow reads this flag to block the
                    // save button.
                    GameClient.Instance.b_SkillChangeInCD = true;
                    GameClient.Instance.timer_SkillCDTime = TimerManager.Instance.SetTimer(Singleton<GameDesignMgr>.Instance.GetDesignValue(10), o=> GameClient.Instance.b_SkillChangeInCD = false, null, "Skill Change CD", false, false);
                    skillIds.CopyTo(GameClient.Instance.arr_equipSkills, 0);
                    List<KIVIStruct> skillList = new List<KIVIStruct>();
                    for (int i = 0; i < GameClient.Instance.arr_equipSkills.Length; i++)
                    {
                        if (GameClient.Instance.arr_equipSkills[i] != 0){
                            skillList.Add(new KIVIStruct{ key = i + 1, value = GameClient.Instance.arr_equipSkills[i] });
                        }
                    }
                    MessagesSend.UseSkillSet(skillList);
                    break;
                case LearnSkillUIType.Arena:
                    skillIds.CopyTo(GameClient.Instance.arr_arenaSkills, 0);
                    List<KIVIStruct> arenaList = new List<KIVIStruct>();
                    for (int i = 0; i < GameClient.Instance.arr_arenaSkills.Length; i++)
                    {
                        if (GameClient.Instance.arr_arenaSkills[i] != 0)
                        {
                            arenaList.Add(new KIVIStruct{ key = i + 1, value = GameClient.Instance.arr_arenaSkills[i] });
                        }
                    }
                    MessagesSend.SetArenaSkills(arenaList);
                    break;
            }
        }
        return eClickResult.None;
    }

    void SaveSkillSetting(object obj)
    {
        Close(true);
    }

    eClickResult Close_Click(GameButton gb)
    {
        // Unsaved changes ask for confirmation, unless the cooldown is running or the stage is
        // Arena. Otherwise the window closes and the edits are lost, since skillIds is rebuilt on
        // the next open.
        if (isChangeSkill() && !GameClient.Instance.b_SkillChangeInCD && BattleSystem.Instance.StageType != StageType.Arena)
        {
            GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("learnCloseUITips"), this.EnterCloseUI);
        }
        else
        {
            Close(true);
        }
        return eClickResult.None;
    }

    /// <summary>
    /// Compares slot by slot against the saved array for the current mode; any other mode reports
    /// no change.
    /// </summary>
    bool isChangeSkill()
    {
        for (int i = 0; i < skillIds.Length; i++)
        {
            if (type == LearnSkillUIType.Normal)
            {
                if (GameClient.Instance.arr_equipSkills[i] != skillIds[i])
                {
                    return true;
                }
            }
            else if (type == LearnSkillUIType.Arena)
            {
                if (GameClient.Instance.arr_arenaSkills[i] != skillIds[i])
                {
                    return true;
                }
            }
        }
        return false;
    }
    private void EnterCloseUI(object obj)
    {
        Close(true);
    }

    void InitSkillSolt()
    {
        UpdateSkillSolt();
        // SkillSlotSelect_Change is this radio group's OnChange handler, so the tab and grid
        // follow slot 0.
        rb_skillSolt.SetRadio(0, true);
    }

    void UpdateSkillSolt()
    {
        for (int i = 0; i < skillIds.Length; i++)
        {
            int skillId = skillIds[i];
            if (skillId > 0)
            {
                string icon = BattleSkillManager.Instance.SkillDesc[skillId].Skillicon;
                equipSkills[i].SetIcon(eIconType.skill, icon);
            }
            else
            {
                // The icon type is set before SetEmptyIcon because an empty slot has no skill to
                // set it.
                equipSkills[i].m_type = eIconType.skill;
                equipSkills[i].SetEmptyIcon();
            }
        }
    }

    public override void OnOpenWindow(object data)
    {
        base.OnOpenWindow(data);
        // data must be a boxed int; unboxing anything else throws before the window is set up.
        type = (LearnSkillUIType)(int)data;
        switch (type)
        {
            case LearnSkillUIType.Normal:
                lab_title.text = GameCenter.LocalizeManager.Get("learnOrChangeSkillTitle");
                _gamestate = BattleSystem.Instance.GameState;
                // Normal mode pauses the battle and records the pause start; OnCloseWindow
                // restores the state and calls GetPauseTime.
                BattleSystem.Instance.GameState = GameState.Pause;
                BattleSystem.Instance.SetPauseStartTime();
                if (GameClient.Instance.b_SkillChangeInCD)
                {
                    // Remaining cooldown shown as the truncated seconds plus 1, e.g. 4.3 shows 5.
                    lab_saveSkillLab.text = GameCenter.LocalizeManager.GetFormat("changeSkillCD", (int)GameClient.Instance.timer_SkillCDTime.f_ResidualTime + 1);
                    GameButton.Get(btn_saveSkill).Active = false;
                }
                else
                {
                    lab_saveSkillLab.text = GameCenter.LocalizeManager.Get("saveChange");
                }
                skillIds = new int[7];
                GameClient.Instance.arr_equipSkills.CopyTo(skillIds, 0);
                InitSkillSolt();
                break;
            case LearnSkillUIType.Arena:
                lab_title.text = GameCenter.LocalizeManager.Get("learnOrChangeSkillTitle_Arena");
                // The arena save label differs only while an arena battle is running.
                if (BattleSystem.Instance.StageType == StageType.Arena && BattleSystem.Instance.GameState == GameState.Running)
                {
                    lab_saveSkillLab.text = GameCenter.LocalizeManager.Get("saveChange_arena");
                }
                else
                {
                    lab_saveSkillLab.text = GameCenter.LocalizeManager.Get("saveChange");
                }
                skillIds = new int[7];
                GameClient.Instance.arr_arenaSkills.CopyTo(skillIds, 0);
                InitSkillSolt();
                break;
        }
        CheckOptionReddot();
    }

    /// <summary>
    /// Gives a red dot to every tab whose type has at least one learnable skill and removes it from
    /// the rest. The tab index is Type − 1.
    /// </summary>
    void CheckOptionReddot()
    {
        var list = BattleSkillManager.Instance.GetCanLearnSkill();
        List<int> skillTypeList = new List<int>();
        for (int i = 0; i < list.Count; i++)
        {
            var bsd = list[i];
            int skillType = bsd.Type - 1;
            if (!skillTypeList.Contains(skillType))
            {
                skillTypeList.Add(skillType);
            }
        }
        for (int i = 0; i < rb_option.Count; i++)
        {
            var op = rb_option.GetOpetion(i);
            if (op != null && skillTypeList.Contains(i))
            {
                GameUIExtend.AttachReddot(op.transform, new Vector3(64, 41));
            }
            else
            {
                GameUIExtend.RemoveReddot(op.transform);
            }
        }
    }

    public override void OnCloseWindow(bool destroy)
    {
        // The Unity object check skips the restore once the battle system is gone; Arena mode
        // never changed the state.
        if (type == LearnSkillUIType.Normal && BattleSystem.Instance)
        {
            BattleSystem.Instance.GameState = _gamestate;
            BattleSystem.Instance.GetPauseTime();
        }
    }
}
