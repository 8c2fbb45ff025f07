/*
 * Runs the settings window: volume sliders, a role-reselect button and a sub-panel for redeem
 * codes. Slider positions load from PlayerPrefs, defaulting to 1. Finishing a drag only sends a
 * notification; the handlers listening for it apply the slider's current value to AudioManager, so
 * volume changes go through NotifySystem. The redeem sub-panel is shown and hidden in place by
 * toggling inputPanel, without closing the window.
 */
using System;
using UnityEngine;
using UIFw;

public class UISystemSetting : UIWindow
{
    public GameObject btn_close;
    public GameObject btn_reselect;
    public GameObject btn_inputCDKey;
    public UIScrollBar gameAudio;
    public UIScrollBar bgm;
    public UIScrollBar offlinePush;

    public GameObject inputPanel;
    public GameObject btn_inputClose;//输入兑换码离开按钮
    public GameObject btn_redeem;//兑换按钮
    public UIInput inputBar;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "panel/btn_close", ref btn_close);
        QUtil.FindTo(transform, "panel/btn_selectRole", ref btn_reselect);
        QUtil.FindTo(transform, "panel/btn_inputCDKey", ref btn_inputCDKey);
        QUtil.FindTo<UIScrollBar>(transform, "panel/audio/scrollBar", ref gameAudio);
        QUtil.FindTo<UIScrollBar>(transform, "panel/BGM/scrollBar", ref bgm);
        QUtil.FindTo<UIScrollBar>(transform, "panel/offlinePush/scrollBar", ref offlinePush);
        QUtil.FindTo(transform, "InputPanel", ref inputPanel);
        QUtil.FindTo(transform, "InputPanel/btn_close", ref btn_inputClose);
        QUtil.FindTo(transform, "InputPanel/btn_redeem", ref btn_redeem);
        QUtil.FindTo<UIInput>(transform, "InputPanel/input", ref inputBar);
    }
    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_inputCDKey).onClick = InputCDKey_Click;
        GameButton.Get(btn_inputClose).onClick = InputClose_Click;
        GameButton.Get(btn_reselect).onClick = Reselect_Click;     //点击重选角色
        GameButton.Get(btn_redeem).onClick = Redeem_Click;         
        // With no saved SFXvolume or BGSvolume value, the sliders start at 1.
        gameAudio.value = PlayerPrefs.GetFloat("SFXvolume", 1);
        bgm.value = PlayerPrefs.GetFloat("BGSvolume", 1);
        gameAudio.onDragFinished = SFX_DragFinished;
        bgm.onDragFinished = BGS_DragFinished;
        // Any sender of these messages makes the window apply its own slider value, not a value
        // carried in the message.
        ListeningNotify(eNotifyMessage.C2C_Change_BGS_Volume, ChangeBGSVolume, false);
        ListeningNotify(eNotifyMessage.C2C_Change_SFX_Volume, ChangeSFXVolume, false);
    }

    private eClickResult Redeem_Click(GameButton gb)
    {
        string cdKey = inputBar.value;
        // A null or empty code sends nothing, but the sub-panel closes either way.
        if (!String.IsNullOrEmpty(cdKey))
        {
            MessagesSend.UseCDKey(cdKey);
        }
        InputClose_Click(gb);
        return eClickResult.None;
    }

    /// <summary>
    /// 点击重选角色
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult Reselect_Click(GameButton gb)
    {
        // Only switches the game state; this window is not closed here.
        GameCenter.StateController.SwitchState("reselectrole");
        return eClickResult.None;
    }

    /// <summary>
    /// 背景声音
    /// </summary>
    private void BGS_DragFinished()
    {
        NotifySystem.Send(eNotifyMessage.C2C_Change_BGS_Volume, null);
    }

    /// <summary>
    /// 改变背景声音
    /// </summary>
    /// <param name="obj"></param>
    private void ChangeBGSVolume(object obj)
    {
        // Reads the slider when the message arrives, so the final position of the drag is used.
        AudioManager.Instance.SetVolume(this.bgm.value, AudioSourceType.BGS);
    }

    private void SFX_DragFinished()
    {
        NotifySystem.Send(eNotifyMessage.C2C_Change_SFX_Volume, null);
    }

    /// <summary>
    /// 游戏声音
    /// </summary>
    /// <param name="obj"></param>
    private void ChangeSFXVolume(object obj)
    {
        AudioManager.Instance.SetVolume(this.gameAudio.value, AudioSourceType.SFX);
    }

    /// <summary>
    /// 兑换码界面close按钮
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult InputClose_Click(GameButton gb)
    {
        // Hides only the code panel; the settings window stays open.
        inputPanel.SetActive(false);
        return eClickResult.None;
    }

    /// <summary>
    /// 兑换码按钮
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult InputCDKey_Click(GameButton gb)
    {
        inputPanel.SetActive(true);

        return eClickResult.None;
    }

    

    private eClickResult Close_Click(GameButton gb)
    {
        Close(false);
        return eClickResult.None;
    }
}
