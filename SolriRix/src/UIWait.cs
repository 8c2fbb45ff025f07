/*
 * Shows a mask and wait indicator whose panel opens almost invisible (alpha 0.01). It becomes
 * fully visible only when a half-second timer, unaffected by time scale, calls ShowWait, so waits
 * shorter than that show almost nothing. Closing stops the timer.
 */
using UnityEngine;
using SolriRix.Timer;

public class UIWait : UIWindow
{
    UnityTimer timer;

    public GameObject mask;
    public GameObject wait;

    float lastTimeScale;

    public UIWait()
        : base()
    {

    }

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "mask", ref mask);
        QUtil.FindTo(transform, "wait", ref wait);
    }

    protected override void OnInit()
    {
        mask.SetActive(true);
        wait.SetActive(true);

        timer = new UnityTimer(0.5f, ShowWait);
        timer.IgnoreTimeScale = true;
    }

    void ShowWait()
    {
        GetComponent<UIPanel>().alpha = 1.0f;
    }

    public override void OnOpenWindow(object data)
    {
        GetComponent<UIPanel>().alpha = 0.01f;
        timer.Start();
    }

    public override void OnCloseWindow(bool destroy)
    {
        timer.Stop();
    }

}
