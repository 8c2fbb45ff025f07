/*
 * State contract exposing a single OnUpdate method with no result.
 */
using UnityEngine;

namespace SolriRix.StateControl
{
    /// <summary>
    /// 状态更新接口
    /// </summary>
    public interface IStateUpdate
    {
        void OnUpdate();
    }
}
