/*
 * This is a countdown timer that fires a callback once or repeatedly and is driven each frame by
 * UnityTimerRuntime, which it registers with on start and leaves on stop. Start and ImmediateStart
 * set the remaining time to Seconds and add the timer. After that the runtime calls Tick with a
 * frame delta, skipping the timer while it is paused. A timer with Seconds 0 fires on its first
 * Tick, and if it loops it fires on every Tick.
 */
using System;

namespace SolriRix.Timer
{
    public class UnityTimer
    {
        bool ignoreTimeScale;
        Action Callback;
        float seconds;
        bool loop;

        // 定时器手动暂停
        bool isPause;

        // 剩余回调时间
        float residualCallbackTime;

        // 默认构造函数
        public UnityTimer()
        {
            this.seconds = 0;
            this.loop = false;
            this.isPause = false;
        }

        // 构造函数
        public UnityTimer(float seconds, Action callback, bool isLoop = false)
        {
            this.seconds = seconds;
            this.Callback = callback;
            this.loop = isLoop;
            this.isPause = false;
        }

        // 忽略 TimeScale
        public bool IgnoreTimeScale
        {
            get
            {
                return ignoreTimeScale;
            }
            set
            {
                ignoreTimeScale = value;
            }
        }

        public float Seconds
        {
            get
            {
                return seconds;
            }

            set
            {
                seconds = value;
            }
        }

        public bool Loop
        {
            get
            {
                return loop;
            }

            set
            {
                loop = value;
            }
        }

        // 是否手动暂停
        public bool IsPause
        {
            get
            {
                return isPause;
            }
        }

        // 是否运行中
        public bool Ticking
        {
            get
            {
                return residualCallbackTime > 0;
            }
        }

        // 启动定时器
        public void Start()
        {
            // Resuming a paused timer only clears the flag, so the remaining time is kept. On a
            // running timer, Start resets the countdown to seconds, because AddTimer ignores a
            // timer it already holds.
            if (this.isPause)
            {
                isPause = false;
            }
            else
            {
                UnityTimerRuntime.Instance.AddTimer(this);

                residualCallbackTime = seconds;
            }
        }

        // 立刻启动
        public void ImmediateStart()
        {
            // The callback runs immediately, before registration, and the countdown then starts as
            // in Start. Unlike Start, this does not clear a pause.
            if (Callback != null)
            {
                Callback();
            }
            UnityTimerRuntime.Instance.AddTimer(this);

            residualCallbackTime = seconds;
        }

        // 暂停定时器
        public void Pause()
        {
            // The timer stays registered while paused; the runtime only skips its Tick.
            isPause = true;
        }

        // 销毁定时器
        public void Stop()
        {
            residualCallbackTime = 0;
            isPause = false;

            UnityTimerRuntime.Instance.RemoveTimer(this);
        }

        // Timerupdate
        public void Tick(float delteTime)
        {
            residualCallbackTime -= delteTime;

            if (residualCallbackTime <= 0)
            {
                //如果设置了循环
                if (loop)
                {
                    // Any overshoot is discarded: with seconds 1, a remaining 0.1 and a delta of
                    // 0.3, the next countdown starts at 1, not 0.8.
                    residualCallbackTime = seconds;
                }
                else
                {
                    // Stop runs before the callback, so the callback can call Start to re-register
                    // the timer.
                    Stop();
                }

                if (Callback != null)
                {
                    Callback();
                }
            }
        }
    }
}
