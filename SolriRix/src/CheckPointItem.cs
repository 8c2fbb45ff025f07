/*
 * Fills one stage entry in a stage list from a MapDesc and handles its button. BindComponent must
 * run first, because SetData writes into the labels, button and star sprites that it looks up by
 * child path. SetData keeps the MapDesc and reads the player's highest reached map ID and the
 * per-stage records in GameClient.checkDataList. From these it decides whether the button is
 * usable, picks the button text and explanation line, and lights one star sprite per earned star.
 * Enter_Click later reads the kept MapDesc and the same records to either request the three-star
 * reward or restart battle on this map.
 */
using UnityEngine;
using System.Collections.Generic;
using S1;

public class CheckPointItem : MonoBehaviour,IItem<MapDesc>,IBindComponent
{
    public UILabel checkName;

    public UILabel checkLevel;

    public UILabel checkExplain;

    public UILabel clickLabel;

    public GameObject checkEnter;

    /// <summary>
    /// Slots 0 to 2 hold the first to third star; SetData turns on the first N slots for N earned
    /// stars.
    /// </summary>
    public UISprite[] checkStarArray = new UISprite[3];

    /// <summary>
    /// Filled from the children bg1 to bg3; SetData never changes these sprites.
    /// </summary>
    public UISprite[] checkStarBGArray = new UISprite[3];

    /// <summary>
    /// The MapDesc from the last SetData call; Enter_Click and GetCheckInfo read it, so it is null
    /// until SetData runs.
    /// </summary>
    private MapDesc saveMap;

    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(this.transform, "lab_name", ref checkName);

        QUtil.FindTo<UILabel>(this.transform, "lab_lvl", ref checkLevel);

        QUtil.FindTo<UILabel>(this.transform, "lab_desc", ref checkExplain);

        QUtil.FindTo(this.transform, "btn_click", ref checkEnter);

        QUtil.FindTo<UILabel>(this.transform, "btn_click/Label", ref clickLabel);

        // Child path suffixes run 1 to 3 while array slots run 0 to 2, hence the i - 1.
        for (int i = 1; i <= 3; i++)
        {
            QUtil.FindTo<UISprite>(this.transform, "stars/star_" + i, ref checkStarArray[i - 1]);
        }

        for (int i = 1; i <= 3; i++)
        {
            QUtil.FindTo<UISprite>(this.transform, "stars/bg" + i, ref checkStarBGArray[i - 1]);
        }
    }

    public void SetData(MapDesc data)
    {
        //保存当前数据
        this.saveMap = data;

        // The handler is assigned with =, so calling SetData again on a reused item replaces it
        // instead of adding a second one.
        GameButton.Get(checkEnter.gameObject).onClick = Enter_Click;

        checkName.text = data.Name;


        // Both bounds are padded to two digits: LevelMin 5 and LevelMax 12 give lv.05~12.
        checkLevel.text = "lv." + data.LevelMin.ToString("00") + "~" + data.LevelMax.ToString("00");

        // The label and sprite are reset to the default enter state first, because the later
        // branches override them only in some cases; a reused item would otherwise keep text from
        // an earlier stage.
        clickLabel.text = BaseUI.GetLocalizeText("checkEnterTo");

        this.checkEnter.GetComponent<UISprite>().spriteName = "ui_common_60";

        // Unlock rule with a recorded max map ID M: maps 1 to M are open, and map M+1 opens only
        // if map M's record has at least 2 stars. Later maps stay locked. For example, with M = 4
        // and map 4 at 1 star, map 5 is gray and unclickable. If map M has no record, map M+1 is
        // also locked.
        if (GameClient.Instance.m_UserData.n_curMaxMapID != 0)
        {
            //当前地图已通关或者抵达当前通关地图
            if (data.ID <= GameClient.Instance.m_UserData.n_curMaxMapID)
            {
                this.checkEnter.GetComponent<UISprite>().color = Color.white;
                this.checkEnter.GetComponent<BoxCollider>().enabled = true;
            }
            else if (data.ID == GameClient.Instance.m_UserData.n_curMaxMapID + 1)
            {
                if (GameClient.Instance.checkDataList.ContainsKey(GameClient.Instance.m_UserData.n_curMaxMapID))
                {
                    if (GameClient.Instance.checkDataList[GameClient.Instance.m_UserData.n_curMaxMapID].star >= 2)
                    {
                        this.checkEnter.GetComponent<UISprite>().color = Color.white;
                        this.checkEnter.GetComponent<BoxCollider>().enabled = true;
                    }
                    else
                    {
                        this.checkEnter.GetComponent<UISprite>().color = Color.gray;
                        this.checkEnter.GetComponent<BoxCollider>().enabled = false;
                    }
                }
                else
                {
                    this.checkEnter.GetComponent<UISprite>().color = Color.gray;
                    this.checkEnter.GetComponent<BoxCollider>().enabled = false;
                }
            }
            else
            {
                this.checkEnter.GetComponent<UISprite>().color = Color.gray;
                this.checkEnter.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            // With no max map recorded (the value 0), only map ID 1 is open.
            if (data.ID == 1)
            {
                this.checkEnter.GetComponent<UISprite>().color = Color.white;
                this.checkEnter.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                this.checkEnter.GetComponent<UISprite>().color = Color.gray;
                this.checkEnter.GetComponent<BoxCollider>().enabled = false;
            }
        }

        Dictionary<int, S1.SCPlayerStageData> dicCheckData = GameClient.Instance.checkDataList;

        //当前关卡阻碍修改
        if (BattleSystem.Instance.StageType == StageType.Normal && GameClient.Instance.m_UserData.n_curMapID == data.ID)
        {
            clickLabel.text = BaseUI.GetLocalizeText("checkIsBattle");
            this.checkEnter.GetComponent<UISprite>().color = Color.white;
            this.checkEnter.GetComponent<UISprite>().spriteName = "ui_common_44";
        }

        int i_Star = 0;


        // For a map with no record, i_Star stays 0, so no star sprites are lit below.
        if (dicCheckData.ContainsKey(data.ID))
        {
            i_Star = dicCheckData[data.ID].star;

            // saveMap was set to data at the top, so saveMap.ID and data.ID are the same key here.
            // Three stars with received == 0 means an unclaimed reward: the button switches to the
            // claim label and sprite, and the explanation names the reward type and count.
            if (dicCheckData[saveMap.ID].received == 0 && dicCheckData[saveMap.ID].star == 3)
            {
                clickLabel.text = BaseUI.GetLocalizeText("checkGetReward");
                this.checkEnter.GetComponent<UISprite>().spriteName = "ui_common_03";

                string s_Explain = BaseUI.GetLocalizeText("checkHaveReward");

                string s_Reward = string.Empty;

                // Award type 1 gets the first reward name in orange; any other type value gets the
                // second name in blue.
                if (BattlefiledData.Instance.MapData[this.saveMap.ID].StarThreeAwardType == 1)
                {
                    s_Reward = "金币";


                    s_Reward = GameString.SetStringColor(s_Reward, GameString.eColor.Orange);
                }
                else
                {
                    s_Reward = "钻石";


                    s_Reward = GameString.SetStringColor(s_Reward, GameString.eColor.Blue);
                }

                this.checkExplain.text = string.Format(s_Explain, s_Reward, BattlefiledData.Instance.MapData[this.saveMap.ID].StarThreeAwardCount);

                // Enabling the collider here overrides any lock set above, so the reward can be
                // claimed whatever the unlock rule decided.
                this.checkEnter.GetComponent<BoxCollider>().enabled = true;

            }
            else
            {
                // A claimed three-star stage shows its best-time text, with useTime formatted by
                // TimeConvert.
                if (dicCheckData[this.saveMap.ID].star == 3)
                {
                    GameUIExtend.TextLocalize(checkExplain, "checkFastTime",
                        GameString.SetStringColor(QUtils.TimeConvert.FormatLongToTimeString(dicCheckData[data.ID].useTime), GameString.eColor.Green));
                }

            }

            // These three checks run in sequence, and each can overwrite checkExplain, so the
            // lowest unmet goal wins. For star = 1, the under-3 check writes the three-star time
            // limit, the under-2 check then replaces it with the two-star limit, and the under-1
            // check is skipped.
            if (dicCheckData[this.saveMap.ID].star < 3)
            {

                string s_Explain = BaseUI.GetLocalizeText("checkCrossTimeLimit");

                // Only elements 1 and 2 of the colon-split TransTime result are used, so that
                // string needs at least three fields or the indexing throws.
                string[] si_Times = MethodTools.TransTime((int)BattlefiledData.Instance.MapData[this.saveMap.ID].StarThreeCondition).Split(':');

                this.checkExplain.text = string.Format(s_Explain,
                    GameString.SetStringColor("3", GameString.eColor.Orange),
                    GameString.SetStringColor(si_Times[1], GameString.eColor.Green),
                    GameString.SetStringColor(si_Times[2], GameString.eColor.Green));
            }

            if (dicCheckData[this.saveMap.ID].star < 2)
            {
                string s_Explain = BaseUI.GetLocalizeText("checkCrossTimeLimit");

                string[] si_Times = MethodTools.TransTime((int)BattlefiledData.Instance.MapData[this.saveMap.ID].StarTwoCondition).Split(':');

                this.checkExplain.text = string.Format(s_Explain,
                    GameString.SetStringColor("2", GameString.eColor.Orange),
                    GameString.SetStringColor(si_Times[1], GameString.eColor.Green),
                    GameString.SetStringColor(si_Times[2], GameString.eColor.Green));
            }
            if (dicCheckData[this.saveMap.ID].star < 1)
            {
                // With zero stars, a stage whose PreLevelID is non-zero names that previous level
                // in green; PreLevelID is itself used as a MapData key.
                if (BattlefiledData.Instance.MapData[this.saveMap.ID].PreLevelID != 0)
                {
                    string s_Explain = BaseUI.GetLocalizeText("checkCanFight");

                    string s_Levelare = BattlefiledData.Instance.MapData[BattlefiledData.Instance.MapData[this.saveMap.ID].PreLevelID].Name;

                    s_Levelare = GameString.SetStringColor(s_Levelare, GameString.eColor.Green);

                    this.checkExplain.text = string.Format(s_Explain, s_Levelare);
                }
                else
                {
                    string s_Explain = BaseUI.GetLocalizeText("checkCrossTimeLimit");

                    string[] si_Times = MethodTools.TransTime((int)BattlefiledData.Instance.MapData[this.saveMap.ID].StarTwoCondition).Split(':');

                    this.checkExplain.text = string.Format(s_Explain, GameString.SetStringColor("1", GameString.eColor.Orange), 
                        GameString.SetStringColor(si_Times[1], GameString.eColor.Green), 
                        GameString.SetStringColor(si_Times[2], GameString.eColor.Green));
                }
            }

        }
        else
        {
            // A map with no record gets the same text as a zero-star record: the previous level's
            // name, or a time-limit line when PreLevelID is 0.
            if (BattlefiledData.Instance.MapData[this.saveMap.ID].PreLevelID != 0)
            {
                string s_Explain = BaseUI.GetLocalizeText("checkCanFight");

                string s_Levelare = BattlefiledData.Instance.MapData[BattlefiledData.Instance.MapData[this.saveMap.ID].PreLevelID].Name;

                s_Levelare = GameString.SetStringColor(s_Levelare, GameString.eColor.Green);

                this.checkExplain.text = string.Format(s_Explain, s_Levelare);
            }
            else
            {
                string s_Explain = BaseUI.GetLocalizeText("checkCrossTimeLimit");

                string[] si_Times = MethodTools.TransTime((int)BattlefiledData.Instance.MapData[this.saveMap.ID].StarTwoCondition).Split(':');

                this.checkExplain.text = string.Format(s_Explain, GameString.SetStringColor("1", GameString.eColor.Orange), 
                        GameString.SetStringColor(si_Times[1], GameString.eColor.Green), 
                        GameString.SetStringColor(si_Times[2], GameString.eColor.Green));
            }
        }

        // Stars are lit by position: with i_Star = 2, slots 0 and 1 are shown and slot 2 is
        // hidden.
        for (int i = 0; i < checkStarArray.Length; i++)
        {
            if (i < i_Star)
            {
                checkStarArray[i].gameObject.SetActive(true);
            }
            else
            {
                checkStarArray[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// In a normal stage, an unclaimed three-star stage sends a reward request instead of being
    /// entered. Any other recorded stage becomes the current map, battle restarts on it, and
    /// SwitchButtons(0) is called on the main bar window.
    /// </summary>
    public eClickResult Enter_Click(GameButton go)
    {

        Dictionary<int, S1.SCPlayerStageData> dicCheckData = GameClient.Instance.checkDataList;

        if (BattleSystem.Instance.StageType == StageType.Normal)
        {

            if (dicCheckData.ContainsKey(this.saveMap.ID))
            {

                if (dicCheckData[this.saveMap.ID].star == 3)
                {
                    if (dicCheckData[this.saveMap.ID].received == 0)
                    {
                        MessagesSend.ReceiveStageRewards(this.saveMap.ID);
                    }
                    else
                    {
                        GameClient.Instance.m_UserData.n_curMapID = this.saveMap.ID;

                        BattleSystem.Instance.Restart(GameClient.Instance.m_UserData.n_curMapID);

                        UIMainBar windows = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

                        windows.SwitchButtons(0);
                    }
                }
                else
                {
                    GameClient.Instance.m_UserData.n_curMapID = this.saveMap.ID;

                    BattleSystem.Instance.Restart(GameClient.Instance.m_UserData.n_curMapID);

                    UIMainBar windows = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

                    windows.SwitchButtons(0);
                }

            }
            else
            {
                // A stage with no record restarts only if it is not already the current map. If it
                // is the current map, only the main bar is switched, so battle on that map carries
                // on.
                if (GameClient.Instance.m_UserData.n_curMapID != this.saveMap.ID)
                {
                    GameClient.Instance.m_UserData.n_curMapID = this.saveMap.ID;

                    BattleSystem.Instance.Restart(GameClient.Instance.m_UserData.n_curMapID);

                    UIMainBar windows = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

                    windows.SwitchButtons(0);
                }
                else
                {
                    UIMainBar windows = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

                    windows.SwitchButtons(0);
                }
            }
        }
        else
        {
            // Outside a normal stage, a click always moves to this map and restarts, with no
            // reward or record checks.
            GameClient.Instance.m_UserData.n_curMapID = this.saveMap.ID;

            BattleSystem.Instance.Restart(GameClient.Instance.m_UserData.n_curMapID);

            UIMainBar windows = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

            windows.SwitchButtons(0);
        }

        return eClickResult.None;
    }

    /// <summary>
    /// Returns the MapDesc kept by SetData, or null before SetData has been called.
    /// </summary>
    public MapDesc GetCheckInfo()
    {
        return this.saveMap;
    }

}
