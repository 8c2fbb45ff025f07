/*
 * Gives static, JavaScript-like timeout and interval helpers. Each call creates a child GameObject
 * under a shared "TimerContainer" that repeats via InvokeRepeating. A static dictionary keyed by
 * the callback delegate allows only one live timer per delegate: registering the same delegate
 * again stops the old timer first, and StopInterval looks it up to destroy it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerTools : MonoBehaviour
{
    public static Dictionary<System.Action, TimerTools> _timers;
    public static GameObject TimerContainer;

    private System.Action func;
    private float delayTime;
    private int repeatCounter;
    private int repeatTime = 1;

    private static void InitTimerUtile()
    {
        // If either the container or the dictionary is missing, both are recreated, which drops
        // every earlier entry.
        if (_timers == null || TimerContainer == null)
        {
            _timers = new Dictionary<System.Action, TimerTools>();
            TimerContainer = new GameObject("TimerContainer");
        }
    }

    /// <summary>
    /// 相当于js的setTimeOut函数
    /// </summary>
    /// <param name="func">需要执行的方法，注意不要用一次性的方法来执行本函数，这样会导致异常</param>
    /// <param name="delayTime">延时时间</param>
    public static void SetTimeout(System.Action func, float delayTime)
    {
        // A repeat count of 1 makes the interval fire once and then destroy itself.
        SetInterval(func, delayTime, 1);
    }

    /// <summary>
    /// 相当于js的setInterval函数
    /// </summary>
    /// <param name="func">需要执行的方法，注意不要用一次性的方法来执行本函数，这样会导致异常</param>
    /// <param name="delayTime">间隔时间</param>
    /// <param name="repeatTime">执行次数</param>
    public static void SetInterval(System.Action func, float delayTime, int repeatTime = 0)
    {
        InitTimerUtile();
        GameObject time = new GameObject("Time");
        time.transform.parent = TimerContainer.transform;
        TimerTools timer = time.AddComponent<TimerTools>();
        timer.Init(func, delayTime, repeatTime);
    }


    /// <summary>
    /// 停止定时器
    /// </summary>
    /// <param name="func"></param>
    public static void StopInterval(System.Action func)
    {
        if (_timers != null && _timers.ContainsKey(func))
        {

            _timers[func].DestroySelf();
        }
    }

    private void Init(System.Action fun, float delayTime, int repeatTime = 1)
    {
        func = fun;
        this.delayTime = delayTime;
        this.repeatTime = repeatTime;

        // This stops any timer already registered for the same delegate; without it,
        // Dictionary.Add would throw on the duplicate key.
        StopInterval(fun);
        _timers.Add(func, this);
        // The first call comes after delayTime and then every delayTime after that.
        InvokeRepeating("Excute", this.delayTime, this.delayTime);
    }

    void Start()
    {


    }

    void Update()
    {


    }

    private void Excute()
    {
        if (func != null)
        {

            func();
        }
        repeatCounter++;

        // A repeat count of 0 or less never reaches this branch, so that timer runs until
        // StopInterval. With repeatTime 3 and delay 2, it fires at 2, 4 and 6 seconds and is then
        // destroyed.
        if (func != null && repeatTime > 0 && repeatCounter >= repeatTime)
        {
            DestroySelf(); ;
        }
    }

    private void DestroySelf()
    {
        // The key is removed before func is cleared, so the entry matching this timer is removed.
        _timers.Remove(func);
        func = null;
        Destroy(gameObject);
    }

}
