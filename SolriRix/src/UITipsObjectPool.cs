/*
 * Pools UITips text objects for two kinds of display. Centered tips from ShowTips are prepared
 * hidden on the tips layer and queued. A repeating timer that ignores time scale plays at most one
 * per tick and stops once the queue is empty, so a burst of tips appears one after another instead
 * of overlapping. Damage text from ShowHurt skips the queue: it is placed under a shared
 * bottom-layer parent at the screen point of a world position and played at once, but only while
 * EnabledShowHurt is true.
 */
using UnityEngine;
using SolriRix.ObjectManage;
using SolriRix.Timer;
using System.Collections.Generic;

/// <summary>
/// 提示对象池
/// </summary>
public class UITipsObjectPool : MonoBehaviour
{
    private static UITipsObjectPool _instance;
    private ObjectPool<UITips> pool;
    
    //提示队列
    private Queue<TipsPlayer> mTipsQueue;
    private UnityTimer checkTipsTimer;
    /// <summary>系统提示伤害的层级</summary>
    private Transform hurtParent;
    private UIPowerTips m_powerTips;
    /// <summary>
    /// Defaults to false, so ShowHurt does nothing until EnabledShowHurt is set to true.
    /// </summary>
    private bool enabledShowHurt;

    public static UITipsObjectPool Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("[TipsPool]");
                _instance = go.AddComponent<UITipsObjectPool>();
                _instance.Init();

                GameObject.DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }

    public Transform HurtParent
    {
        get
        {
            if (hurtParent == null)
            {
                GameObject panelCell = new GameObject("HurtParent");
                panelCell.AddComponent<UIPanel>();
                hurtParent = panelCell.transform;
                GameUIProxy.Instance.AddUILayer(GameUIProxy.eUILayer.Bottom, hurtParent);
            }
            return hurtParent;
        }
    }

    public bool EnabledShowHurt
    {
        get
        {
            return enabledShowHurt;
        }
        set
        {
            enabledShowHurt = value;
            // Reading HurtParent here creates the parent if it does not exist yet.
            HurtParent.gameObject.SetActive(enabledShowHurt);
        }
    }

    public void Init()
    {
        // Guarded so that a second Init call keeps the existing pool, queue and timer.
        if (pool == null)
        {
            pool = new ObjectPool<UITips>(30, CreateTips, DestroyTips);
            pool.DeactiveObject = DeactiveTips;
            mTipsQueue = new Queue<TipsPlayer>();
            // Interval 0.5 with repeat on; with that interval, three tips queued in one frame
            // start about 0.5 s apart from each other.
            checkTipsTimer = new UnityTimer(0.5f, CheckTipsQueueCallback, true);
            checkTipsTimer.IgnoreTimeScale = true;
        }
    }

    /// <summary>
    /// 重置对象池
    /// </summary>
    public void ResetTipsPool()
    {
        checkTipsTimer.Stop();
        // Pending players are discarded, so their tips are never played.
        mTipsQueue.Clear();
        pool.Clear();
    }

    /// <summary>
    /// 轮循检测
    /// </summary>
    private void CheckTipsQueueCallback()
    {
        if (mTipsQueue.Count > 0)
        {
            mTipsQueue.Dequeue().Execut();
        }
        else
        {
            // Stopping when the queue is empty lets AddToTipsQueue detect an idle timer and
            // restart it.
            checkTipsTimer.Stop();
        }
    }

    /// <summary>
    /// 把需要显示的提示(Tips)入队
    /// </summary>
    private void AddToTipsQueue(TipsPlayer player)
    {
        mTipsQueue.Enqueue(player);
        // Only an idle timer is restarted, so enqueuing while it ticks does not reset the
        // interval.
        if (!checkTipsTimer.Ticking)
        {
            checkTipsTimer.ImmediateStart();
        }
    }

    private UITips CreateTips()
    {
        GameObject go = GameCenter.Resources.Load<GameObject>(PathManager.GetWindowPath("UITips"), false);
        go = GameUIProxy.Instance.InstantiateUIObject(go);
        // New tips start hidden; queued ones are shown only when their TipsPlayer runs.
        go.SetActive(false);
        return go.GetComponent<UITips>();
    }

    private void DestroyTips(UITips obj)
    {
        obj.transform.SetParent(null);
        Destroy(obj.gameObject);
    }

    private void DeactiveTips(UITips obj)
    {
        obj.transform.SetParent(transform);
        GameObject go = obj.gameObject;
        go.SetActive(false);
    }

    public void ShowTips(string text, bool showBg = true)
    {
        UITips tips = pool.Take();
        GameUIProxy.Instance.AddUILayer(GameUIProxy.eUILayer.Tips, tips.transform);
        // Positioned at the center of the tips layer with font size 30, but left hidden until
        // dequeued.
        tips.Set(text, showBg).SetLocalPosition(Vector3.zero).SetFontSize(30);
        // Queued tips rise 100 units over 2 seconds.
        AddToTipsQueue(new TipsPlayer(tips, 100f, 2f));
    }

    public void ShowTips(string text, GameString.eColor color, bool showBg = true)
    {
        UITips tips = pool.Take();
        GameUIProxy.Instance.AddUILayer(GameUIProxy.eUILayer.Tips, tips.transform);
        tips.Set(text, color, showBg).SetLocalPosition(Vector3.zero).SetFontSize(30);
        AddToTipsQueue(new TipsPlayer(tips, 100f, 2f));
    }

    public void ShowLocalizeTips(string key)
    {
        ShowTips(GameCenter.LocalizeManager.Get(key));
    }

    public void ShowHurt(Vector3 position, string text, eGameFont font, GameString.eColor color, int fontSize = 35, eTipsEffect effect = eTipsEffect.Default)
    {
        if (enabledShowHurt)
        {
            UITips tips = pool.Take();
            tips.transform.SetParent(HurtParent);
            tips.gameObject.SetActive(true);
            // Converts the world position through the battle main camera and the UI camera, so
            // BattleSystem.Instance.cam_Main must exist; hurt text rises 200 units over 2 seconds.
            tips.Set(text, font, color, false).SetPosition(QUtil.WorldToNGUIPosition(BattleSystem.Instance.cam_Main, GameUIProxy.Instance.UICamera.cachedCamera, position)).SetFontSize(fontSize).PlayTween(200f, 2.0f, effect);
        }
    }

    public void ShowHurt(Vector3 position, string text, eGameFont font, int fontSize, eTipsEffect effect = eTipsEffect.Default)
    {
        if (enabledShowHurt)
        {
            UITips tips = pool.Take();
            tips.transform.SetParent(HurtParent);
            tips.gameObject.SetActive(true);
            tips.Set(text, font, false).SetPosition(QUtil.WorldToNGUIPosition(BattleSystem.Instance.cam_Main, GameUIProxy.Instance.UICamera.cachedCamera, position)).SetFontSize(fontSize).PlayTween(200f, 2.0f, effect);
        }
    }

    public void ShowHurt(Vector3 position, string text, GameString.eColor color, int fontSize = 35, eTipsEffect effect = eTipsEffect.Default)
    {
        if (enabledShowHurt)
        {
            UITips tips = pool.Take();
            tips.transform.SetParent(HurtParent);
            tips.gameObject.SetActive(true);
            tips.Set(text, eGameFont.DefaultFont, color, false).SetPosition(QUtil.WorldToNGUIPosition(BattleSystem.Instance.cam_Main, GameUIProxy.Instance.UICamera.cachedCamera, position)).SetFontSize(fontSize).PlayTween(200f, 2.0f, effect);
        }
    }

    public void ShowPowerChange(int oldPower, int newPower)
    {
        // Loaded and cached once; later calls reuse it, re-add it to the tips layer and place it
        // 245 units above center.
        if (m_powerTips == null)
        {
            GameObject go = GameCenter.Resources.Load<GameObject>(PathManager.GetWindowPath("UIPowerTips"), false);
            go = GameUIProxy.Instance.InstantiateUIObject(go);
            m_powerTips = go.GetComponent<UIPowerTips>();
            GameUIProxy.SetObjectLabelsFont(go, eGameFont.DefaultFont);
        }
        GameUIProxy.Instance.AddUILayer(GameUIProxy.eUILayer.Tips, m_powerTips.transform);
        m_powerTips.transform.localPosition = Vector3.up * 245;
        m_powerTips.ShowPowerChange(oldPower, newPower);
    }

    /// <summary>
    /// 回收提示
    /// </summary>
    public void RecycleTips(UITips tips)
    {
        pool.Recycle(tips);
    }

    private class TipsPlayer
    {
        UITips tips;
        float height;
        float duration;
        /// <summary>
        /// Set to Default in the constructor and not changed by this class.
        /// </summary>
        public eTipsEffect effect;

        public TipsPlayer(UITips tips, float height, float duration)
        {
            this.tips = tips;
            this.height = height;
            this.duration = duration;
            this.effect = eTipsEffect.Default;
        }

        public void Execut()
        {
            tips.gameObject.SetActive(true);
            tips.PlayTween(height, duration, effect);
        }
    }
}
