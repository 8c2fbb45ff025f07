/*
 * Drives the arena window: opening it sends a request, and the replies arrive as notifications
 * that fill the player's own panel and three challenger panels. GetOwnArenaData stores the
 * player's arena record in playerArenaData, which Buy_Click and OpenBuyPopup later read, so those
 * depend on that reply having been handled first. GetChallengerData sorts the challengers by
 * ranking and writes them into the three cached widget lists built in OnInit, and each challenge
 * button sends the challenger shown in its own slot. The challenge cooldown is shared through
 * ArenaManager's InCD and lastChallengeTime, which StartArenaCD or GetOwnArenaData set and each
 * FixedUpdate counts down.
 */
using DG.Tweening;
using S1;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIArena : UIWindow
{
    /// <summary>
    /// The player's own arena record from the last C2C_Open_Arena reply; it stays null until that
    /// reply is handled.
    /// </summary>
    private SCPlayerArenaData playerArenaData;
    /// <summary>
    /// One list per challenger slot, holding thirteen widgets in the fixed order OnInit adds them:
    /// name, badge, level, rank, power, reward caption, gold, diamond, first and second item
    /// counts, first and second item icons, challenge button. GetChallengerData reads them back by
    /// position, so both orders must change together.
    /// </summary>
    private ArrayList[] ChallengerUIArray = new ArrayList[3];
    /// <summary>
    /// Challengers from the last reply, sorted by ranking; index i is the one shown in slot i and
    /// the one sent by that slot's challenge button.
    /// </summary>
    private List<SCArenaDataDetail> list_challengerData = new List<SCArenaDataDetail>();
    public UILabel Title;
    public UILabel lab_PlayerName;
    public UISprite spr_PlayerMetal;
    public UILabel lab_PlayerLevel;
    public UILabel lab_PlayerRank;
    public UILabel lab_PlayerPower;
    public UILabel lab_PlayerReward;
    public UILabel lab_PlayerRewardGold;
    public UILabel lab_PlayerRewardDiamond;
    public UISprite sprite_PlayerRewardItemIcon1;
    public UISprite sprite_PlayerRewardItemIcon2;
    public UILabel lab_PlayerRewardItemCount1;
    public UILabel lab_PlayerRewardItemCount2;
    public UILabel lab_BattleTimes;
    public UILabel lab_BestRank;
    public UILabel lab_CDTime;

    public GameObject btn_tips;
    public GameObject btn_tipsClose;
    public GameObject btn_close;
    public GameObject btn_skill;
    public GameObject btn_battleInfo;
    public GameObject btn_change;
    public GameObject btn_quicken;
    public GameObject btn_buy; 
    public GameObject btn_rank; 
    public GameObject g_BuyPopup;
    public GameObject g_TipsPopup;
    public UILabel lab_content0;
    public UILabel lab_content1;
    public UILabel lab_Ok_Count;
    public GameObject btn_PopupOk;
    public GameObject btn_PopupCancel;

    /// <summary>
    /// Looks up the player panel, both popups and the buttons by child path under this window; the
    /// challenger widgets are looked up separately in OnInit.
    /// </summary>
    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "panel/title/GameLabel", ref  Title);
        QUtil.FindTo(transform, "btn_tips", ref btn_tips);
        QUtil.FindTo(transform, "btn_close", ref btn_close);
        QUtil.FindTo(transform, "btn_skill", ref btn_skill);
        QUtil.FindTo(transform, "btn_battleInfo", ref btn_battleInfo);
        QUtil.FindTo(transform, "btn_change", ref btn_change);
        QUtil.FindTo(transform, "Self/Bar/btn_Quicken", ref btn_quicken);
        QUtil.FindTo(transform, "Self/Bar/btn_Buy", ref btn_buy);
        QUtil.FindTo(transform, "Self/btn_rank", ref btn_rank);

        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_name", ref lab_PlayerName);
        QUtil.FindTo<UISprite>(transform, "Self/Labs/metal", ref spr_PlayerMetal);
        QUtil.FindTo<UILabel>(transform, "Self/Info/Head/lab_Lv", ref lab_PlayerLevel);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_rank", ref lab_PlayerRank);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_power", ref lab_PlayerPower);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/GameLabel", ref lab_PlayerReward);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_gold", ref lab_PlayerRewardGold);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_diamond", ref lab_PlayerRewardDiamond);
        QUtil.FindTo<UISprite>(transform, "Self/Labs/lab_gem/Sprite", ref sprite_PlayerRewardItemIcon1);
        QUtil.FindTo<UISprite>(transform, "Self/Labs/lab_chen/Sprite", ref sprite_PlayerRewardItemIcon2);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_gem", ref lab_PlayerRewardItemCount1);
        QUtil.FindTo<UILabel>(transform, "Self/Labs/lab_chen", ref lab_PlayerRewardItemCount2);
        QUtil.FindTo<UILabel>(transform, "Self/Bar/lab_todayNumber", ref lab_BattleTimes);
        QUtil.FindTo<UILabel>(transform, "Self/Bar/lab_cool", ref lab_CDTime);
        QUtil.FindTo<UILabel>(transform, "Self/Info/lab_tips", ref lab_BestRank);

        QUtil.FindTo(transform, "BuyPopup", ref g_BuyPopup);
        QUtil.FindTo<UILabel>(transform, "BuyPopup/content_0", ref lab_content0);
        QUtil.FindTo<UILabel>(transform, "BuyPopup/content_1", ref lab_content1);
        QUtil.FindTo<UILabel>(transform, "BuyPopup/buttons/btn_ok/Count", ref lab_Ok_Count);
        QUtil.FindTo(transform, "BuyPopup/buttons/btn_ok", ref btn_PopupOk);
        QUtil.FindTo(transform, "BuyPopup/buttons/btn_cancel", ref btn_PopupCancel);

        QUtil.FindTo(transform, "TipsPopup", ref g_TipsPopup);
        QUtil.FindTo(transform, "TipsPopup/mask", ref btn_tipsClose);
    }
    protected override void OnInit()
    {
        Title.text = GameCenter.LocalizeManager.Get("ArenaName");
        GameButton.Get(btn_tips).onClick = Tips_Click;
        GameButton.Get(btn_tipsClose, false, true).onClick = CloseTips_Click;
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_battleInfo).onClick = BattleInfo_Click;
        GameButton.Get(btn_change).onClick = Change_Click;
        GameButton.Get(btn_buy).onClick = Buy_Click;
        GameButton.Get(btn_rank).onClick = Rank_Click;
        GameButton.Get(btn_skill).onClick = Skill_Click;
        GameButton.Get(btn_PopupOk).onClick = Popup_OK_Click;
        GameButton.Get(btn_PopupCancel).onClick = Popup_Cancel_Click;

        // Slot i reads the children under Player_{i+1}, so the window needs Player_1 to Player_3
        // to match the three slots.
        for (int i = 0; i < ChallengerUIArray.Length; i++)
        {
            ChallengerUIArray[i] = new ArrayList();
            UILabel lab = null;
            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_name", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            UISprite sp = null;
            QUtil.FindTo<UISprite>(transform, string.Format("Player_{0}/Labs/metal", i + 1), ref sp);
            ChallengerUIArray[i].Add(sp);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Info/Head/lab_Lv", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_rank", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_power", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/GameLabel", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_gold", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_diamond", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_gem", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            QUtil.FindTo<UILabel>(transform, string.Format("Player_{0}/Labs/lab_chen", i + 1), ref lab);
            ChallengerUIArray[i].Add(lab);

            UISprite itemsp = null;
            QUtil.FindTo<UISprite>(transform, string.Format("Player_{0}/Labs/lab_gem/Sprite", i + 1), ref itemsp);
            ChallengerUIArray[i].Add(itemsp);

            QUtil.FindTo<UISprite>(transform, string.Format("Player_{0}/Labs/lab_chen/Sprite", i + 1), ref itemsp);
            ChallengerUIArray[i].Add(itemsp);

            GameObject btn = null;
            QUtil.FindTo(transform, string.Format("Player_{0}/btn_Button", i + 1), ref btn);
            ChallengerUIArray[i].Add(btn);
        }

        // Server replies come in as notifications, and these bind each one to the handler that
        // fills or updates the window.
        ListeningNotify(eNotifyMessage.C2C_Add_Arena_Challenger_Data, GetChallengerData);
        ListeningNotify(eNotifyMessage.C2C_Open_Arena, GetOwnArenaData);
        ListeningNotify(eNotifyMessage.C2C_Arena_Start_CD, StartArenaCD);
        ListeningNotify(eNotifyMessage.C2C_Arena_Buy_Times_Complete, QuickComplete);
        ListeningNotify(eNotifyMessage.C2C_ArenaReward, RankChangePop);
    }

    private eClickResult Popup_Cancel_Click(GameButton gb)
    {
        g_BuyPopup.SetActive(false);
        return eClickResult.None;
    }

    private eClickResult Popup_OK_Click(GameButton gb)
    {
        // The popup is hidden as soon as the request is sent; the result comes back later through
        // C2C_Arena_Buy_Times_Complete.
        MessagesSend.BuyArenaChallengeTimes();
        g_BuyPopup.SetActive(false);
        return eClickResult.None;
    }

    private eClickResult Skill_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UILearnOrChangeSkill", GameUIProxy.eUILayer.Popup, LearnSkillUIType.Arena);
        return eClickResult.None;
    }

    private eClickResult Rank_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIRank", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult Buy_Click(GameButton gb)
    {
        int vipLv = GameClient.Instance.m_UserData.n_vip;//Vip等级
        // The VIP table entry read here is the one at index vipLv + 1, and a positive sportsTimes
        // there opens the purchase popup.
        if (Singleton<GameVip>.Instance.dic_VipArray[vipLv + 1].sportsTimes > 0)
        {
            //可购入次数
            int totalEnableBuyCount = Singleton<GameVip>.Instance.dic_VipArray[vipLv + 1].sportsTimes;
            //剩余可购入次数
            int remainEnableBuyCount = Singleton<GameVip>.Instance.dic_VipArray[vipLv + 1].sportsTimes - playerArenaData.buyTimes;

            // For example, sportsTimes 3 with buyTimes 1 gives a total of 3 and 2 left.
            OpenBuyPopup(vipLv, totalEnableBuyCount, remainEnableBuyCount);
        }
        else
        {

            // Finds the first table index from 1 upward with a positive sportsTimes and reports
            // one less as the VIP level in the tip; if index 3 is the first, the tip names level
            // 2. If no entry qualifies, vip stays 0.
            int vip = 0;
            for (int i = 1; i < Singleton<GameVip>.Instance.dic_VipArray.Count; i++)
            {
                if (Singleton<GameVip>.Instance.dic_VipArray[i].sportsTimes > 0)
                {
                    vip = i - 1;
                    break;
                }
            }
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.GetFormat("ArenaNotEnoughBuy", vip), true);
        }

        return eClickResult.None;

    }

    /// <summary>
    /// Fills the purchase popup with text built from the VIP level and both counts, and sets the OK
    /// button count from a design table lookup.
    /// </summary>
    private void OpenBuyPopup(int vip, int maxBuyCount, int lastCount)
    {
        g_BuyPopup.SetActive(true);
        lab_content0.text = GameCenter.LocalizeManager.GetFormat("ArenaBuyPopupContent0", vip, maxBuyCount);
        lab_content1.text = GameCenter.LocalizeManager.GetFormat("ArenaBuyPopupContent1", lastCount);

        // Entry 15 of the GameDesign table holds "key:value" pairs separated by commas, and they
        // become a dictionary from purchase number to the shown value. A repeated key makes Add
        // throw.
        string[] intervalStr = TableManager.Singleton.GetTable<GameDesignTD>(eTableNames.GameDesign)[15].Value.Split(',');
        Dictionary<int, int> arenaBuyDic = new Dictionary<int, int>();
        foreach (string item in intervalStr)
        {
            arenaBuyDic.Add(int.Parse(item.Split(':')[0]), int.Parse(item.Split(':')[1]));
        }
        // Shows the value for the next purchase: with "1:20,2:50" and buyTimes 1 the label reads
        // 50. A key that is not in the table throws.
        lab_Ok_Count.text = arenaBuyDic[playerArenaData.buyTimes + 1].ToString();
    }

    /// <summary>
    /// Handles the bought-times reply by ending the cooldown at once, which also stops FixedUpdate
    /// from rewriting the countdown label.
    /// </summary>
    private void QuickComplete(object obj)
    {
        ArenaManager.Instance.InCD = false;
        lab_CDTime.text = GameCenter.LocalizeManager.Get("ArenaCDTimeComplete");
    }

    private eClickResult Change_Click(GameButton gb)
    {
        // Asks for a new set of challengers; the reply refreshes the slots through
        // GetChallengerData.
        MessagesSend.ArenaRandomNewChallenger();
        return eClickResult.None;
    }

    private eClickResult BattleInfo_Click(GameButton gb)
    {
        // Passes ArenaManager's notice list, which UIArenaInfo sorts and lists.
        GameCenter.WindowManager.OpenWindow("UIArenaInfo", GameUIProxy.eUILayer.Popup, ArenaManager.Instance.ArenaNotice);
        return eClickResult.None;
    }

    private eClickResult Tips_Click(GameButton gb)
    {
        g_TipsPopup.SetActive(true);
        return eClickResult.None;
    }

    private eClickResult CloseTips_Click(GameButton gb)
    {
        g_TipsPopup.SetActive(false);
        return eClickResult.None;
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }

    public override void OnOpenWindow(object data = null)
    {
        base.OnOpenWindow(data);
        // The window shows no arena data until the replies to this request arrive through the
        // notifications bound in OnInit.
        MessagesSend.OpenArena();

    }

    private void GetOwnArenaData(object data)
    {
        playerArenaData = data as SCPlayerArenaData;
        // Restores the cooldown start from the server timestamp so FixedUpdate counts from the
        // last challenge; InCD itself is left as it is.
        ArenaManager.Instance.lastChallengeTime = QUtils.TimeConvert.ConvertTimestamp(playerArenaData.lastChallengeTime);
        for (int i = 0; i < playerArenaData.skills.Count; i++)
        {
            // Skill keys are 1-based, so key 1 lands in arr_arenaSkills[0]. C2C_SaveSkillSetting
            // is sent only after all of them are copied.
            GameClient.Instance.arr_arenaSkills[playerArenaData.skills[i].key - 1] = playerArenaData.skills[i].value;
        }
        NotifySystem.Send(eNotifyMessage.C2C_SaveSkillSetting);
        // Badge sprites are numbered from 0, so badge 3 uses "badge_2".
        spr_PlayerMetal.spriteName = "badge_" + (GameClient.Instance.m_UserData.n_badge - 1);
        lab_PlayerName.text = GameClient.Instance.m_UserData.s_Name;
        lab_PlayerLevel.text = string.Format("Lv.{0}", GameClient.Instance.m_UserData.CurLevel);
        lab_PlayerRank.text = GameCenter.LocalizeManager.GetFormat("ArenaPlayerRank", playerArenaData.ranking);
        lab_PlayerPower.text = GameCenter.LocalizeManager.GetFormat("ArenaPlayerPower", GameClient.Instance.m_UserData.FightingCapacity);
        lab_PlayerReward.text = GameCenter.LocalizeManager.Get("ArenaReward");
        lab_BestRank.text = GameCenter.LocalizeManager.GetFormat("ArenaBestRank", playerArenaData.maxRanking);
        // Picks the first reward band whose PlaceMin to PlaceMax range, both ends included, holds
        // the player's ranking.
        ArenaRewardTD arena = ArenaManager.Instance.ArenaRewardDesc.Find(o =>
        {
            if (playerArenaData.ranking >= o.PlaceMin && playerArenaData.ranking <= o.PlaceMax)
            {
                return true;
            }
            return false;
        });
        lab_PlayerRewardGold.text = arena.CoinNum.ToString();
        lab_PlayerRewardDiamond.text = arena.DiamondNum.ToString();
        // ItemAward holds "id:count" pairs separated by commas, and only the first two are shown:
        // "101:2,205:1" gives icons from items 101 and 205 with counts 2 and 1.
        string[] itemStr = arena.ItemAward.Split(',');
        sprite_PlayerRewardItemIcon1.spriteName = Singleton<ItemMgr>.Instance.GetBaseData(int.Parse(itemStr[0].Split(':')[0])).IconName;
        sprite_PlayerRewardItemIcon2.spriteName = Singleton<ItemMgr>.Instance.GetBaseData(int.Parse(itemStr[1].Split(':')[0])).IconName;
        lab_PlayerRewardItemCount1.text = itemStr[0].Split(':')[1];
        lab_PlayerRewardItemCount2.text = itemStr[1].Split(':')[1];
        // Remaining battles are 5 minus battles used plus battles bought; battleTimes 3 and
        // buyTimes 1 shows 3.
        lab_BattleTimes.text = GameCenter.LocalizeManager.GetFormat("ArenaBattleTimes", (5 - playerArenaData.battleTimes + playerArenaData.buyTimes).ToString());
    }

    /// <summary>
    /// Fills the three challenger slots from an SCArenaData reply.
    /// </summary>
    private void GetChallengerData(object obj)
    {
        SCArenaData data = obj as SCArenaData;
        list_challengerData = data.detail;
        // Sorting ascending by ranking puts the smallest ranking number in slot 0, and the
        // challenge buttons use the same indices. The loop reads three entries, so the reply must
        // hold at least three.
        list_challengerData.Sort((x, y) => { return x.ranking.CompareTo(y.ranking); });

        for (int i = 0; i < ChallengerUIArray.Length; i++)
        {
            // n walks the slot list in the order OnInit filled it, one step per widget.
            int n = 0;
            ((UILabel)ChallengerUIArray[i][n++]).text = list_challengerData[i].name;
            ((UISprite)ChallengerUIArray[i][n++]).spriteName = "badge_" + (list_challengerData[i].medal - 1);
            ((UILabel)ChallengerUIArray[i][n++]).text = string.Format("Lv.{0}", list_challengerData[i].level.ToString());
            ((UILabel)ChallengerUIArray[i][n++]).text = GameCenter.LocalizeManager.GetFormat("ArenaPlayerRank", list_challengerData[i].ranking.ToString());
            ((UILabel)ChallengerUIArray[i][n++]).text = GameCenter.LocalizeManager.GetFormat("ArenaPlayerPower", list_challengerData[i].power.ToString());
            ((UILabel)ChallengerUIArray[i][n++]).text = GameCenter.LocalizeManager.Get("ArenaReward");
            // Same inclusive band lookup as for the player's own panel, using this challenger's
            // ranking.
            ArenaRewardTD arena = ArenaManager.Instance.ArenaRewardDesc.Find(o =>
            {
                if (list_challengerData[i].ranking >= o.PlaceMin && list_challengerData[i].ranking <= o.PlaceMax)
                {
                    return true;
                }
                return false;
            });
            ((UILabel)ChallengerUIArray[i][n++]).text = arena.CoinNum.ToString();
            ((UILabel)ChallengerUIArray[i][n++]).text = arena.DiamondNum.ToString();
            // Counts are set before icons here because the list stores the two count labels ahead
            // of the two icon sprites.
            string[] itemStr = arena.ItemAward.Split(',');
            ((UILabel)ChallengerUIArray[i][n++]).text = itemStr[0].Split(':')[1];
            ((UILabel)ChallengerUIArray[i][n++]).text = itemStr[1].Split(':')[1];
            ((UISprite)ChallengerUIArray[i][n++]).spriteName = Singleton<ItemMgr>.Instance.GetBaseData(int.Parse(itemStr[0].Split(':')[0])).IconName;
            ((UISprite)ChallengerUIArray[i][n++]).spriteName = Singleton<ItemMgr>.Instance.GetBaseData(int.Parse(itemStr[1].Split(':')[0])).IconName;
            // The button is the thirteenth list entry, and each slot binds its own handler;
            // assigning onClick again on every refresh replaces the earlier handler.
            switch (i)
            {
                case 0:
                    GameButton.Get(((GameObject)ChallengerUIArray[i][n++])).onClick = Challenge1_Click;
                    break;
                case 1:
                    GameButton.Get(((GameObject)ChallengerUIArray[i][n++])).onClick = Challenge2_Click;
                    break;
                case 2:
                    GameButton.Get((GameObject)ChallengerUIArray[i][n]).onClick = Challenge3_Click;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Sends the ranking and id of the challenger shown in slot 0, so the list must already hold
    /// that entry.
    /// </summary>
    private eClickResult Challenge1_Click(GameButton gb)
    {
        MessagesSend.ArenaBattle(list_challengerData[0].ranking, list_challengerData[0].id);
        return eClickResult.None;
    }
    private eClickResult Challenge2_Click(GameButton gb)
    {
        MessagesSend.ArenaBattle(list_challengerData[1].ranking, list_challengerData[1].id);
        return eClickResult.None;
    }
    private eClickResult Challenge3_Click(GameButton gb)
    {
        MessagesSend.ArenaBattle(list_challengerData[2].ranking, list_challengerData[2].id);
        return eClickResult.None;
    }

    /// <summary>
    /// Starts the cooldown clock from the local time at which this notification arrives.
    /// </summary>
    private void StartArenaCD(object obj)
    {
        ArenaManager.Instance.InCD = true;
        ArenaManager.Instance.lastChallengeTime = DateTime.Now;
    }

    /// <summary>
    /// Counts a 60-second cooldown from lastChallengeTime while InCD is set. With 45.3 s elapsed,
    /// 60 - 45 = 15, so the label shows (int)14.7 = 14; at 59 s the check 60 - 59 &lt;= 1 ends the
    /// cooldown and shows the finished text.
    /// </summary>
    private void FixedUpdate()
    {
        if (ArenaManager.Instance.InCD)
        {
            TimeSpan span = DateTime.Now - ArenaManager.Instance.lastChallengeTime;
            if (60 - (int)span.TotalSeconds <= 1)
            {
                ArenaManager.Instance.InCD = false;
                lab_CDTime.text = GameCenter.LocalizeManager.Get("ArenaCDTimeComplete");
            }
            else
            {
                lab_CDTime.text = GameCenter.LocalizeManager.GetFormat("ArenaCDTime", ((int)(60 - span.TotalSeconds)).ToString());
            }
        }

    }

    /// <summary>
    /// Passes the notification payload straight to UIArenaRewardPopup, which reads it as
    /// SCArenaReward.
    /// </summary>
    private void RankChangePop(object obj)
    {
        GameCenter.WindowManager.OpenWindow("UIArenaRewardPopup", GameUIProxy.eUILayer.Popup, obj);
    }
}
