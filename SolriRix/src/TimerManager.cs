/*
 * Owns the active timers and advances each of them once per frame. SetTimer builds, configures and
 * starts a timer and keeps it in the list. A non-looping timer removes itself through RecycleTimer
 * after firing, while ClearUnusedTimer and GetTimer let callers prune timers or look them up by
 * name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class TimerManager : MonoBehaviour
{

    static TimerManager _instance;
    [SerializeField]
    List<Timer> list_Timers = new List<Timer>();

    #region 设置计时器
    /// <summary>
    /// 添加计时器
    /// </summary>
    /// <param name="time">触发时间</param>>
    /// <param name="action">委托事件</param>
    /// <param name="name">计时器名称</param>
    /// <param name="isIgnoreTimeScale">是否忽略时间缩放</param>
    public Timer SetTimer(float time, Action<System.Object> action, System.Object arg = null, string name = "unknow", bool isIgnoreTimeScale = false, bool isLoop = false)
    {
        Timer timer = new Timer(time);
        timer.SetName(name);
        timer.SetAction(action, arg);
        timer.SetIgnoreTimeScale(isIgnoreTimeScale);
        timer.SetLoop(isLoop);
        timer.Start();
        list_Timers.Add(timer);
        return timer;
    }
    #endregion

    public static TimerManager Instance
    {
        get
        {
            // Creates a GameObject carrying the manager on first use if none has woken yet. Awake
            // also assigns the instance, so a manager placed in a scene is picked up.
            if (_instance == null)
            {
                GameObject obj = new GameObject("TimerManager");
                _instance = obj.AddComponent<TimerManager>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
    }

    void Update()
    {
        if (list_Timers.Count > 0)
        {
            for (int i = 0; i < list_Timers.Count; i++)
            {
                // While the game is paused by timeScale 0, only timers that ignore time scale
                // advance, on unscaled time. Otherwise each timer gets unscaled or scaled delta
                // according to its own flag.
                if (Time.timeScale == 0)
                {
                    if (list_Timers[i].IgnoreTimeScale)
                    {
                        list_Timers[i].Update(Time.unscaledDeltaTime);
                    }
                }
                else
                {
                    list_Timers[i].Update(list_Timers[i].IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
                }
            }
        }
    }

    void OnDestory()
    {
        list_Timers.Clear();
    }

    #region 回收/清除计时器
    /// <summary>
    /// 清楚正常跳出计时器
    /// </summary>
    public void ClearUnusedTimer()
    {
        for (int i = 0; i < list_Timers.Count; i++)
        {
            // Removes every timer that is not running, including ones paused by Stop; i-- keeps
            // the element shifted into slot i from being skipped.
            if (!list_Timers[i].Tricking)
            {
                list_Timers.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// 回收计时器
    /// </summary>
    /// <param name="timer"></param>
    public void RecycleTimer(Timer timer)
    {
        list_Timers.Remove(timer);
    }
    #endregion

    /// <summary>
    /// 根据计时器名称获取计时器
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public Timer GetTimer(string name)
    {
        // Returns the first timer with this name, or null; timers made without a name all share
        // "unknow".
        return list_Timers.Find((Timer t) =>
        {
            if (t.Name == name)
            {
                return true;
            }
            return false;
        });
    }
}
