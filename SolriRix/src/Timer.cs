/*
 * A countdown driven from outside: while it runs, Update adds the delta it is given, and when the
 * sum reaches TriggerTime it stops, invokes the stored action with its argument, then either
 * restarts or removes itself from TimerManager. The timer never reads Unity time itself;
 * TimerManager chooses scaled or unscaled deltas from IgnoreTimeScale.
 */
using System;
using UnityEngine;
/// <summary>
/// 计时器
/// </summary>
[Serializable]
public class Timer
{

    /// <summary>
    /// 计时器名称
    /// </summary>
    [SerializeField]
    private string s_Name;
    /// <summary>
    /// 触发开关
    /// </summary>
    [SerializeField]
    private bool b_Tricking;
    /// <summary>
    /// 当前时间
    /// </summary>
    [SerializeField]
    private float f_CurTime;
    /// <summary>
    /// 触发时间
    /// </summary>
    [SerializeField]
    private float f_TriggerTime;

    /// <summary>
    /// 是否忽略时间缩放
    /// </summary>
    bool b_ignoreTimeScale;
    /// <summary>
    /// 是否循环触发
    /// </summary>
    bool b_isLoop;
    /// <summary>
    /// 参数
    /// </summary>
    System.Object obj;
    /// <summary>
    /// 触发委托事件
    /// </summary>
    Action<System.Object> tick;

    /// <summary>
    /// A new timer is not running until Start is called, as TimerManager.SetTimer does.
    /// </summary>
    public Timer(float second, bool playOnAwake = false)
    {
        f_CurTime = 0;
        f_TriggerTime = second;
    }

    public string Name
    {
        get { return s_Name; }
    }

    public bool Tricking
    {
        get { return b_Tricking; }
    }

    public float CurTime
    {
        get { return f_CurTime; }
    }

    public float TriggerTime
    {
        get { return f_TriggerTime; }
    }
    /// <summary>
    /// 剩余计时时长
    /// </summary>
    public float f_ResidualTime
    {
        // Goes negative after an overshoot: trigger 2 with CurTime 2.1 gives -0.1.
        get { return f_TriggerTime - f_CurTime; }
    }

    public bool IgnoreTimeScale
    {
        get { return b_ignoreTimeScale; }
    }
    public bool IsLoop
    {
        get { return b_isLoop; }
    }

    #region 开关/复位/重设紧时间/设置委托事件
    public void Update(float deltaTime)
    {
        if (b_Tricking)
        {
            // Example: trigger 2 with deltas 0.9, 0.9 and 0.3 fires on the third call at 2.1; a
            // looping timer then restarts at 0, so the 0.1 overshoot is not carried over.
            f_CurTime += deltaTime;

            if (f_CurTime >= f_TriggerTime)
            {
                // Running is cleared before the action runs. SetAction must have set a non-null
                // action, since Invoke on null throws.
                b_Tricking = false;
                //计时器结束后，结束委托
                tick.Invoke(obj);
                if (b_isLoop)
                {
                    Restart();
                }
                else
                {
                    TimerManager.Instance.RecycleTimer(this);
                }
            }
        }
    }
    /// <summary>
    /// 开始计时
    /// </summary>
    public void Start()
    {
        b_Tricking = true;
    }
    /// <summary>
    /// 停止计时
    /// </summary>
    public void Stop()
    {
        // Stop keeps CurTime, so Continue resumes where the count left off.
        b_Tricking = false;
    }
    /// <summary>
    /// 继续计时
    /// </summary>
    public void Continue()
    {
        b_Tricking = true;
    }
    /// <summary>
    /// 重新计时
    /// </summary>
    public void Restart()
    {
        b_Tricking = true;
        f_CurTime = 0;
    }
    /// <summary>
    /// 重设触发时间
    /// </summary>
    /// <param name="second"></param>
    public void ResetTriggerTime(float second)
    {
        // CurTime is kept, so a running timer whose CurTime already meets the new value fires on
        // its next Update.
        f_TriggerTime = second;
    }
    public void SetName(string name)
    {
        s_Name = name;
    }
    /// <summary>
    /// 设置委托事件及参数
    /// </summary>
    /// <param name="action"></param>
    /// <param name="arg"></param>
    public void SetAction(Action<System.Object> action, System.Object arg)
    {
        tick = null;
        obj = null;

        tick = action;
        obj = arg;

    }
    /// <summary>
    /// 设置是否忽略时间缩放
    /// </summary>
    /// <param name="isIgnore"></param>
    public void SetIgnoreTimeScale(bool isIgnore)
    {
        b_ignoreTimeScale = isIgnore;
    }
    public void SetLoop(bool isLoop)
    {
        b_isLoop = isLoop;
    }
    #endregion

}
