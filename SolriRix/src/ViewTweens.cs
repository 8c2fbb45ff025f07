/*
 * Starts NGUI scale and position tweens on a GameObject and routes each through Play. Play clears
 * any finish handlers already on the tween before attaching the new callback, so only the latest
 * callback fires.
 */
using UnityEngine;

public static class ViewTweens
{
    /// <summary>
    /// 缩放大小动画,从缩放0到1
    /// </summary>
    public static void ScaleZeroToOne(GameObject go,float duration, EventDelegate.Callback playEnd)
    {
        // Forces a zero start; ScaleOneToZero instead shrinks from the current scale.
        go.transform.localScale = Vector3.zero;
        Play(go, TweenScale.Begin(go, duration, Vector3.one), playEnd);
    }

    /// <summary>
    /// 缩放大小动画,从缩放1到0
    /// </summary>
    public static void ScaleOneToZero(GameObject go, float duration, EventDelegate.Callback playEnd)
    {
        Play(go, TweenScale.Begin(go, duration, Vector3.zero), playEnd);
    }

    public static void MoveIn(GameObject go, Vector3 pos, float duration, EventDelegate.Callback playEnd)
    {
        Play(go, TweenPosition.Begin(go, duration, pos), playEnd);
    }

    private static void Play(GameObject go, UITweener tween, EventDelegate.Callback playFinish)
    {
        UIPanel panel = go.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.anchorOffset = true;
        }
        if (tween.onFinished.Count > 0)
        {
            tween.onFinished.Clear();
        }
        // A null callback leaves the tween with no finish handler at all.
        if (playFinish != null)
        {
            tween.SetOnFinished(playFinish);
        }
    }
}
