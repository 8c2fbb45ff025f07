/*
 * Runs a step-by-step tutorial overlay. The step list arrives as the window's open data, and
 * GuideManager.Instance.n_step is the shared cursor into it. ImpGuide shows a step's dialog and
 * voice, and can wait for a target window and control. It moves that control under this window
 * with raised widget depth and freezes time until ClickContinue advances the cursor. It then
 * restores the control, saves progress when a step ends a segment, and either starts itself again
 * for the next step or resets the manager and closes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using QUtils;

public class UIGuideSystem : UIWindow
{
    public UISprite img_HeadIcon;
    public UISprite img_TxtBG;
    public UILabel lab_DialogueContent;
    public GameObject g_ClickIcon;
    public UILabel lab_ClickScreen;
    public GameObject btn_MaskButton;
    public Transform t_Dialog;
    /// <summary>
    /// Set from the open data in OnOpenWindow; it must not be null, and n_step must index into it
    /// when ImpGuide runs.
    /// </summary>
    List<GuideDes.GuideContent> list_content;
    private bool b_GuideEnd {          //假如步数等于 服务器表时进度，就认为已完成
        get {return GuideManager.Instance.n_step >= list_content.Count; }
    }
    /// <summary>
    /// Set by ClickContinue to release the frozen wait loop, and reset before the next step starts.
    /// </summary>
    private bool b_stepEnd;
    private Transform btn;
    /// <summary>
    /// The moved control's original parent, so it can be put back after the step; when it is null,
    /// the control is destroyed instead.
    /// </summary>
    private Transform originParent;
    private bool originActive;
    private SfxAudio voiceSource;

    protected override void OnInit()
    {
       
    }

    public override void BindComponent()
    {
        QUtil.FindTo<UISprite>(transform, "Dialog/HeadIcon", ref img_HeadIcon);
        QUtil.FindTo<UISprite>(transform, "Dialog/TxtBG", ref img_TxtBG);
        QUtil.FindTo<UILabel>(transform, "Dialog/TxtBG/txt", ref lab_DialogueContent);
        QUtil.FindTo(transform, "ClickIcon", ref g_ClickIcon);
        QUtil.FindTo<UILabel>(transform, "ClickContinue", ref lab_ClickScreen);
        QUtil.FindTo(transform, "Mask", ref btn_MaskButton);    //蒙板
        QUtil.FindTo(transform, "Dialog", ref t_Dialog);
    }

    public override void OnOpenWindow(object data)
    {
        base.OnOpenWindow(data);
        list_content = data as List<GuideDes.GuideContent>;
        StartCoroutine(ImpGuide());
    }

    private IEnumerator ImpGuide()
    {
        yield return new WaitForEndOfFrame();
        
        t_Dialog.SetLocalPositionY(list_content[GuideManager.Instance.n_step].Pos);
        lab_DialogueContent.text = list_content[GuideManager.Instance.n_step].Describe;

        //声音
        if (list_content[GuideManager.Instance.n_step].Voice != 0)
        {
            if (voiceSource != null)
            {
                voiceSource.Stop();
            }
            voiceSource = Singleton<SoundMgr>.Instance.PlaySound(list_content[GuideManager.Instance.n_step].Voice, true);
        }

        img_TxtBG.height = lab_DialogueContent.height + 100;   //文本强行填满文本框

        lab_ClickScreen.gameObject.SetActive(false);
        GameButton.Get(btn_MaskButton, false, true).onClick = null;
        if (!string.IsNullOrEmpty(list_content[GuideManager.Instance.n_step].Path))
        {
            // Path is a window name followed by a child path under it. For example, "A/B/C" waits
            // for window "A" and then finds "B/C" in it.
            string windowName = list_content[GuideManager.Instance.n_step].Path.Split('/')[0];
            string btnPath = list_content[GuideManager.Instance.n_step].Path.Remove(0, windowName.Length + 1);
            while (GameCenter.WindowManager.GetWindow(windowName) == null) { yield return 1; }  //等步骤相应的界面打开后才开始
            while (GameCenter.WindowManager.GetWindow(windowName).transform.Find(btnPath) == null) yield return 1;
            btn = GameCenter.WindowManager.GetWindow(windowName).transform.Find(btnPath);
            originParent = btn.parent;
            // Reparenting keeps the control's world position, so its local position and the click
            // icon's position now share this window's space; the scale is reset to one.
            btn.parent = transform;
            btn.localScale = Vector3.one;
            g_ClickIcon.transform.localPosition = btn.transform.localPosition;
            g_ClickIcon.SetActive(true);

            for (int i = 0; i < btn.GetComponentsInChildren<UIWidget>(true).Length; i++)  //关键步骤控件层级变高 这样引导才不会被覆盖
            {
                btn.GetComponentsInChildren<UIWidget>(true)[i].depth += 100;
            }

            btn.gameObject.SetActive(false);    //重新激活底层初始化
            btn.gameObject.SetActive(true);    //重新激活底层初始化
            GameButton gb = btn.GetComponentInChildren<GameButton>();
            // A control that has a GameButton advances the guide through its appendEvent. Without
            // one, the tap-anywhere label shows and the mask button advances instead.
            if (gb)
            {
                gb.Active = true;
                gb.appendEvent = ClickContinue;
            }
            else
            {
                g_ClickIcon.SetActive(false);
                lab_ClickScreen.gameObject.SetActive(true);
                GameButton.Get(btn_MaskButton, false, true).onClick = ClickContinue;
            }
        }
        else
        {
            g_ClickIcon.SetActive(false);
            lab_ClickScreen.gameObject.SetActive(true);
            GameButton.Get(btn_MaskButton, false, true).onClick = ClickContinue;
        }

        while (!b_stepEnd)  //步骤结束的 暂停游戏运行
        {
            Time.timeScale = 0;
            yield return 1;
        }
        // Undoes the step: widget depths drop back by 100 and the control returns to its parent,
        // with an active toggle to reinitialise it. If no parent was recorded, the control is
        // destroyed.
        if (btn != null)
        {
            for (int i = 0; i < btn.GetComponentsInChildren<UIWidget>(true).Length; i++)  //关键步骤控件层级变低
            {
                btn.GetComponentsInChildren<UIWidget>(true)[i].depth -= 100;
            }
            if (originParent != null)
            {
                btn.parent = originParent;
                if (btn.gameObject.activeInHierarchy)
                {
                    btn.gameObject.SetActive(false);
                    btn.gameObject.SetActive(true);
                }
                btn = null;
            }
            else
                Destroy(btn.gameObject);
        }
        GameButton.Get(btn_MaskButton, false, true).onClick = null;
        // ClickContinue has already incremented n_step, so n_step - 1 is the step that just
        // finished.
        if (list_content[GuideManager.Instance.n_step - 1].End)  //当这个步骤是临时引导结束的话就发包保存临时引导
        {
            MessagesSend.SendPlayerGuide(GameClient.Instance.n_GuideID + 1); //临时引导步骤
        }
        if (b_GuideEnd)  //当整个步骤完了就关闭界面 重置时间缩放
        {
            if (voiceSource != null)
            {
                voiceSource.Stop();
                voiceSource = null;
            }
            GuideManager.Instance.n_step = 0;
            GuideManager.Instance.b_BeginGuide = false;
            Time.timeScale = GuideManager.Instance.originTimeScale;
            GameClient.Instance.n_GuideID++;  //引导的流程是否结束
            Close();
        }
        else
        {
            // The flag must be reset before the restart; otherwise the next step's wait loop would
            // exit at once.
            b_stepEnd = false;
            StartCoroutine(ImpGuide());
        }
    }

    /// <summary>
    /// Clears appendEvent so later clicks on the control no longer advance the guide. The mask
    /// handler stays until ImpGuide sets it to null.
    /// </summary>
    private eClickResult ClickContinue(GameButton gb)
    {
        gb.appendEvent = null;
        GuideManager.Instance.n_step++;
        b_stepEnd = true;
        return eClickResult.None;
    }
}
