/*
 * Wraps tween starts behind static helpers: position, scale and alpha tweens via TweenPosition,
 * TweenScale and TweenAlpha, and an endlessly restarting local-rotation tween built with DOTween.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;

public class TweenTools : MonoBehaviour
{

    /// <summary>
    /// 位移动画
    /// </summary>
    public static void TweenToPosition(GameObject go, float duration, Vector3 v_FPos, Vector3 v_TPos)
    {
        TweenPosition.Begin(go, duration, v_TPos);
    }

    public static void TweenToPositionTips(GameObject go, float duration, Vector3 v_FPos, Vector3 v_TPos)
    {
        TweenPosition.Begin(go, duration, v_TPos);
        // The scale tween always lasts 0.5 seconds, whatever duration is passed for the move.
        TweenScale.Begin(go, 0.5f, new Vector3(1, 1, 0));
    }

    public static void TweenToAlphaTips(GameObject go, float duration)
    {
        TweenAlpha.Begin(go, duration, 0);
    }

    public static Tweener TweenToRotation(GameObject go, Vector3 v_ToRotation, float duration)
    {
        // With SetLoops(-1), the rotation repeats forever; the returned Tweener is the caller's
        // handle for stopping it.
        return DOTween.To(() => go.transform.localRotation, rotation => go.transform.localRotation = rotation, v_ToRotation, duration).SetLoops(-1, LoopType.Restart);
    }
}
