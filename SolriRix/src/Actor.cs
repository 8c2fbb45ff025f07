/*
 * Assembles a character from a load description, then serves as the base for movement flags,
 * layers, enemy tests, material effects, death and revival. LoadResource asks LocalResManager for
 * the model, the weapon and the weapon effect, tagging each request so that ResourceReadyCallback
 * can route the loaded object to its handler. Each handler parents the object, resets its local
 * transform and marks it loaded in loadInfo. The weapon handler looks up a hand bone inside the
 * model, so the model must already be present. Renderers are cached lazily and rebuilt when any is
 * destroyed, and SetShader, FlashColor and ResetFlashColor all write material values through that
 * cache.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;


/// <summary>
/// 角色类
/// </summary>
[System.Serializable]
public class Actor : MonoBehaviour
{
    /// <summary>
    /// Backs Job with no checks, so any int is stored.
    /// </summary>
    private int n_job;
    #region 加载相关
    /// <summary>
    /// Paths to load. The model path is always requested; the weapon and effect paths are skipped
    /// when null or empty.
    /// </summary>
    public class LoadDesc
    {
        public string modelFullPath;

        public string weaponPath;
        public string weaponEffectPath;
    }

    /// <summary>
    /// Per-load state. Each flag is cleared when LoadResource starts and is set by the matching
    /// handler when its object arrives, with the object stored beside it.
    /// </summary>
    public struct LoadInfo
    {
        public bool modelLoad;
        public UnityEngine.Object modelObj;
        public string modelResName;

        public bool weaponLoad;
        public UnityEngine.Object weaponObj;
        public string weaponResName;

        public bool weaponEffectLoad;
        public UnityEngine.Object weaponEffectObj;
        public string weaponEffectResName;

        public bool loadComplete;
    }
    #endregion
    #region 全局
    
    
    private LoadDesc _loadDesc;
    /// <summary>
    /// Held as a struct field and changed in place, so the handlers update this instance directly
    /// rather than a copy.
    /// </summary>
    private LoadInfo loadInfo;

    /// <summary>
    /// Backing value for LayerActor. IsEnemy also reads it directly on other actors.
    /// </summary>
    private int layerActor;
    /// <summary>
    /// 移动基础速度
    /// </summary>
    private float f_moveSpeed;
    /// <summary>
    /// 移动速度系数，如果小于1，则当前速度下降，大于1，则速度增加
    /// </summary>
    private float f_moveSpeedFactor;
    /// <summary>
    /// 当前角色的模型
    /// </summary>
    private GameObject g_modelObject;
    /// <summary>
    /// 当前角色拿的武器模型
    /// </summary>
    private GameObject g_weaponObject;
    /// <summary>
    /// 角色的网格模型
    /// </summary>
    private GameObject g_skinMeshObject;
    /// <summary>
    /// 所有模型的渲染器数组
    /// </summary>
    private Renderer[] arr_allRenderers;

    /// <summary>
    /// 角色死亡状态
    /// </summary>
    private bool b_die = false;

    /// <summary>
    /// 碰撞开关，角色之间碰撞开关
    /// </summary>
    private bool b_collideEnable = true;
    /// <summary>
    /// 移动开关
    /// </summary>
    private bool b_movable = true;

    /// <summary>
    /// 当前角色的与哪一层角色产生碰撞
    /// </summary>
    public LayerMask layer_Enemy = 0;

    private Animator _animator;

    private AnimatorEventController _animatorEventController;

    /// <summary>
    /// 角色职业
    /// </summary>
    public int Job
    {
        get
        {
            return n_job;
        }
        set
        {
            n_job = value;
        }
    }

    /// <summary>
    /// Write-once: the setter stores a value only while no description is held, so any later
    /// assignment is ignored.
    /// </summary>
    public LoadDesc loadDesc
    {
        get { return _loadDesc; }
        set
        {
            if (_loadDesc == null)
            {
                _loadDesc = value;
            }
        }
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    public virtual void LoadResource()
    {
        // Without a description nothing is requested and only a log line is written.
        if (loadDesc != null)
        {
            // Flags are cleared before the requests, so a repeated load reports unfinished parts
            // until their callbacks arrive.
            loadInfo.modelLoad = false;
            loadInfo.weaponLoad = false;
            loadInfo.weaponEffectLoad = false;

            loadInfo.modelResName = MethodTools.ParseResNameFromPath(loadDesc.modelFullPath);
            // The last argument is the tag that ResourceReadyCallback compares against; the three
            // tags must match its string literals exactly.
            LocalResManager.Instance.InstRes(loadDesc.modelFullPath, loadInfo.modelResName, ResourceReadyCallback, "model");

            if (!string.IsNullOrEmpty(loadDesc.weaponPath))
            {
                loadInfo.weaponResName = MethodTools.ParseResNameFromPath(loadDesc.weaponPath);
                LocalResManager.Instance.InstRes(loadDesc.weaponPath, loadInfo.weaponResName, ResourceReadyCallback, "weapon");
            }

            if (!string.IsNullOrEmpty(loadDesc.weaponEffectPath))
            {
                loadInfo.weaponEffectResName = MethodTools.ParseResNameFromPath(loadDesc.weaponEffectPath);
                LocalResManager.Instance.InstRes(loadDesc.weaponEffectPath, loadInfo.weaponEffectResName, ResourceReadyCallback, "weaponEffect");
            }

        }
        else
        {
            Debug.Log("加载描述信息为空");
        }
    }

    /// <summary>
    /// Dispatches on the customData tag alone; path and name are ignored, and an unknown tag does
    /// nothing.
    /// </summary>
    public void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData)
    {
        if (customData == "model")
        {
            OnModelLoaded(obj);
        }
        else if (customData == "weapon")
        {
            OnWeaponLoaded(obj);
        }
        else if (customData == "weaponEffect")
        {
            OnWeaponEffectLoaded(obj);
        }
    }

    private void OnModelLoaded(UnityEngine.Object obj)
    {
        // A failed load leaves modelLoad false and changes nothing else.
        if (obj == null)
        {
            return;
        }

        GameObject go = obj as GameObject;
        go.name = "Model";
        //设置父物体  
        go.transform.parent = this.transform;
        //重置位置  
        ResetTransform(go);
        //初始化动画  
        _animator = GetComponentInChildren<Animator>(); //这里不采用Animation，是因为它只提供动画的播放，而缺少动画播放的时间控制，这个导致后面的动作连招表不太容易完成，也许看版本是否已经解决  
        _animator.applyRootMotion = false;//关闭动画自动造成的位移效果  

        loadInfo.modelLoad = true;
        loadInfo.modelObj = go as UnityEngine.Object;
        g_modelObject = go;
        // The model must contain a SkinnedMeshRenderer, because its gameObject is read without a
        // null check.
        g_skinMeshObject = go.GetComponentInChildren<SkinnedMeshRenderer>().gameObject;

        // Runs after the model has been parented, so every new child, inactive ones included,
        // takes the actor's layer.
        SetLayer(LayerActor);
    }

    /// <summary>
    /// Places the child at its parent's origin with no rotation; scale is left unchanged.
    /// </summary>
    private void ResetTransform(GameObject obj)
    {
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
    }

    private void OnWeaponLoaded(UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }

        GameObject go = obj as GameObject;
        // The path leads to a dummy bone under the right hand of the loaded model. It needs
        // g_modelObject, so the model callback must have run before this one.
        Transform bone = g_modelObject.transform.FindChild("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy001");
        go.transform.SetParent(bone);
        ResetTransform(go);

        g_weaponObject = go;
        loadInfo.weaponObj = obj;
        loadInfo.weaponLoad = true; ;
    }

    private void OnWeaponEffectLoaded(UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }
        // Unlike the weapon, the effect is not reparented here; only its local position and
        // rotation are reset.
        ResetTransform(obj as GameObject);
        loadInfo.weaponEffectObj = obj;
        loadInfo.weaponEffectLoad = true;
    }

    /// <summary>
    /// 所属的层
    /// </summary>
    public int LayerActor
    {
        get { return layerActor; }
        // Writes the layer to this root object only. Child objects change layer through SetLayer
        // or SetMeshLayers.
        set
        {
            gameObject.layer = value;
            layerActor = value;
        }
    }

    /// <summary>
    /// 移动基础速度
    /// </summary>
    public float MoveSpeed
    {
        get { return f_moveSpeed; }
        set { f_moveSpeed = value; }
    }

    /// <summary>
    /// 移动速度系数
    /// </summary>
    public float MoveSpeedFactor
    {
        get { return f_moveSpeedFactor; }
        set { f_moveSpeedFactor = value; }
    }

    /// <summary>
    /// 碰撞状态
    /// </summary>
    public bool CollideEnable
    {
        get { return b_collideEnable; }
        set { b_collideEnable = value; }
    }
    /// <summary>
    /// 当前移动状态
    /// </summary>
    public bool Movable
    {
        get
        {
            return b_movable;
        }
        set
        {
            b_movable = value;
        }
    }

    /// <summary>
    /// 当前角色的模型
    /// </summary>
    public GameObject Model
    {
        get { return g_modelObject; }
    }

    /// <summary>
    /// 当前角色手上的武器
    /// </summary>
    public GameObject Weapon
    {
        get { return g_weaponObject; }
        set { g_weaponObject = value; }
    }

    /// <summary>
    /// 角色网格
    /// </summary>
    public GameObject SkinMesh
    {
        get { return g_skinMeshObject; }
    }

    /// <summary>
    /// 渲染器
    /// </summary>
    private Renderer[] AllRenderers
    {
        // Builds the cache on first use. It rebuilds whenever any cached entry compares equal to
        // null, as a destroyed Unity object does.
        get
        {
            if (arr_allRenderers == null)
            {
                GetAllRenderers();
            }
            else
            {
                for (int i = 0; i < arr_allRenderers.Length; i++)
                {
                    if (arr_allRenderers[i] == null)
                    {
                        GetAllRenderers();
                        break;
                    }
                }
            }

            return arr_allRenderers;
        }
    }

    /// <summary>
    /// Collects renderers on this object and all of its children, inactive ones included. Renderers
    /// whose exact type is ParticleSystemRenderer or TrailRenderer are left out, so these material
    /// passes don't touch them.
    /// </summary>
    public void GetAllRenderers()
    {
        //获取所有身体的Renderer  
        var bodyRenderers = gameObject.GetComponentsInChildren<Renderer>(true);

        List<Renderer> rendererList = new List<Renderer>();
        foreach (var ren in bodyRenderers)
        {
            if (ren.GetType() != typeof(ParticleSystemRenderer) && ren.GetType() != typeof(TrailRenderer))
            {
                rendererList.Add(ren);
            }
        }
        arr_allRenderers = new Renderer[rendererList.Count];
        rendererList.CopyTo(arr_allRenderers);
    }

    /// <summary>
    /// 设置Shader
    /// </summary>
    public void SetShader()
    {
        // Every material gets the outline shader with rim power 8. That value is the resting one
        // that ResetFlashColor restores after a flash.
        for (int i = 0; i < AllRenderers.Length; i++)
        {
            for (int j = 0; j < AllRenderers[i].materials.Length; j++)
            {
                AllRenderers[i].materials[j].shader = Shader.Find("S1/Hero/Mobile/Illumin/Outline And HighLight");
                AllRenderers[i].materials[j].SetFloat("_RimPower", 8f);
                AllRenderers[i].materials[j].SetFloat("_Outline", 0.02f);
            }
        }
    }
    /// <summary>
    /// 设置角色以及武器等层
    /// </summary>
    /// <param name="layer"></param>
    public void SetLayer(int layer)
    {
        // Inactive children are included, so hidden parts also move to the new layer.
        Transform[] transforms = transform.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < transforms.Length; i++)
        {
            transforms[i].gameObject.layer = layer;
        }
    }
    /// <summary>
    /// 是否活着
    /// </summary>
    public bool Alive
    {
        get { return !b_die; }
    }
    /// <summary>
    /// 设置网格层信息，角色分层要用
    /// </summary>
    /// <returns></returns>
    private void SetMeshLayers()
    {
        // Does the same pass as SetLayer, but always uses the stored LayerActor.
        foreach (var trans in this.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = LayerActor;
        }
    }

    private void UpdateCollideEnableFlag()
    {
        // Compares first, so the collider's enabled flag is written only on a change. A Collider
        // must be present on this object.
        if (b_collideEnable != GetComponent<Collider>().enabled)
        {
            GetComponent<Collider>().enabled = b_collideEnable;
        }
    }
    private void CreateCollision()
    {
        // A height of 1 with radius 0.5 equals the diameter, so the capsule has no straight
        // section and behaves as a sphere of diameter 1.
        CapsuleCollider capsuelCollider = gameObject.AddComponent<CapsuleCollider>();
        capsuelCollider.height = 1f;
        capsuelCollider.radius = 0.5f;
    }
    /// <summary>
    /// 获取角色特定骨骼
    /// </summary>
    /// <param name="NodeName"></param>
    /// <returns></returns>
    public Transform GetBone(NodePoint NodeName)
    {
        // FootStep maps to the actor root. Every other value is matched by its enum name against
        // transform names.
        if (NodeName == NodePoint.FootStep)
        {
            return transform;
        }
        else
        {
            // Searches only active transforms, parent before children, and returns the first
            // match. It returns null when nothing matches.
            Transform[] boneList = gameObject.GetComponentsInChildren<Transform>();
            foreach (var bone in boneList)
            {
                if (NodeName.ToString() == bone.name)
                {
                    return bone;
                }
            }
        }
        return null;
    }

    private void ReleaseResource()
    {
    }

    /// <summary>
    /// 判断是否为敌对目标
    /// </summary>
    /// <param name="actor"></param>
    /// <returns></returns>
    public bool IsEnemy(Actor actor)
    {
        // Tests the other actor's layer bit in the enemy mask. For layerActor 9 the bit is 1<<9 =
        // 512, so the result is true only when layer_Enemy includes layer 9.
        return (layer_Enemy.value & (1 << actor.layerActor)) != 0x00000000;
    }
    /// <summary>
    /// 检测前方敌人
    /// </summary>
    /// <param name="radius"></param>
    /// <returns></returns>
    public Actor DetectEnemyInFront(float radius, LayerMask layer)
    {
        // Candidates come from the passed mask, not from layer_Enemy. Self, dead actors, objects
        // without an Actor and non-enemies are filtered out below.
        Collider[] coll = Physics.OverlapSphere(transform.position, radius, layer.value);
        Actor atarget = null;
        Actor target = null;
        // A target must lie within about 57 degrees of forward (cos > 0.55). After each accepted
        // target the threshold rises to that target's cosine.
        float minCosine = 0.55f;
        float Distance = float.MaxValue;
        foreach (Collider item in coll)
        {
            if (item.gameObject == gameObject)
            {
                continue;
            }
            atarget = item.gameObject.GetComponent<Actor>();
            if (atarget == null || !atarget.Alive || !IsEnemy(atarget))
            {
                atarget = null;
                continue;
            }
            Vector3 dir = Vector3.Normalize(item.transform.position - transform.position);
            float cos = Vector3.Dot(transform.forward, dir);
            float dis = Vector3.Distance(atarget.transform.position, transform.position);
            // A candidate replaces the current pick only when it is both more directly ahead and
            // nearer, so the result can depend on collider order. For example, C (cos 0.7,
            // distance 2) is picked first; A (cos 0.9, distance 5) then fails the distance test,
            // and C is returned.
            if (cos > minCosine && dis < Distance)
            {
                minCosine = cos;
                target = atarget;
                Distance = Vector3.Distance(target.transform.position, transform.position);
            }
            else
            {
                atarget = null;
                continue;
            }
        }
        return target;
    }
    #endregion
    #region 胜利后状态
    /// <summary>
    /// 重生
    /// </summary>
    protected virtual void OnSpawn()
    {
        // Spawning goes through the normal revive path.
        Revive();
    }
    public void Revive()
    {
        // Cleared first, so Alive is already true while the shader reset and OnRevive run.
        b_die = false;

        SetShader();
        OnRevive();
    }

    protected virtual void OnRevive()
    {
        f_moveSpeedFactor = 0.0f;

        // Kills DOTween tweens whose target is the manager's player actor. It then moves this
        // transform to the player birth point.
        DG.Tweening.DOTween.Kill(BattleActorMgr.Instance.ActorPlayer);
        transform.SetPosition(GlobalClass.v3_PlayerBrithPoint);

        animatorEventController.CleanAllEvent();

        // Clears every bool and trigger the run, skill, win and die paths may have left set, then
        // forces idle, so a stale trigger can't pull the Animator out of idle.
        PlayerAnimator.SetBool("run", false);
        PlayerAnimator.SetBool("Interrupt", false);
        PlayerAnimator.ResetTrigger("skill1");
        PlayerAnimator.ResetTrigger("skill2");
        PlayerAnimator.ResetTrigger("skill3");
        PlayerAnimator.ResetTrigger("win");
        PlayerAnimator.ResetTrigger("Revive");
        PlayerAnimator.ResetTrigger("die");
        PlayerAnimator.Play("idle");

        // Needs a PlayerActorController on this object. In ArenaActorController's setup, Revive is
        // the only transition out of the dead state and leads to idle.
        GetComponent<PlayerActorController>().SetTransition(Transition.Revive);

    }
    #endregion
    #region 状态效果
    public void FadeOut(float t)
    {
        Shader shader = Shader.Find("S1/Hero/AlphaFade");
        if (shader != null)
        {
            Material mat = new Material(shader);
            mat.CopyPropertiesFromMaterial(g_skinMeshObject.GetComponent<Renderer>().material);
        }
    }

    /// <summary>
    /// Drops rim power to 1 on every cached material. It then schedules ResetFlashColor for 0.5
    /// seconds later to restore 8, the value SetShader sets.
    /// </summary>
    public void FlashColor()
    {
        for (int i = 0; i < AllRenderers.Length; i++)
        {
            for (int j = 0; j < AllRenderers[i].materials.Length; j++)
            {
                AllRenderers[i].materials[j].SetFloat("_RimPower", 1f);
            }
        }
        TimerManager.Instance.SetTimer(0.5f, ResetFlashColor, null, "Reset Flash Color");
    }

    /// <summary>
    /// 重置渐变值
    /// </summary>
    /// <param name="obj"></param>
    private void ResetFlashColor(object obj)
    {
        for (int i = 0; i < AllRenderers.Length; i++)
        {
            if (AllRenderers[i] != null)
            {
                for (int j = 0; j < AllRenderers[i].materials.Length; j++)
                {
                    AllRenderers[i].materials[j].SetFloat("_RimPower", 8f);
                }
            }
        }
    }

    public void BurnIntoAsh(float t)
    {
    }

    #endregion

    #region 击杀相关
    /// <summary>
    /// 击杀
    /// </summary>
    /// <param name="killer">击杀者</param>
    public void Kill(Actor killer, bool flag = true)
    {
        // Returns early for an actor that is already dead, so a second Kill neither replays the
        // death animation nor rewards the killer again.
        if (!Alive) return;
        b_die = true;
        PlayerAnimator.Play("die");
        PlayerAnimator.SetBool("run", false);
        OnKilled(killer);//击杀后的特别处理
    }

    /// <summary>
    /// 被击杀者处理
    /// </summary>
    /// <param name="killer"></param>
    public virtual void OnKilled(Actor killer)
    {
        // The killer must be a BattleActor. It heals only when its KillRestoreHP value is
        // positive; the value is truncated, so 12.7 restores 12 HP, shown as a green number at the
        // killer's OverHead bone.
        if (killer != null)
        {
            BattleActor ba = killer as BattleActor;
            if (ba.Attributes.GetAttr(BattleAttribute.AttrType.KillRestoreHP).val > 0)
            {
                int restoreHP = (int)ba.Attributes.GetAttr(BattleAttribute.AttrType.KillRestoreHP).val;
                ba.HP += restoreHP;
                GameCenter.TipsPool.ShowHurt(ba.GetBone(NodePoint.OverHead).position, restoreHP.ToString(), eGameFont.FightFont, GameString.eColor.HURT_Green, 35, eTipsEffect.Default);
            }
        }
    }
    #endregion

    void OnEnable()
    {
    }


    /// <summary>
    /// 固定刷新
    /// </summary>
    protected virtual void FixedUpdate()
    {

    }

    /// <summary>
    /// 销毁
    /// </summary>
    void OnDestroy()
    {
        ReleaseResource();
    }
    
    public Animator PlayerAnimator
    {
        get {
            // Unity's null test also treats a destroyed Animator as missing, so the getter then
            // searches again under the child named Model.
            if (!_animator)
            {
                QUtil.FindTo<Animator>(transform, "Model", ref _animator);
            }
            return _animator;
        }
    }

    /// <summary>
    /// Assigned from outside this class. OnRevive calls CleanAllEvent on it, so it must be set
    /// before any revival.
    /// </summary>
    public AnimatorEventController animatorEventController
    {
        get
        {
            return _animatorEventController;
        }
        set
        {
            _animatorEventController = value;
        }
    }
}
