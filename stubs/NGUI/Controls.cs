// Stand-in for the NGUI widget library: the input controls (UIProgressBar, UISlider, UIScrollBar,
// UIToggle, UIInput, UIButtonScale), UIScrollView and UICamera, with the members the game calls,
// written from its callers. Values are kept; changing one runs the onChange EventDelegate list.
// Clicks arrive as NGUI's camera sends them: whoever stands in for the touch screen sends
// OnPress(true), OnPress(false) and OnClick with SendMessage to the clicked object; a toggle
// flips on OnClick and a button scale follows OnPress. A drag of a slider or scroll bar is a
// change of value followed by onDragFinished.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public delegate void OnDragFinished();

    /// <summary>The bar whose onChange list is running.</summary>
    public static UIProgressBar current;

    [SerializeField] protected float mValue = 1f;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    /// <summary>Called when the user lets go of the bar after dragging it.</summary>
    public OnDragFinished onDragFinished;

    /// <summary>0 to 1. A change runs onChange.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float v = float.IsNaN(value) ? value : Mathf.Clamp01(value);
            if (mValue.Equals(v)) return;
            mValue = v;
            UIProgressBar before = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = before; }
        }
    }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar { }

public class UIToggle : MonoBehaviour
{
    /// <summary>The enabled toggles, for the groups.</summary>
    static readonly List<UIToggle> list = new List<UIToggle>();
    /// <summary>The toggle whose onChange list is running.</summary>
    public static UIToggle current;

    /// <summary>Toggles sharing a non-zero group are radio buttons: one on at a time.</summary>
    public int group;
    [SerializeField] bool mValue;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>Turning one toggle of a group on turns the others of that group off. A change runs onChange.</summary>
    public bool value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value;
            list.RemoveAll(t => t == null);
            if (value && group != 0)
                foreach (var other in list.ToArray())
                    if (other != this && other != null && other.group == group) other.value = false;
            UIToggle before = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = before; }
        }
    }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    /// <summary>A click flips the toggle; a toggle of a group that is on stays on.</summary>
    void OnClick()
    {
        if (!enabled) return;
        if (group == 0 || !mValue) value = !mValue;
    }
}

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose onChange list is running.</summary>
    public static UIInput current;

    [SerializeField] string mValue = "";
    /// <summary>Longest text the field takes; 0 for no limit.</summary>
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>The text typed; longer text is cut at characterLimit. A change runs onChange.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (mValue == v) return;
            mValue = v;
            UIInput before = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = before; }
        }
    }
}

/// <summary>Scales a target while the object is pressed (and back when released), with a TweenScale.</summary>
public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;

    Vector3 normalScale;
    bool started;

    void Start()
    {
        if (started) return;
        started = true;
        if (tweenTarget == null) tweenTarget = transform;
        normalScale = tweenTarget.localScale;
    }

    void OnDisable()
    {
        if (!started || tweenTarget == null) return;
        TweenScale tween = tweenTarget.GetComponent<TweenScale>();
        if (tween != null)
        {
            tween.value = normalScale;
            tween.enabled = false;
        }
    }

    void OnPress(bool isPressed)
    {
        if (!enabled) return;
        Start();
        Vector3 to = isPressed ? Vector3.Scale(normalScale, pressed) : normalScale;
        TweenScale.Begin(tweenTarget.gameObject, duration, to);
    }
}

/// <summary>A scrolled area: scrolling moves the scroll view's object; nothing is clipped.</summary>
public class UIScrollView : MonoBehaviour
{
    Vector3 startPosition;
    bool hasStart;

    void Remember()
    {
        if (hasStart) return;
        hasStart = true;
        startPosition = transform.localPosition;
    }

    /// <summary>Scrolls by the offset (in the scroll view's local space).</summary>
    public void MoveRelative(Vector3 relative)
    {
        Remember();
        transform.localPosition += relative;
    }

    /// <summary>Scrolls back to the start of the content.</summary>
    public void ResetPosition()
    {
        Remember();
        transform.localPosition = startPosition;
    }
}

/// <summary>The camera that turns touches into NGUI's messages.</summary>
public class UICamera : MonoBehaviour
{
    static Camera mCurrent;

    /// <summary>The camera of the event being sent; when none is, the first enabled UI camera's.</summary>
    public static Camera currentCamera
    {
        get
        {
            if (mCurrent != null) return mCurrent;
            UICamera ui = FindObjectOfType<UICamera>();
            return ui != null ? ui.cachedCamera : null;
        }
        set { mCurrent = value; }
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }
}
