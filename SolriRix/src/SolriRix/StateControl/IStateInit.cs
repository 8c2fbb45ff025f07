using UnityEngine;

namespace SolriRix.StateControl
{
    /// <summary>
    /// 状态抽象接口
    /// </summary>
    public interface IStateInit
    {
        /// <summary>
        /// 初始化时调用的方法
        /// </summary>
        /// <param name="stateMachine"></param>
        void OnInit(IStateMachine stateMachine);
    }
}
