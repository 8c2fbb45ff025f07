/*
 * Drives the home-city screen. BindComponent looks up ten button objects by child name, and OnInit
 * wraps each one in a GameButton whose click handler opens or toggles another window on the Popup
 * layer. Each time the window opens, OnOpenWindow re-checks the buttons that carry a function id.
 * A button whose open data has an unmet level or stage requirement is grayed, deactivated and
 * labelled with a localized tip; once the requirements are met, the gray and the tip are removed
 * again. BindComponent must have filled the fields before OnInit and OnOpenWindow run, since both
 * dereference them.
 */
using UnityEngine;
using S1;

public class UIHomeCity : UIWindow
{

    public GameObject btn_mijing;

    public GameObject btn_feiting;

    public GameObject btn_baoshigongfang;

    public GameObject btn_dijingshangren;

    public GameObject btn_jingjichang;

    public GameObject btn_tiejiangpu;

    public GameObject btn_shichang;

    public GameObject btn_paihangbang;

    public GameObject btn_youxiang;

    public GameObject btn_signin;

    /// <summary>
    /// The path strings must match the child names in this window's hierarchy for the fields to be
    /// filled.
    /// </summary>
    public override void BindComponent()
    {
        QUtil.FindTo(transform, "btn_mijing", ref btn_mijing);
        QUtil.FindTo(transform, "btn_feiting", ref btn_feiting);
        QUtil.FindTo(transform, "btn_baoshigongfang", ref btn_baoshigongfang);
        QUtil.FindTo(transform, "btn_dijingshangren", ref btn_dijingshangren);
        QUtil.FindTo(transform, "btn_jingjichang", ref btn_jingjichang);
        QUtil.FindTo(transform, "btn_tiejiangpu", ref btn_tiejiangpu);
        QUtil.FindTo(transform, "btn_shichang", ref btn_shichang);
        QUtil.FindTo(transform, "btn_paihangbang", ref btn_paihangbang);
        QUtil.FindTo(transform, "btn_youxiang", ref btn_youxiang);
        QUtil.FindTo(transform, "btn_signin", ref btn_signin);

    }

    /// <summary>
    /// Eight buttons get a positive openingFunctionId for ButtonUnknowCheck to look up, while
    /// btn_youxiang and btn_signin only get a handler here.
    /// </summary>
    protected override void OnInit()
    {
        GameButton gameButton = GameButton.Get(btn_mijing);
        gameButton.openingFunctionId = 9;
        gameButton.onClick = MiJing_Click;
        GameButton gameButton2 = GameButton.Get(btn_feiting);
        gameButton2.openingFunctionId = 12;
        gameButton2.onClick = FeiTing_Click;
        GameButton gameButton3 = GameButton.Get(btn_baoshigongfang);
        gameButton3.openingFunctionId = 7;
        gameButton3.onClick = BaoShiGongFang_Click;
        GameButton gameButton4 = GameButton.Get(btn_dijingshangren);
        gameButton4.openingFunctionId = 1;
        gameButton4.onClick = DiJingShangRen_Click;
        GameButton gameButton5 = GameButton.Get(btn_jingjichang);
        gameButton5.openingFunctionId = 8;
        gameButton5.onClick = JingJiChang_Click;
        GameButton gameButton6 = GameButton.Get(btn_tiejiangpu);
        gameButton6.openingFunctionId = 6;
        gameButton6.onClick = TieJiangPu_Click;
        GameButton gameButton7 = GameButton.Get(btn_shichang);
        gameButton7.openingFunctionId = 2;
        gameButton7.onClick = ShiChang_Click;
        GameButton gameButton8 = GameButton.Get(btn_paihangbang);
        gameButton8.openingFunctionId = 3;
        gameButton8.onClick = PaiHangBang_Click;
        GameButton gameButton9 = GameButton.Get(btn_youxiang);
        gameButton9.onClick = YouXiang_Click;
        GameButton gameButton10 = GameButton.Get(btn_signin);
        gameButton10.onClick = Signin_Click;
    }

    /// <summary>
    /// Like the other handlers below, this opens a window on the Popup layer with no data and
    /// returns eClickResult.None.
    /// </summary>
    private eClickResult Signin_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIActivity", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    /// <summary>
    /// Re-runs on every open so the lock state follows the player's current level and progress;
    /// btn_signin is not passed in and is not grayed here.
    /// </summary>
    public override void OnOpenWindow(object data)
    {
        ButtonUnknowCheck(btn_mijing);
        ButtonUnknowCheck(btn_feiting);
        ButtonUnknowCheck(btn_baoshigongfang);
        ButtonUnknowCheck(btn_dijingshangren);
        ButtonUnknowCheck(btn_jingjichang);
        ButtonUnknowCheck(btn_tiejiangpu);
        ButtonUnknowCheck(btn_shichang);
        ButtonUnknowCheck(btn_paihangbang);
        ButtonUnknowCheck(btn_youxiang);
    }

    /// <summary>
    /// Returns without changes for objects with no GameButton, with an id of 0 or less, or whose id
    /// has no open data.
    /// </summary>
    private void ButtonUnknowCheck(GameObject go)
    {
        GameButton gameButton = go.GetComponent<GameButton>();
        if (!(gameButton != null) || gameButton.openingFunctionId <= 0)
        {
            return;
        }
        FunctionOpenData functionOpenData = Singleton<FunctionOpenMgr>.Instance.Query(gameButton.openingFunctionId);
        if (functionOpenData == null)
        {
            return;
        }
        // A zero requirement is ignored; a positive one locks when it exceeds the player's value.
        // Example: level 10 with CurLevel 8 locks, while level 0 and passStage 5 with
        // n_curMaxMapID 5 stays open, since 5 > 5 is false.
        bool flag = (functionOpenData.level > 0 && functionOpenData.level > GameClient.Instance.m_UserData.CurLevel) || (functionOpenData.passStage > 0 && functionOpenData.passStage > GameClient.Instance.m_UserData.n_curMaxMapID);
        UISpriteGray uISpriteGray = go.GetComponent<UISpriteGray>();
        if (flag)
        {
            // The gray component is added on the first lock and kept afterwards, which is how the
            // else branch recognises a button that was locked before.
            if (uISpriteGray == null)
            {
                uISpriteGray = go.AddComponent<UISpriteGray>();
            }
            uISpriteGray.enabled = true;
            gameButton.Active = false;
            // A positive level always selects the level tip, even when only the stage condition
            // failed. Example: level 10 formats functionOpen_tips1 with "10"; level 0 and
            // passStage 5 formats functionOpen_tips2 with "5".
            string text = (functionOpenData.level <= 0) ? GameCenter.LocalizeManager.GetFormat("functionOpen_tips2{0}", functionOpenData.passStage.ToString()) : GameCenter.LocalizeManager.GetFormat("functionOpen_tips1{0}", functionOpenData.level.ToString());
            AddUnknowTips(go.transform, text);
        }
        else if (uISpriteGray != null)
        {
            // Only reached for a button grayed at an earlier open, because a never-locked button
            // has no UISpriteGray; it re-enables the button and removes the tip.
            uISpriteGray.enabled = false;
            gameButton.Active = true;
            // This name must stay identical to the one AddUnknowTips creates, or the tip survives
            // the unlock.
            Transform transform = go.transform.Find("__unknowTips__");
            if (transform != null)
            {
                Object.Destroy(transform.gameObject);
            }
        }
    }

    /// <summary>
    /// Creates the tip label once and reuses it on later checks, so repeated opens update the text
    /// instead of stacking new children.
    /// </summary>
    private void AddUnknowTips(Transform parent, string text)
    {
        string text2 = "__unknowTips__";
        Transform transform = parent.Find(text2);
        UILabel uILabel = null;
        if (transform == null)
        {
            GameObject gameObject = new GameObject(text2);
            gameObject.transform.SetParent(parent);
            uILabel = gameObject.AddComponent<UILabel>();
            // NGUI renders higher depths later, so this keeps the label drawn over the button's
            // own widgets.
            uILabel.depth = 100;
            // Scale and position are reset after parenting so the label sits at the button's local
            // origin at unit scale, whatever the parent's transform is.
            gameObject.transform.localScale = Vector3.one;
            gameObject.transform.localPosition = Vector3.zero;
            GameCenter.FontManager.SetFont(uILabel, eGameFont.DefaultFont);
            uILabel.fontSize = 30;
            // ResizeFreely lets the label grow to fit whichever tip text is set.
            uILabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            uILabel.effectStyle = UILabel.Effect.Outline;
            uILabel.effectColor = Color.red;
            uILabel.color = Color.white;
            uILabel.applyGradient = false;
        }
        else
        {
            uILabel = transform.GetComponent<UILabel>();
        }
        uILabel.text = text;
    }

    private eClickResult YouXiang_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIEmail", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult PaiHangBang_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIRank", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult ShiChang_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIMall", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult TieJiangPu_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIBlacksmith", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult JingJiChang_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIArena", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult DiJingShangRen_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIGloblinShop", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult BaoShiGongFang_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIGem", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult FeiTing_Click(GameButton gb)
    {
        // Uses ToggleWindow, unlike most handlers here, which call OpenWindow.
        GameCenter.WindowManager.ToggleWindow("UIMap", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    private eClickResult MiJing_Click(GameButton gb)
    {
        // Passes 0 as the window data, where the other handlers pass null.
        GameCenter.WindowManager.ToggleWindow("UIExpedition", GameUIProxy.eUILayer.Popup, 0);
        return eClickResult.None;
    }
}
