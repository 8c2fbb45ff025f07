/*
 * Named-state machine: states are registered under their GetName value, one of them is current,
 * and a default is chosen for startup. SwitchState calls OnExit on the old state before OnEnter on
 * the new one, and only then records the new one as current. StartUp clears the current state,
 * gives every state implementing IStateInit a reference to the machine, and then switches to the
 * default. The first registered state becomes the default unless SetDefault picks another
 * registered state.
 */
using System.Collections.Generic;

namespace SolriRix.StateControl
{
    public class SimpleStateMachine : StateMachinBase<ISimpleState> { }

    // 包装状态机
    public abstract class StateMachinBase<T>:IStateMachine where T:class,ISimpleState
    {
        private string m_current;
        private string m_default;
        private IDictionary<string, T> m_states;

        public StateMachinBase()
        {
            m_current = null;
            m_default = null;
            m_states = new Dictionary<string, T>();
        }

        // 获取状态类
        public T GetState(string stateName)
        {
            if (m_states.ContainsKey(stateName))
            {
                return m_states[stateName];
            }
            return null;
        }

        /// <summary>
        /// 注册状态
        /// 当有第一个状态注册时，将此状态设置为默认状态
        /// </summary>
        public void Register(T state)
        {
            string modeName = state.GetName();
            // A second state with the same name is ignored, not replaced.
            if (!m_states.ContainsKey(modeName))
            {
                m_states.Add(modeName, state);
                if (m_states.Count == 1)
                {
                    SetDefault(modeName);
                }
            }
        }
        /// <summary>
        /// 取消注册状态
        /// </summary>
        public void Unregister(T state)
        {
            Unregister(state.GetName());
        }

        /// <summary>
        /// 取消注册状态
        /// </summary>
        public void Unregister(string stateName)
        {
            if (m_states.ContainsKey(stateName))
            {
                // Removing the current state clears it; removing the default does not reset it, so
                // later use still refers to that name.
                m_states.Remove(stateName);
                if (stateName.Equals(m_current))
                {
                    m_current = null;
                }
            }
        }

        /// <summary>
        /// 设置默认状态
        /// </summary>
        /// <param name="stateName"></param>
        public void SetDefault(string stateName)
        {
            // Names that are not registered are ignored, and the previous default stays.
            if (m_states.ContainsKey(stateName))
            {
                m_default = stateName;
            }
        }

        /// <summary>
        /// 获取当前状态
        /// </summary>
        public string GetCurrentState()
        {
            return m_current;
        }

        public virtual void ReenterCurrentState()
        {
            // Runs exit and then enter on the same state without changing m_current.
            if (m_current != null)
            {
                m_states[m_current].OnExit();
                m_states[m_current].OnEnter();
            }
        }

        /// <summary>
        /// 切换状态
        /// </summary>
        /// <param name="stateName">状态的唯一标识</param>
        public virtual void SwitchState(string stateName)
        {
            // stateName must not be null, since Equals is called on it; a switch to the current
            // state is refused and only logged.
            if (!stateName.Equals(m_current) && m_states.ContainsKey(stateName))
            {
                if (m_current != null)
                {
                    m_states[m_current].OnExit();
                }
                m_states[stateName].OnEnter();
                m_current = stateName;
                Debugger.Log("## STATE ## Switch state: " + stateName);
            }
            else
            {
                Debugger.Log("## STATE ## Cannot switch the current state or can't find state: " + stateName);
            }
        }

        public virtual void StartUp()
        {
            // Because the current state is cleared first, the default's OnEnter runs even if it
            // was already current, and no OnExit is called for the previous state.
            m_current = null;

            foreach (var item in m_states)
            {
                // Only states implementing IStateInit receive OnInit, and all of them get it
                // before any state is entered.
                IStateInit stateInit = item.Value as IStateInit;
                if (stateInit != null)
                    stateInit.OnInit(this);
            }
            SwitchState(m_default);
        }
    }
}
