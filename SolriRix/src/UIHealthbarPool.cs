/*
 * Hands out at most one pooled health bar per target transform. The Instance getter creates a
 * persistent object and runs Init. Init builds a UIPanel parent on the bottom UI layer and a pool
 * of UIHealthbar objects loaded from the UIHealthbar window prefab. ShowHealthbar either updates
 * the bar already mapped to a target or takes a new one and records it. RecycleHealthbar removes
 * the mapping before returning the bar to the pool.
 */
using UnityEngine;
using SolriRix.ObjectManage;
using System.Collections.Generic;

/// <summary>
/// 血条对象池
/// </summary>
public class UIHealthbarPool : MonoBehaviour
{
    private static UIHealthbarPool _instance;
    private ObjectPool<UIHealthbar> pool;
    private Transform healthParent;
    /// <summary>
    /// Keyed by the followed transform; entries must be removed through RecycleHealthbar so that a
    /// target never holds two bars.
    /// </summary>
    private Dictionary<Transform, UIHealthbar> mDisplayedHealth;

    public static UIHealthbarPool Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("[HealthbarPool]");
                _instance = go.AddComponent<UIHealthbarPool>();
                _instance.Init();
                GameObject.DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    public void SetAllHealthbarActive(bool active)
    {
        // Toggles the shared parent, hiding or showing every bar under it at once.
        healthParent.gameObject.SetActive(active);
    }

    public void Init()
    {
        mDisplayedHealth = new Dictionary<Transform, UIHealthbar>();
        if (healthParent == null)
        {
            GameObject panelCell = new GameObject("HealthbarParent");
            panelCell.AddComponent<UIPanel>();
            healthParent = panelCell.transform;
            GameUIProxy.Instance.AddUILayer(GameUIProxy.eUILayer.Bottom, healthParent);
        }
        if (pool == null)
        {
            pool = new ObjectPool<UIHealthbar>(10, CreateHealthbar, DestroyHealthbar);
            pool.ActiveObject = ActiveHealthbar;
            pool.DeactiveObject = DeactiveHealthbar;
        }
    }

    /// <summary>
    /// 重置对象池
    /// </summary>
    public void ResetPool()
    {
        mDisplayedHealth.Clear();
        pool.Clear();
    }

    private UIHealthbar CreateHealthbar()
    {
        GameObject go = GameCenter.Resources.Load<GameObject>(PathManager.GetWindowPath("UIHealthbar"), false);
        go = GameUIProxy.Instance.InstantiateUIObject(go);
        return go.GetComponent<UIHealthbar>();
    }

    private void DestroyHealthbar(UIHealthbar obj)
    {
        obj.transform.SetParent(null);
        Destroy(obj.gameObject);
    }

    private void ActiveHealthbar(UIHealthbar obj)
    {
        obj.transform.SetParent(healthParent.transform);
        obj.transform.localScale = Vector3.one;
        obj.gameObject.layer = healthParent.gameObject.layer;
        // Left inactive after reparenting; this class never activates bars itself.
        obj.gameObject.SetActive(false);
    }

    private void DeactiveHealthbar(UIHealthbar obj)
    {
        obj.gameObject.SetActive(false);
        // While idle, a bar is reparented under the pool's own persistent object.
        obj.transform.SetParent(transform);
    }

    public void ShowHealthbar(Transform target, float value)
    {
        if (mDisplayedHealth.ContainsKey(target))
        {
            mDisplayedHealth[target].Show(value);
        }
        else
        {
            UIHealthbar healthbar = pool.Take();
            healthbar.Init(target, value);
            mDisplayedHealth.Add(target, healthbar);
        }
    }

    public void RecycleHealthbar(Transform target)
    {
        if (mDisplayedHealth.ContainsKey(target))
        {
            UIHealthbar health = mDisplayedHealth[target];
            mDisplayedHealth.Remove(target);
            pool.Recycle(health);
        }
    }

    /// <summary>
    /// A bar with a target is recycled through its target's mapping, so nothing happens if that
    /// target is no longer mapped; a bar without a target goes straight back to the pool.
    /// </summary>
    public void RecycleHealthbar(UIHealthbar healthbar)
    {
        if (healthbar != null)
        {
            if (healthbar.target != null)
            {
                RecycleHealthbar(healthbar.target);
            }
            else
            {
                pool.Recycle(healthbar);
            }
        }
    }
}
