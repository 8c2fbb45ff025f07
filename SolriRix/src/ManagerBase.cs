/*
 * Generic keyed registry around a private Dictionary, used as the base of the resource, localize
 * and model managers. Adding never overwrites: AddToManager refuses an existing key and reports it
 * by returning false. For a missing key, Get returns default(V) while the indexer throws.
 */
using System;
using System.Collections.Generic;

public class ManagerBase<K, V>
{
    private readonly IDictionary<K, V> mManager;

    public ManagerBase()
    {
        mManager = new Dictionary<K, V>();
    }

    public int Count
    {
        get { return mManager.Count; }
    }

    public bool ContainsKey(K key)
    {
        return mManager.ContainsKey(key);
    }

    public bool ContainsValue(V value)
    {
        // Linear scan over all stored values.
        return mManager.Values.Contains(value);
    }

    public void ClearManager()
    {
        if (mManager.Count > 0)
        {
            mManager.Clear();
        }
    }

    public V this[K index]
    {
        get
        {
            return mManager[index];
        }
    }

    public bool AddToManager(K key, V value)
    {
        if (!mManager.ContainsKey(key))
        {       
            mManager.Add(key, value);
            return true;
        }
        return false;
    }

    public bool RemoveFromManager(K key)
    {
        if (mManager.ContainsKey(key))
        {
            mManager.Remove(key);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null both for a missing key and for a stored value that is not a T.
    /// </summary>
    public T Get<T>(K key) where T : class, V
    {
        V v = Get(key);
        if (v != null)
        {
            return v as T;
        }
        else
        {
            return null;
        }
    }


    public V Get(K key)
    {
        if (mManager.ContainsKey(key))
        {
            return mManager[key];
        }
        return default(V);
    }
}
