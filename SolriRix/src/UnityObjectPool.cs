/*
 * A pool of prefab instances, configured in the inspector, that registers itself by objectPoolName
 * in a static registry during Awake. Other code looks it up with GetObjectPool and then calls Get
 * and Recycle.
 */
using UnityEngine;
using System.Collections.Generic;
using SolriRix.ObjectManage;

/// <summary>
/// Unity3D GameObject对象池
/// </summary>
public class UnityObjectPool : MonoBehaviour
{
    public string objectPoolName;
    public GameObject prefab;
    public int capacity = 10;

    private static IDictionary<string, UnityObjectPool> _ObjectPools_;
    private ObjectPool<GameObject> mObjectPool;

    private void Awake()
    {
        // On either validation failure, mObjectPool stays null and the pool is not registered.
        if (prefab == null)
        {
            Debug.LogError("prefab未添加引用,对象池创建失败.", this);
            return;
        }
        if (capacity < 1)
        {
            Debug.LogError("对象池容量小于1,并不能使用对象池.", this);
            return;
        }
        if (_ObjectPools_ == null)
        {
            _ObjectPools_ = new Dictionary<string, UnityObjectPool>();
        }
        // The first live pool with a name keeps it; a later duplicate logs an error and is left
        // without a pool.
        if (!_ObjectPools_.ContainsKey(objectPoolName) || _ObjectPools_[objectPoolName] == null)
        {
            // Because the stored entry is compared with Unity's null check, the name of a
            // destroyed pool can be taken over here.
            _ObjectPools_[objectPoolName] = this;
        }
        else
        {
            Debug.LogError(string.Format("\"{0}\"这个对象池名字已经存在了,请输入不重复的对象池名称", objectPoolName), this);
            return;
        }
        mObjectPool = new ObjectPool<GameObject>(capacity, CreateGameObject, DestroyGameObject, ActiveGameObject, DeactiveGameObject);
    }

    public GameObject Get()
    {
        return mObjectPool.Take();
    }

    public void Recycle(GameObject go)
    {
        mObjectPool.Recycle(go);
    }

    private GameObject CreateGameObject()
    {
        return (GameObject)Instantiate(prefab);
    }

    private void DestroyGameObject(GameObject obj)
    {
        DestroyObject(obj);
    }

    private void ActiveGameObject(GameObject obj)
    {
        // Taken objects are detached to the scene root and activated.
        obj.transform.SetParent(null);
        obj.SetActive(true);
    }

    private void DeactiveGameObject(GameObject obj)
    {
        // Idle objects sit inactive under the pool and keep their world position.
        obj.transform.SetParent(transform, true);
        obj.SetActive(false);
    }

    public static UnityObjectPool GetObjectPool(string poolName)
    {
        // Returns null for an unknown name, or before any pool has woken.
        if (_ObjectPools_ == null || !_ObjectPools_.ContainsKey(poolName))
        {
            return null;
        }
        return _ObjectPools_[poolName];
    }
}
