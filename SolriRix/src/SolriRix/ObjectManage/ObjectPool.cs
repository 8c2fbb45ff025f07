using System;
using System.Collections.Generic;

namespace SolriRix.ObjectManage
{
    /// <summary>
    /// 对象池：Take 取出一个空闲对象（没有则新建），Recycle 放回。
    /// capacity is the most idle objects kept: objects are created on demand without limit, and one
    /// recycled while the pool is full is destroyed instead.
    /// </summary>
    public class ObjectPool<T> where T : class
    {
        private readonly Stack<T> m_IdleObjects;
        private readonly int m_Capacity;
        private readonly Func<T> m_CreateObject;
        private readonly Action<T> m_DestroyObject;

        /// <summary>
        /// 取出时调用
        /// </summary>
        public Action<T> ActiveObject;

        /// <summary>
        /// 放回时调用
        /// </summary>
        public Action<T> DeactiveObject;

        public ObjectPool(int capacity, Func<T> createObject, Action<T> destroyObject, Action<T> activeObject = null, Action<T> deactiveObject = null)
        {
            m_Capacity = capacity;
            m_CreateObject = createObject;
            m_DestroyObject = destroyObject;
            ActiveObject = activeObject;
            DeactiveObject = deactiveObject;
            m_IdleObjects = new Stack<T>();
        }

        /// <summary>
        /// 取出对象。Idle engine objects destroyed meanwhile (for example by a scene change) are
        /// skipped.
        /// </summary>
        public T Take()
        {
            T obj = null;
            while (m_IdleObjects.Count > 0 && obj == null)
            {
                obj = m_IdleObjects.Pop();
                if (IsDestroyed(obj))
                {
                    obj = null;
                }
            }
            if (obj == null)
            {
                obj = m_CreateObject();
            }
            if (ActiveObject != null)
            {
                ActiveObject(obj);
            }
            return obj;
        }

        /// <summary>
        /// 放回对象。Null and objects already idle are ignored.
        /// </summary>
        public void Recycle(T obj)
        {
            if (obj == null || IsDestroyed(obj) || m_IdleObjects.Contains(obj))
            {
                return;
            }
            if (m_IdleObjects.Count < m_Capacity)
            {
                if (DeactiveObject != null)
                {
                    DeactiveObject(obj);
                }
                m_IdleObjects.Push(obj);
            }
            else if (m_DestroyObject != null)
            {
                m_DestroyObject(obj);
            }
        }

        /// <summary>
        /// 销毁所有空闲对象。Objects taken out and not yet recycled are not touched.
        /// </summary>
        public void Clear()
        {
            while (m_IdleObjects.Count > 0)
            {
                T obj = m_IdleObjects.Pop();
                if (!IsDestroyed(obj) && m_DestroyObject != null)
                {
                    m_DestroyObject(obj);
                }
            }
        }

        private static bool IsDestroyed(T obj)
        {
            UnityEngine.Object unityObject = obj as UnityEngine.Object;
            return !ReferenceEquals(unityObject, null) && unityObject == null;
        }
    }
}
