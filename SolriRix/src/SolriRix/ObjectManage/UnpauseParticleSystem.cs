using UnityEngine;

namespace SolriRix.ObjectManage
{
    /// <summary>
    /// 不受暂停影响的粒子特效：按真实时间播放，即使 timeScale 为 0 也会手动推进；
    /// 播放完毕后关闭自身，并把粒子系统放回 pool。
    /// Enabling the component restarts the effect, so a pool hands it out by setting enabled.
    /// </summary>
    public class UnpauseParticleSystem : MonoBehaviour
    {
        /// <summary>
        /// 所属对象池，为空时播放完只关闭自身
        /// </summary>
        public ObjectPool<ParticleSystem> pool;

        private ParticleSystem m_ParticleSystem;
        private ParticleSystem[] m_AllSystems;
        private float m_Length;
        private float m_PlayTime;

        void Awake()
        {
            m_ParticleSystem = GetComponent<ParticleSystem>();
            m_AllSystems = GetComponentsInChildren<ParticleSystem>(true);
            m_Length = MethodTools.ParticleSystemLength(gameObject);
        }

        void OnEnable()
        {
            m_PlayTime = 0f;
            for (int i = 0; i < m_AllSystems.Length; i++)
            {
                m_AllSystems[i].Simulate(0f, false, true);
                m_AllSystems[i].Play(false);
            }
        }

        void Update()
        {
            m_PlayTime += Time.unscaledDeltaTime;
            // With timeScale 0 the particles would stand still, so they are advanced by hand.
            if (Time.timeScale == 0)
            {
                for (int i = 0; i < m_AllSystems.Length; i++)
                {
                    m_AllSystems[i].Simulate(Time.unscaledDeltaTime, false, false);
                }
            }

            if (m_PlayTime >= m_Length)
            {
                enabled = false;
                if (pool != null && m_ParticleSystem != null)
                {
                    pool.Recycle(m_ParticleSystem);
                }
            }
        }
    }
}
