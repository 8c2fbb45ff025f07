// Stand-in for the NGUI widget library: the tweens (UITweener, TweenScale, TweenPosition,
// TweenAlpha, TweenRotation), with the members the game calls, written from their callers.
// A tween is a MonoBehaviour: while it is enabled its Update moves the value from `from` to `to`
// over `duration` seconds after `delay`, on unscaled time when ignoreTimeScale (the default).
// Style Once stops at the end, disables itself and runs onFinished; Loop starts over; PingPong
// goes back and forth. Adding one starts it; Begin gets or adds one on an object and starts it
// from the current value.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    /// <summary>The tween whose onFinished list is running.</summary>
    public static UITweener current;

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float factor;
    float direction = 1f;
    float delayLeft;
    bool started;

    void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!started)
        {
            started = true;
            delayLeft = delay;
        }
        if (delayLeft > 0f)
        {
            delayLeft -= dt;
            if (delayLeft > 0f) return;
            dt = -delayLeft;
            delayLeft = 0f;
        }
        factor += duration > 0f ? dt / duration * direction : direction * 2f;

        if (style == Style.Loop)
        {
            if (factor > 1f) factor -= Mathf.Floor(factor);
            else if (factor < 0f) factor += Mathf.Ceil(-factor);
        }
        else if (style == Style.PingPong)
        {
            if (factor > 1f) { factor = Mathf.Clamp01(2f - factor); direction = -1f; }
            else if (factor < 0f) { factor = Mathf.Clamp01(-factor); direction = 1f; }
        }
        else if (factor >= 1f && direction > 0f || factor <= 0f && direction < 0f)
        {
            factor = Mathf.Clamp01(factor);
            OnUpdate(factor);
            enabled = false;
            UITweener before = current;
            current = this;
            try { EventDelegate.Execute(onFinished); }
            finally { current = before; }
            return;
        }
        OnUpdate(factor);
    }

    /// <summary>Sets the value for a position 0 (from) to 1 (to).</summary>
    protected abstract void OnUpdate(float factor);

    public void PlayForward() { Play(true); }

    public void Play(bool forward)
    {
        direction = forward ? 1f : -1f;
        enabled = true;
    }

    /// <summary>Back to the start of the current direction (delay included), value set there.</summary>
    public void ResetToBeginning()
    {
        started = false;
        factor = direction > 0f ? 0f : 1f;
        OnUpdate(factor);
    }

    /// <summary>Replaces the finish callbacks with this one.</summary>
    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    /// <summary>The tween of type T on the object (added when missing), restarted forward over duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.started = false;
        comp.factor = 0f;
        comp.direction = 1f;
        comp.duration = duration;
        comp.enabled = true;
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    protected override void OnUpdate(float f) { value = from + (to - from) * f; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float f) { value = from + (to - from) * f; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        return comp;
    }
}

/// <summary>Rotation given as euler angles; the angles move from `from` to `to`.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

    protected override void OnUpdate(float f) { value = Quaternion.Euler(from + (to - from) * f); }
}

/// <summary>Fades the alpha of the widget or panel on the object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;
    float alphaNoRect = 1f;

    public float value
    {
        get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : alphaNoRect; }
        set { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; else alphaNoRect = value; }
    }

    protected override void OnUpdate(float f) { value = from + (to - from) * f; }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        return comp;
    }
}
