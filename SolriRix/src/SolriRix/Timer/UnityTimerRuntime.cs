/*
 * This is a lazily created, scene-persistent MonoBehaviour that holds the active UnityTimer list
 * and ticks each unpaused timer in Update. It enables itself when a timer is added and disables
 * itself when the list empties, so Update does not run without timers. The GameObject name shows
 * the live count, for example "__UnityTimerRuntime__(3)".
 */
using System.Collections.Generic;
using UnityEngine;

namespace SolriRix.Timer
{ 
    public class UnityTimerRuntime : MonoBehaviour
    {
        static UnityTimerRuntime _instance;
        List<UnityTimer> _Timers;

        // 单例
        public static UnityTimerRuntime Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The first access creates the GameObject, and DontDestroyOnLoad keeps it
                    // across scene loads.
                    _instance = new GameObject("__UnityTimerRuntime__(0)").AddComponent<UnityTimerRuntime>();
                    DontDestroyOnLoad(_instance.gameObject);
                }

                return _instance;
            }
        }

        List<UnityTimer> Timers
        {
            get
            {
                if (_Timers == null)
                {
                    _Timers = new List<UnityTimer>();
                }

                return _Timers;
            }
        }

        public void AddTimer(UnityTimer timer)
        {
            // Reading Timers here creates the list if needed, which is why _Timers can be used
            // directly after it.
            if (!Timers.Contains(timer))
            {
                _Timers.Add(timer);

                // Adding to a disabled runtime turns Update back on.
                if (enabled == false)
                {
                    enabled = true;
                }

                UpdateRuntimeTimerCount();
            }
        }

        public void RemoveTimer(UnityTimer timer)
        {
            if (Timers.Contains(timer))
            {
                _Timers.Remove(timer);

                // When the last timer is removed, the runtime disables itself until AddTimer runs
                // again.
                if (_Timers.Count < 1)
                {
                    enabled = false;
                }

                UpdateRuntimeTimerCount();
            }
        }

        private void Update()
        {
            if (Timers.Count > 0)
            {
                for (int i = 0; i < _Timers.Count; i++)
                {
                    var t = _Timers[i];

                    if (!t.IsPause)
                    {
                        // Each timer chooses its own delta: the unscaled delta when it ignores
                        // time scale, otherwise the scaled delta.
                        t.Tick(t.IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
                    }
                }
            }
            else
            {
                enabled = false;
            }
        }

        private void UpdateRuntimeTimerCount()
        {
            // The GameObject name is refreshed with the timer count after every add and remove.
            gameObject.name = string.Format("__UnityTimerRuntime__({0})", Timers.Count.ToString());
        }
    }
}
