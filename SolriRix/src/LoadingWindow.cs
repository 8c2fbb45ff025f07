using System;
using UnityEngine;

/// <summary>
/// 加载界面：一行说明文字和一个进度条。
/// When the progress reaches its end (1) OnFinish runs once: it is cleared before it runs, so a
/// handler may set the next OnFinish and start the next stage of loading.
/// </summary>
public class LoadingWindow : UIWindow, IProgressBar
{
    public UILabel lab_desc;
    public UISlider sld_progress;

    /// <summary>
    /// 进度到达终点时执行
    /// </summary>
    public Action OnFinish;

    private float m_Progress;

    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "lab_desc", ref lab_desc);
        QUtil.FindTo<UISlider>(transform, "sld_progress", ref sld_progress);
    }

    protected override void OnInit()
    {
        ShowProgress(0f);
    }

    public override void OnOpenWindow(object data)
    {
        ResetProgress();
    }

    /// <summary>
    /// 设置说明文字
    /// </summary>
    public void SetDesc(string desc)
    {
        lab_desc.text = desc;
    }

    /// <summary>
    /// 更新进度（0到1，超出的按边界算）；到达1时执行 OnFinish。
    /// 0/0 from a one-file list (NaN) counts as done.
    /// </summary>
    public void UpdateProgress(float progress)
    {
        if (float.IsNaN(progress))
        {
            progress = 1f;
        }
        ShowProgress(Mathf.Clamp01(progress));
        if (m_Progress >= 1f && OnFinish != null)
        {
            Action finish = OnFinish;
            OnFinish = null;
            finish();
        }
    }

    /// <summary>
    /// 进度归零，OnFinish 保留
    /// </summary>
    public void ResetProgress()
    {
        ShowProgress(0f);
    }

    private void ShowProgress(float progress)
    {
        m_Progress = progress;
        sld_progress.value = progress;
    }
}
