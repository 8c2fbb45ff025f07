/*
 * State contract: a name plus OnEnter and OnExit hooks.
 */
using UnityEngine;

namespace SolriRix.StateControl
{
    /// <summary>
    /// 简单状态接口
    /// </summary>
    public interface ISimpleState
    {
        string GetName();
        void OnEnter();
        void OnExit();
    }
}
