/*
 * Lists arena battle notices in a scroll grid, newest first. The notice list arrives as the
 * window's open data; OnOpenWindow sorts it and hands it to QUtil.AddList, which calls
 * CreateNoticeInfo for each notice with a grid item made from the item prefab. Each item gets its
 * text from a localized format chosen by the notice's result, and the same result picks both the
 * win or fail mark and a red or green flag.
 */
using DG.Tweening;
using S1;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIArenaInfo : UIWindow
{
    public GameObject btn_close;
    public UIGrid gd_grid;
    public GameObject pfb_item;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "btn_close", ref btn_close);
        QUtil.FindTo<UIGrid>(transform, "Scroll View/Grid", ref gd_grid);
        QUtil.FindTo(transform, "Prefabs/Item", ref pfb_item);
    }
    /// <summary>
    /// Sprite names for the notice flag: red for the Challenge results, green for all the others.
    /// </summary>
    private const string RedFlagName = "ui_common_91";
    private const string GreenFlagName = "ui_common_94";

    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }

    public override void OnOpenWindow(object data = null)
    {
        base.OnOpenWindow(data);

        List<SCPlayerArenaNotice> list = data as List<SCPlayerArenaNotice>;

        // Sorting by time ascending and then reversing leaves the newest notice first. The list
        // passed in is sorted in place.
        list.Sort((x, y) => { return x.time.CompareTo(y.time); });//按时间排序
        list.Reverse();

        QUtil.AddList<SCPlayerArenaNotice>(gd_grid, pfb_item, list, CreateNoticeInfo);
    }

    private void CreateNoticeInfo(GameObject go, int index, SCPlayerArenaNotice notice)
    {

        // Each grid item is named after its notice id.
        go.name = notice.id;
        DateTime time = QUtils.TimeConvert.ConvertTimestamp(notice.time);
        UILabel lab_Text = null;
        QUtil.FindTo<UILabel>(go.transform, "lab_Text", ref lab_Text);
        // The key is "ArenaNoticeInfo_" plus the result's enum name, for example
        // ArenaNoticeInfo_ChallengeSuccess. The format receives month, day, hour, minute, player
        // id, name and ranking in that order.
        string typeStr = string.Format("{0}{1}", "ArenaNoticeInfo_", notice.result.ToString());
        lab_Text.text = GameCenter.LocalizeManager.GetFormat(typeStr, time.Month, time.Day, time.Hour,
            time.Minute, notice.playerId, notice.name, notice.ranking);

        GameObject win = null, fail = null;
        UISprite sp_Flag = null;
        UILabel lab_Flag = null;
        // For a win the "fail" child is hidden, and for anything else the "win" child is hidden.
        if (notice.result == ArenaNoticeType.ChallengeSuccess || notice.result == ArenaNoticeType.DefensiveSuccess)
        {
            QUtil.FindTo(go.transform, "fail", ref fail);
            fail.SetActive(false);
        }
        else
        {
            QUtil.FindTo(go.transform, "win", ref win);
            win.SetActive(false);
        }
        QUtil.FindTo<UISprite>(go.transform, "Flag", ref sp_Flag);
        QUtil.FindTo<UILabel>(go.transform, "Flag/Label", ref lab_Flag);
        // The two Challenge results get the red Challenge flag. Every other result gets the green
        // Defence flag.
        if (notice.result == ArenaNoticeType.ChallengeSuccess || notice.result == ArenaNoticeType.ChallengeFailed)
        {
            sp_Flag.spriteName = RedFlagName;
            lab_Flag.text = GameCenter.LocalizeManager.Get("ArenaNoticeFlagLabel_Challenge");
        }
        else
        {
            sp_Flag.spriteName = GreenFlagName;
            lab_Flag.text = GameCenter.LocalizeManager.Get("ArenaNoticeFlagLabel_Defence");
        }
    }


}
