using UnityEngine;

namespace SolriRix.StateControl
{
    /// <summary>
    /// 状态机接口
    /// </summary>
    public interface IStateMachine
    {
        /// <summary>
        /// 获取当前状态名
        /// </summary>
        /// <returns></returns>
        string GetCurrentState();

        /// <summary>
        /// 换状态
        /// </summary>
        /// <param name="stateName"></param>
        void SwitchState(string stateName);
    }
}
