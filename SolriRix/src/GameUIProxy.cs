/*
 * Central UI host that survives scene loads: Awake stores the single instance, gives the UIRoot
 * panel the top layer depth and hides the 3D root. Windows and components are loaded by path and
 * cloned through InstantiateUIObject, which first calls BindComponent on the prefab's
 * IBindComponent children when bind mode is AlwaysBind. Clones are then parented under per-layer
 * containers that GetUILayer creates lazily under UIRoot, and each gets a depth derived from its
 * layer and child count. A name-keyed dictionary tracks 3D preview models, turning the 3D root on
 * with the first model and off when the last is removed. GameUIExtend adds localization, list,
 * icon, effect and red-dot helpers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameUIProxy : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Awake, so it is null until a GameUIProxy has awoken, and a second
    /// instance's Awake would replace it.
    /// </summary>
    static GameUIProxy m_instance;
    public static GameUIProxy Instance { get { return m_instance; } }

    /// <summary>
    /// UIRoot
    /// </summary>
    [SerializeField]
    private UIRoot m_UIRoot;
    /// <summary>
    /// UIRoot
    /// </summary>
    public UIRoot UIRoot { get { return m_UIRoot; } set { m_UIRoot = value; } }

    /// <summary>
    /// 2D相机
    /// </summary>
    [SerializeField]
    private UICamera m_UICamera;
    /// <summary>
    /// UI相机
    /// </summary>
    public UICamera UICamera { get { return m_UICamera; } }

    /// <summary>
    /// UI的3D根节点
    /// </summary>
    [SerializeField]
    private Transform m_3DRoot;
    /// <summary>
    /// UI 3D显示对象
    /// </summary>
    [SerializeField]
    private Camera m_UICamera3D;
    /// <summary>
    /// UI 3D显示对象
    /// </summary>
    public Camera UICamera3D { get { return m_UICamera3D; } set { m_UICamera3D = value; } }

    /// <summary>
    /// 将生成的UI预制绑定到UIAgent
    /// </summary>
    public enum eUIBindType
    {
        /// <summary>
        /// 总是绑定
        /// </summary>
        AlwaysBind = 0,
        /// <summary>
        /// 不绑定
        /// </summary>
        DoNotPerformBind = 1,
    }

    /// <summary>
    /// Serialized, so the inspector value decides; with DoNotPerformBind, InstantiateUIObject
    /// clones prefabs without running BindComponent.
    /// </summary>
    [SerializeField]
    private eUIBindType m_UIBindMode = eUIBindType.AlwaysBind;

    /// <summary>
    /// UI层级
    /// 后种类型优先级高
    /// 保证会有空闲的时间来优化深度的设置
    /// </summary>
    public enum eUILayer
    {
        /// <summary>
        /// Values act as depth bases: AddUILayer adds ten per child, so a layer can hold 99
        /// children (e.g. Normal up to 1990) and still stay below the next layer's base.
        /// </summary>
        None = 0,
        Bottom = 1,
        Normal = 1000,
        Popup = 2000,
        Fixed = 3000,
        Tips = 4000,
        Notice = 5000,
        Enforce = 6000,
        Max = 6100,
    }

    /// <summary>
    /// Created in Awake and filled lazily by GetUILayer, so layer methods need Awake to have run.
    /// </summary>
    private IDictionary<eUILayer, Transform> m_Layers;

    /// <summary>
    /// 显示模式
    /// </summary>
    public enum eDisplayMode
    {
        In3DBottom = 0,
        In3D,
        In3DTop,
    }

    /// <summary>
    /// 3D场景下的模型
    /// </summary>
    private IDictionary<string, Transform> m_3DModels;

    #region built-in

    void Awake()
    {
        m_instance = this;

        m_Layers = new Dictionary<eUILayer, Transform>();
        // m_UIRoot is used without a null check, so it must be assigned and carry a UIPanel;
        // m_3DRoot, by contrast, may be left unassigned here.
        m_UIRoot.GetComponent<UIPanel>().depth = (int)eUILayer.Max;

        //禁用3D场景对象
        if(m_3DRoot != null)
            m_3DRoot.gameObject.SetActive(false);

        // Keeps this proxy, its layer containers and its cache container alive across the scene
        // loads started by AsyncLoadScene.
        DontDestroyOnLoad(gameObject);
    }

    #endregion

    #region Method
    #region UI层管理

    /// <summary>
    /// 使用字体，LocalizeTextLabel，ICtorUI，IInitUI
    /// </summary>
    /// <param name="go"></param>
    /// <param name="font"></param>
    public void ActivationGameUIs(GameObject go, eGameFont font)
    {
        // An object that is inactive in the hierarchy is left untouched. Otherwise the steps run
        // in order (fonts, localization, Ctor, Init), and inactive children are included because
        // of the true arguments.
        if(go.activeInHierarchy)
        {
            // 设置文本字体
            SetObjectLabelsFont(go, font);

            // 文本本地化
            LocalizeGameLabels(go);

            // Every ICtorUI's Ctor runs before any IInitUI's Init, so Init code can rely on all
            // constructed parts of the object being ready.
            ICtorUI[] icuis = go.GetComponentsInChildren<ICtorUI>(true);
            for(int i = 0, imax = icuis.Length; i < imax; i++)
                icuis[i].Ctor();

            IInitUI[] iiuis = go.GetComponentsInChildren<IInitUI>(true);
            for(int i = 0, imax = iiuis.Length; i < imax; i++)
                iiuis[i].Init();
        }
    }

    /// <summary>
    /// 添加Layer
    /// </summary>
    /// <param name="layer"></param>
    public void AddUILayer(eUILayer layer, Transform target)
    {
        Transform uilayer = GetUILayer(layer);
        AddChild(uilayer, target);
        // Computed after reparenting, so childCount includes the new child: the first window in
        // Popup gets 2000 + 1*10 = 2010, and the second gets 2020.
        int d = (int)layer + uilayer.childCount * 10;
        // IUIDepth takes priority; a UIPanel is only changed when no IUIDepth exists, and with
        // neither, no depth is set.
        IUIDepth ido = target.GetComponent<IUIDepth>();
        if(ido != null)
        {
            ido.SetUIDepth(d);
        }
        else
        {
            UIPanel panel = target.GetComponent<UIPanel>();
            if(panel != null)
                panel.depth = d;
        }
    }

    /// <summary>
    /// Resets the local transform and copies the parent's Unity layer so that layer-filtered
    /// cameras treat the child like its parent; only the child's own GameObject layer is changed,
    /// not its descendants'.
    /// </summary>
    public static void AddChild(Transform parent, Transform child)
    {
        child.SetParent(parent);
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.identity;
        child.localScale = Vector3.one;
        child.gameObject.layer = parent.gameObject.layer;
    }

    /// <summary>
    /// 获得Layer
    /// 如果Layer不存在, 则创建
    /// </summary>
    /// <param name="layer"></param>
    /// <returns></returns>
    public Transform GetUILayer(eUILayer layer)
    {
        // Containers are cached, so repeated calls return the same Transform; their sibling order
        // under UIRoot follows the order of first request, not the enum order.
        if(m_Layers.ContainsKey(layer))
            return m_Layers[layer];

        // 不存在
        Transform uilayer = new GameObject(layer.ToString()).transform;
        AddChild(m_UIRoot.transform, uilayer);
        m_Layers[layer] = uilayer;
        return uilayer;
    }

    /// <summary>
    /// Calling this creates the layer container if it doesn't exist yet, in which case the result
    /// is 0.
    /// </summary>
    public int UIlayerCount(eUILayer layer)
    {
        Transform layerrt = GetUILayer(layer);
        if(layerrt != null)
            return layerrt.childCount;
        return 0;
    }

    public void SetLayerActive(eUILayer layer,bool active)
    {
        // Only layers that already exist are toggled; a layer that was never created is ignored.
        if (m_Layers.ContainsKey(layer))
            m_Layers[layer].gameObject.SetActive(active);
    }

    public void SetOtherLyaerActive(eUILayer layer,bool active)
    {
        // Skips the given layer and any layer not yet created; a container created later starts
        // active regardless.
        foreach (KeyValuePair<eUILayer, Transform> kvp in m_Layers)
        {
            if (kvp.Key != layer)
                kvp.Value.gameObject.SetActive(active);
        }
    }

    public Transform[] GetUILayers()
    {
        Transform[] result = new Transform[m_Layers.Count];
        // Order follows the dictionary's enumeration, not the numeric layer values.
        m_Layers.Values.CopyTo(result, 0);
        return result;
    }

    /// <summary>
    /// 遍历UI层
    /// 遍历出的顺序是Unity的层级顺序的倒序
    /// </summary>
    /// <param name="layer"></param>
    /// <param name="func">返回false时停止遍历</param>
    public void ForUILayer(eUILayer layer, Func<Transform, bool> func)
    {
        // Walks from the last child, the most recently added and highest in depth, to the first;
        // func returning false stops the walk early.
        Transform layerrt = GetUILayer(layer);
        for(int i = layerrt.childCount - 1; i >= 0; i--)
        {
            if(!func(layerrt.GetChild(i)))
                break;
        }
    }

    #endregion
    #region 3D场景

    public void AddModelTo3D(string name, Transform trans)
    {
        // The dictionary is created on first use, so the remove, clear and lookup methods must
        // handle it still being null.
        if(m_3DModels == null)
            m_3DModels = new Dictionary<string, Transform>();
        
        // 若没有模型的情况下
        if(m_3DModels.Count < 1)
        {
            // 激活3D场景对象
            m_3DRoot.gameObject.SetActive(true);
        }
        
        // A name already present keeps its original Transform; the new trans is neither reparented
        // nor tracked. SetParent keeps world position, so the model keeps its scene placement.
        if(!m_3DModels.ContainsKey(name))
        {
            trans.SetParent(m_3DRoot.transform);
            m_3DModels.Add(name, trans);
        }
    }

    /// <summary>
    /// 移除3D场景对象
    /// </summary>
    /// <param name="name"></param>
    public void RemoveModelFrom3D(string name, Transform parent = null, bool isDel = true)
    {
        // The model is unparented to parent (the scene root when null) and, by default, destroyed;
        // after any call, an empty dictionary hides the 3D root even when the name was not found.
        if(m_3DModels != null)
        {
            if(m_3DModels.ContainsKey(name))
            {
                Transform t = m_3DModels[name];
                m_3DModels.Remove(name);
                t.SetParent(parent);

                if(isDel)
                    Destroy(t.gameObject);
            }

            // 如果没有模型则关闭
            if(m_3DModels.Count < 1)
            {
                m_3DRoot.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 清除所有3D模型
    /// </summary>
    public void Clear3DModels()
    {
        // m_3DRoot's active state is left as it is; the next AddModelTo3D sees an empty dictionary
        // and activates it again.
        if(m_3DModels == null)
            return;

        foreach(var item in m_3DModels)
        {
            Destroy(item.Value.gameObject);
        }
        m_3DModels.Clear();
    }

    public Transform GetModelBy3D(string name)
    {
        if(m_3DModels != null)
        {
            if(m_3DModels.ContainsKey(name))
            {
                // Unity's overloaded == treats a destroyed Transform as null, so entries destroyed
                // elsewhere are dropped on lookup and null is returned.
                if(m_3DModels[name] == null)
                {
                    m_3DModels.Remove(name);   //判空清空
                    return null;
                }

                return m_3DModels[name];
            }
        }

        return null;
    }

    #endregion
    #region 生成器接口

    private Transform mCacheObjectContainer;

    /// <summary>
    /// 移动到缓冲池中
    /// </summary>
    /// <param name="trans"></param>
    public void MoveToCache(Transform trans)
    {
        if(mCacheObjectContainer == null)
        {
            // Created lazily as a child of this proxy, so cached objects persist across scene
            // loads along with it.
            mCacheObjectContainer = new GameObject("__CacheObjects__").transform;
            mCacheObjectContainer.SetParent(transform);
        }

        // True keeps the world position, rotation and scale while the object moves under the cache
        // container.
        trans.SetParent(mCacheObjectContainer, true);
    }
    #endregion

    /// <summary>
    /// 创建窗口并放入指定UI层
    /// </summary>
    /// <returns></returns>
    public UIWindow CreateWindow(string windowName, eUILayer uiLayer = eUILayer.None)
    {
        string path = PathManager.GetWindowPath(windowName);

        // CreateComponent passes true as the second argument here; the two loaders differ only in
        // that flag.
        GameObject prefab = GameCenter.Resources.Load<GameObject>(path, false);
        if (prefab == null)
        {
            // Returns null when the prefab is missing; callers must check the result.
            Debugger.LogError("{0} : Not Window.", path); return null;
        }

        UIWindow wnd = null;
        GameObject go = InstantiateUIObject(prefab);
        if (go != null)
        {
            wnd = go.GetComponent<UIWindow>();
            if (wnd == null)
            {
                Debugger.LogError("{0} : Prefab Not Window Component.", path); return null;
            }

            // With the default None, the window stays unparented at the scene root with no depth
            // assigned. Unlike CreateComponent, no fonts, localization or Ctor/Init are applied
            // here.
            if(uiLayer != eUILayer.None)
                AddUILayer(uiLayer, go.transform);
        }

        return wnd;
    }

    /// <summary>
    /// 创建UI组件
    /// </summary>
    /// <returns></returns>
    public UIComponent CreateComponent(string componentName, eGameFont font)
    {
        string path = PathManager.GetComponentPath(componentName);

        GameObject prefab = GameCenter.Resources.Load<GameObject>(path, true);
        if(prefab == null)
        {
            Debugger.LogError("{0} : Not UIComponent.", path); return null;
        }

        GameObject go = InstantiateUIObject(prefab);
        // The clone sits at the scene root, so ActivationGameUIs only applies if the prefab's root
        // is active.
        ActivationGameUIs(go, font);

        return go.GetComponent<UIComponent>();
    }

    /// <summary>
    /// 实例化预制并返回指定组件
    /// </summary>
    /// <returns></returns>
    public T CreateItem<T>(GameObject prefab)
    {
        // The clone is not parented; GetComponent returns null for a T the object lacks.
        return InstantiateUIObject(prefab).GetComponent<T>();
    }

    #region Item显示

    /// <summary>
    /// Reuses existing children in order, trims extras from the end and instantiates the missing
    /// ones; e.g. with 5 children and count 3, children 4 and 3 are removed and 0 to 2 are reused,
    /// while count 0 clears everything.
    /// </summary>
    public static void ShowItemList<T>(Transform parent, GameObject prefab, int count, Action<T, int> callback) where T : UnityEngine.Component
    {
        while(parent.childCount > count)
        {
            Transform child = parent.GetChild(parent.childCount - 1);
            // Destroy only takes effect at the end of the frame, so detaching is what lowers
            // childCount immediately, lets this loop finish and keeps the doomed child out of the
            // index checks below.
            child.parent = null;    // GameObject.DestroyImmediate会立刻生效，不会等到at run time。如果此时立插入对prefab的操作，gameobject获取到的会是销毁的那个child而非prefab。因此执行了上面这行。
            GameObject.Destroy(child.gameObject);
        }

        for(int i = 0; i < count; i++)
        {
            GameObject obj;
            // True exactly when child i already exists; e.g. with 2 children, i = 0 and 1 reuse
            // and i = 2 instantiates.
            if(parent.childCount - 1 >= i)
            {
                obj = parent.GetChild(i).gameObject;
            }
            else
            {
                // Instantiated directly rather than through InstantiateUIObject, so no
                // BindComponent step runs for new items.
                obj = GameObject.Instantiate(prefab) as GameObject;
                AddChild(parent, obj.transform);
            }

            // GetComponent<T> is null when the prefab lacks T, and the callback receives that
            // null.
            if(callback != null)
                callback(obj.GetComponent<T>(), i);
        }
    }

    /// <summary>
    /// 显示关联Item的列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="grid">挂载子节点的容器</param>
    /// <param name="prefab"></param>
    /// <param name="list"></param>
    /// <param name="callback"></param>
    public static void ShowItemList<T>(Transform parent, GameObject prefab, List<T> list, Action<GameObject, int> callback = null)
    {
        // The list sets the target count; a list with no elements removes every child.
        int count = list.Count;

        while(parent.childCount > count)
        {
            Transform child = parent.GetChild(parent.childCount - 1);
            child.parent = null;    // GameObject.DestroyImmediate会立刻生效，不会等到at run time。如果此时立插入对prefab的操作，gameobject获取到的会是销毁的那个child而非prefab。因此执行了上面这行。
            GameObject.Destroy(child.gameObject);
        }

        for(int i = 0; i < count; i++)
        {
            GameObject obj;
            if(parent.childCount - 1 >= i)
            {
                obj = parent.GetChild(i).gameObject;
            }
            else
            {
                obj = GameObject.Instantiate(prefab) as GameObject;
                AddChild(parent, obj.transform);
            }

            // The callback runs before IItem<T>.SetData, so anything SetData also assigns
            // overwrites what the callback set.
            if(callback != null)
                callback(obj, i);

            // 是否存在绑定组件
            IItem<T> iitem = obj.GetComponent<IItem<T>>();
            if(iitem != null)
                iitem.SetData(list[i]);
        }
    }
    #endregion

    #region UI绑定

    public GameObject InstantiateUIObject(GameObject prefab)
    {
        if(m_UIBindMode == eUIBindType.AlwaysBind)
            BindUIObject(prefab);

        // Binding happens on the prefab asset before cloning, so the clone inherits whatever
        // BindComponent stored.
        return GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
    }

    public static void BindUIObject(GameObject prefab)
    {
        // Includes inactive children; the count is logged after all bindings have run.
        IBindComponent[] ibcs = prefab.GetComponentsInChildren<IBindComponent>(true);
        for(int i = 0; i < ibcs.Length; i++)
            ibcs[i].BindComponent();
        
        Debugger.Log("-- Bind \"{1}\"  finish. Count: {0}", ibcs.Length.ToString(), prefab.name);
    }
    #endregion

    #region Font

    public static void SetObjectLabelsFont(GameObject go, eGameFont font)
    {
        UILabel[] texts = go.GetComponentsInChildren<UILabel>(true);
        if(texts.Length > 0)
        {
            FontManager fm = GameCenter.FontManager;
            // Every UILabel, including labels on inactive children, gets the same font.
            for(int i = 0, imax = texts.Length; i < imax; i++)
                fm.SetFont(texts[i], font);
        }
    }

    #endregion

    #region LocalizeManager

    public static void LocalizeGameLabels(GameObject go)
    {
        GameLabel[] texts = go.GetComponentsInChildren<GameLabel>(true);
        for(int i = 0; i < texts.Length; i++)
            texts[i].Localize();
    }
    #endregion

    /// <summary>
    /// 异步加载场景
    /// 加载成功后场景不会被立即激活，并且isDone标志会标记成为false。
    /// 只有当activation变量被设置为true后场景将被激活。
    /// </summary>
    /// <param name="sceneName">场景名</param>
    /// <param name="loadEnd">加载完成回调</param>
    public void AsyncLoadScene(string sceneName, Action loadEnd = null)
    {
        StartCoroutine(StartAsyncLoadScene(sceneName, loadEnd));
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="sceneName">场景名称</param>
    /// <param name="loadEnd">加载完成后回调</param>
    /// <returns></returns>
    IEnumerator StartAsyncLoadScene(string sceneName, Action loadEnd)
    {
        // Activation is held back so the scene loads in the background; Unity reports progress up
        // to 0.9 until activation is allowed.
        AsyncOperation async = Application.LoadLevelAsync(sceneName);
        async.allowSceneActivation = false;

        //按照unity官方给出的建议值设置
        while(async.progress < 0.9f)
        {
            // Polls once per frame; without activation, progress never goes past 0.9, which is why
            // the loop exits at that value.
            yield return 0;
        }
        
        async.allowSceneActivation = true;

        // loadEnd runs one frame after activation is allowed, without checking isDone.
        yield return 0;

        if(loadEnd != null)
            loadEnd();
    }
    #endregion
}

/// <summary>
/// 基础扩展。可以独立出去，需要导入引用本类才能拿到效果
/// </summary>
public static class GameUIExtend
{
    /// <summary>
    /// Child name that AttachReddot and RemoveReddot use to find an existing red dot.
    /// </summary>
    public const string GAME_REDDOT_NAME = "_reddot_";
    /// <summary>
    /// 使用本地化
    /// </summary>
    /// <param name="label"></param>
    /// <param name="localKey"></param>
    /// <returns></returns>
    public static void TextLocalize(this UILabel label, string localKey)
    {
        // An empty or unknown key leaves label.text unchanged.
        if(!string.IsNullOrEmpty(localKey) && GameCenter.LocalizeManager.ContainsKey(localKey))
        {
            label.text = GameCenter.LocalizeManager[localKey];
        }
    }

    /// <summary>
    /// 使用本地化
    /// Format在前面 ， Local在后面
    /// (“{0}{1}”, string, Local)
    /// </summary>
    /// <param name="label"></param>
    /// <param name="localKey"></param>
    /// <param name="formatArg"></param>
    /// <returns></returns>
    public static void TextLocalize(this UILabel label, string localKey, object formatArg)
    {
        if(!string.IsNullOrEmpty(localKey) && GameCenter.LocalizeManager.ContainsKey(localKey))
        {
            // A call with exactly one extra argument binds to this overload rather than the params
            // version.
            label.text = string.Format(GameCenter.LocalizeManager[localKey], formatArg);
        }
    }

    /// <summary>
    /// 使用本地化
    /// Format在前面 ， Local在后面
    /// (“{0}{1}”, string, Local)
    /// </summary>
    /// <param name="label"></param>
    /// <param name="localKey"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static void TextLocalize(this UILabel label, string localKey, params object[] args)
    {
        if(!string.IsNullOrEmpty(localKey) && GameCenter.LocalizeManager.ContainsKey(localKey))
        {
            label.text = string.Format(GameCenter.LocalizeManager[localKey], args);
        }
    }

    /// <summary>
    /// 显示关联Item的列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="grid">挂载子节点的容器</param>
    /// <param name="prefab"></param>
    /// <param name="list"></param>
    /// <param name="callback"></param>
    public static void ShowItemList<T>(this UIGrid grid, GameObject prefab, List<T> list, Action<GameObject, int> callback = null)
    {
        // Resolves to the Transform overload in this class; afterwards Reposition lays out the
        // grid and ResetPosition returns an enclosing scroll view to its start.
        ShowItemList<T>(grid.transform, prefab, list, callback);

        grid.Reposition();

        UIScrollView sv = grid.GetComponentInParent<UIScrollView>();
        if(sv != null)
            sv.ResetPosition();
    }

    public static void ShowItemList<T>(Transform parent, GameObject prefab, List<T> list, Action<GameObject, int> callback)
    {
        int count = list.Count;

        while(parent.childCount > count)
        {
            Transform child = parent.GetChild(parent.childCount - 1);
            child.parent = null;    // GameObject.DestroyImmediate会立刻生效，不会等到at run time。如果此时立插入对prefab的操作，gameobject获取到的会是销毁的那个child而非prefab。因此执行了上面这行。
            GameObject.Destroy(child.gameObject);
        }

        for(int i = 0; i < count; i++)
        {
            GameObject obj;
            if(parent.childCount - 1 >= i)
            {
                obj = parent.GetChild(i).gameObject;
            }
            else
            {
                // NGUITools.AddChild clones the prefab under parent; no BindComponent step runs,
                // unlike in GameUIProxy's path.
                obj = NGUITools.AddChild(parent.gameObject, prefab);
            }

            if(callback != null)
                callback(obj, i);

            // 是否存在绑定组件
            IItem<T> iitem = obj.GetComponent<IItem<T>>();
            if(iitem != null)
                iitem.SetData(list[i]);
        }

    }

    public static void SetItem(this GameIcon gi, ItemBase item)
    {
        SetGameIcon(gi, item.ItemType, item.iconName, item.itemNum, item.quality);
    }

    public static void SetItem(this GameIcon gi, ItemDataBase itemdata, int count)
    {
        SetGameIcon(gi, itemdata.Type, itemdata.IconName, count, itemdata.Quality);
    }

    static void SetGameIcon(GameIcon gi, eItemType type, string iconName, int count, eItemQuality quality)
    {
        eIconType iconType = eIconType.item;

        // The listed weapon, armour and accessory types use equip icons; gems, boxes, materials
        // and any other type fall back to item icons.
        switch(type)
        {
            case eItemType.Long_Bow:
            case eItemType.Short_Bow:
            case eItemType.Long_Staff:
            case eItemType.Short_Staff:
            case eItemType.Long_Dagger:
            case eItemType.Short_Dagger:
            case eItemType.Dorlach:
            case eItemType.Grimoire:
            case eItemType.DemonicFigurine:
            case eItemType.Shield:
            case eItemType.Belt:
            case eItemType.Ring:
            case eItemType.Helmet:
            case eItemType.Clothes:
            case eItemType.Trouser:
            case eItemType.Shoe:
            case eItemType.Necklace:
            case eItemType.Wrister:
                iconType = eIconType.equip;
                break;
            case eItemType.Gem:
            case eItemType.TreasureBox:
            case eItemType.Material:
            default:
                iconType = eIconType.item;
                break;
        }

        gi.SetIcon(iconType, iconName, count, quality);
    }
    #region 特效处理

    public static Transform PlayUIEffect(this Transform trans, string effectName, float duration = 1f)
    {
        Transform effect = trans.SetUIEffect(effectName);
        // The effect is destroyed duration seconds later (one second by default), but it is
        // returned at once, so callers must not keep it.
        GameObject.Destroy(effect.gameObject, duration);

        return effect;
    }

    public static Transform SetUIEffect(this Transform trans, string effectName)
    {
        // Loaded from the "Effect/UI/" folder; renaming the clone to effectName is what lets
        // RemoveUIEffect find it later, and its local rotation is not reset.
        Transform effect = LocalResManager.Instance.InstRes(string.Format("{0}{1}", "Effect/UI/", effectName), effectName, null, string.Empty).transform;
        effect.name = effectName;
        effect.SetParent(trans);
        effect.localPosition = Vector3.zero;
        effect.localScale = Vector3.one;

        return effect;
    }

    public static void RemoveUIEffect(this Transform trans, string effectName)
    {
        // Find looks only at direct children by name, so only the first effect with that name is
        // removed.
        Transform effect = trans.Find(effectName);
        if(effect != null)
            GameObject.Destroy(effect.gameObject);
    }
    #endregion
    /// <summary>
    /// 处理UISprite（背景2D）
    /// </summary>
    /// <param name="sp"></param>
    /// <param name="background"></param>
    public static void SetButtonBackground(this UISprite sp, eButtonBackground background)
    {
        // Values not handled here leave spriteName unchanged.
        switch(background)
        {
            case eButtonBackground.Normal_Red:
                sp.spriteName = "ui_common_44";
                break;
            case eButtonBackground.Normal_Green:
                sp.spriteName = "ui_common_03";
                break;
            case eButtonBackground.Normal_Blue:
                sp.spriteName = "ui_common_60";
                break;
            case eButtonBackground.Normal_Gray:
                sp.spriteName = "ui_common_84";
                break;
            case eButtonBackground.Flat_Green:
                sp.spriteName = "ui_common_04";
                break;
            case eButtonBackground.NotBorder_Red:
                sp.spriteName = "ui_common_37";
                break;
            case eButtonBackground.NotBorder_Green:
                sp.spriteName = "ui_common_47";
                break;
            case eButtonBackground.NotBorder_Orange:
                sp.spriteName = "ui_common_45";
                break;
        }
    }

    #region RedDot
    public static UISprite NewSpriteToChild(this Transform trans, UIAtlas atlas, string spriteName, Vector3 position)
    {
        // NGUITools.AddSprite already creates the sprite under trans; the lines after it reset the
        // transform, and MakePixelPerfect sizes the sprite to its atlas dimensions.
        UISprite sprite = NGUITools.AddSprite(trans.gameObject, atlas, spriteName);
        Transform spriteTrans = sprite.transform;
        spriteTrans.SetParent(trans);
        spriteTrans.localScale = Vector3.one;
        spriteTrans.localRotation = Quaternion.identity;
        spriteTrans.localPosition = position;
        sprite.MakePixelPerfect();
        return sprite;
    }

    public static Transform AttachReddot(this Transform trans, Vector3 locate)
    {
        Transform tran = trans.Find(GAME_REDDOT_NAME);
        if(tran == null)
        {
            UIWidget widget = trans.GetComponent<UIWidget>();
            // The default offset applies only when creating a new dot: a 100×40 widget with a zero
            // locate gives (50, 20).
            if(widget != null && locate.Equals(Vector3.zero))
            {
                locate = new Vector2(widget.width * 0.5f, widget.height * 0.5f);
            }
            UISprite sprite = trans.NewSpriteToChild(GameCenter.AtlasManager.Get(eAtlas.common), "ui_common_75", locate);
            tran = sprite.transform;
            tran.name = GAME_REDDOT_NAME;
            if(widget != null)
            {
                // One above the host widget's depth, so the dot draws over it.
                sprite.depth = widget.depth + 1;
            }
        }
        else
        {
            // An existing dot only moves; a zero locate places it at the origin rather than at the
            // computed corner.
            tran.localPosition = locate;
        }
        // Reactivated every time, because RemoveReddot hides the dot by default instead of
        // destroying it.
        tran.gameObject.SetActive(true);
        return tran;
    }

    public static void RemoveReddot(this Transform trans, bool destroy = false)
    {
        Transform tran = trans.Find(GAME_REDDOT_NAME);
        if(tran != null)
        {
            // Hiding keeps the child so the next AttachReddot reuses it; destroy removes it for
            // good.
            if(destroy)
            {
                GameObject.Destroy(tran.gameObject);
            }
            else
            {
                tran.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
