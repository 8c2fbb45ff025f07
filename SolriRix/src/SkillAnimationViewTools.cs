/*
 * An in-game debug window for previewing skill animations and effects. The user picks player or
 * monster, enters a table ID, and the tool loads that actor's model facing a fixed player model,
 * then lists the actor's skills as buttons. Clicking a skill stores it in CurSkill and fires its
 * Animator trigger. Events raised through AnimatorEventController then spawn the action effect,
 * bullets, a trap, buff effects or a summon. Every asynchronous load returns through
 * ResourceReadyCallback, which routes on the customData tag given to InstRes. Start begins the
 * table loading that all lookups depend on.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class SkillAnimationViewTools : MonoBehaviour
{
    public int ActorType;
    public string ActorID = string.Empty;
    /// <summary>
    /// Shown in yellow below the ID row; cleared on each press of the confirm button.
    /// </summary>
    public string IDError;
    /// <summary>
    /// Holds a RoleTableTD when ActorType is 0 and a MonsterTD otherwise. Every later cast picks
    /// the type from the current ActorType, so the two must stay in step.
    /// </summary>
    public object RoleTD;
    public GameObject Model;
    public GameObject OtherModel;
    public Animator CurAnimator;
    public AnimatorEventController eventcontroller;
    /// <summary>
    /// DoMyWindow reads Count on every GUI pass, so this list must be non-null before the first
    /// OnGUI.
    /// </summary>
    public List<int> list_skillID;
    private SkillTableTD CurSkill;
    public Rect windowRect = new Rect(20, 20, 400, 300);
    private Vector2 scollview = Vector2.zero;
    void Start()
    {
        TableManager.Singleton.StartLoad();
    }
    void OnGUI()
    {
        // Assigning the returned rect back keeps the position after the user drags the window.
        windowRect = GUI.Window(0, windowRect, DoMyWindow, "技能动作特效查看工具");
    }
    private static Dictionary<string, int> ds;
    void DoMyWindow(int windowID)
    {
        // Only the top 20 pixels act as the drag handle; the very wide rect spans the whole title
        // bar.
        GUI.DragWindow(new Rect(0, 0, 10000, 20));
        ActorType = GUILayout.SelectionGrid(ActorType, new string[] { "玩家角色", "怪物角色" }, 2);
        GUILayout.BeginHorizontal();
        GUILayout.Label("ID", GUILayout.MaxWidth(10));
        ActorID = GUILayout.TextField(ActorID);
        if (GUILayout.Button("确定"))
        {
            IDError = string.Empty;
            // The old actor model is destroyed before parsing, so even an invalid ID clears it.
            // Its weapon is parented under it and goes with it.
            if (Model) Destroy(Model);
            int id = -1;
            bool parseResult = int.TryParse(ActorID, out id);
            if (!parseResult) IDError = "ID输入错误，请输入整数型ID";
            else
            {
                scollview = Vector2.zero;
                GetActorDesc(id);
                CreateOwnModel();
                // The target model persists between lookups and is loaded only the first time.
                if (!OtherModel) CreateOtherModel();
            }

        }
        GUILayout.EndHorizontal();
        if (!string.IsNullOrEmpty(IDError))
        {
            GUI.color = Color.yellow;
            GUILayout.Label(IDError);
        }
        // Each skill button is labelled "id - name" and casts that skill when pressed.
        if (list_skillID.Count > 0)
        {
            List<SkillTableTD> list_temp = TableManager.Singleton.GetTable<SkillTableTD>(eTableNames.SkillTable);
            scollview = GUILayout.BeginScrollView(scollview, false, true);
            int ic = list_skillID.Count;
            for (int i = 0; i < ic; i++)
            {
                // The lambda captures i, but Find runs at once inside the same iteration, so it
                // compares against the current skill ID.
                SkillTableTD td = list_temp.Find((o) => { return o.Id == list_skillID[i]; });
                if (GUILayout.Button(td.Id.ToString() + " - " + td.Name))
                {
                    CastSkill(td);
                }
            }
            GUILayout.EndScrollView();
        }
    }
    void GetActorDesc(int id)
    {
        // Clears the previous actor's skills so the buttons list only the new lookup.
        list_skillID.Clear();
        if (ActorType == 0)
        {
            List<RoleTableTD> list_temp = TableManager.Singleton.GetTable<RoleTableTD>(eTableNames.RoleTable);
            RoleTD = list_temp.Find((o) => { return o.Id == id; });
            // Player skills come from the comma-separated Skills column, so "101,102" adds 101 and
            // 102. Every piece must be an integer, otherwise int.Parse throws.
            string[] str = ((RoleTableTD)RoleTD).Skills.Split(',');
            foreach (var item in str)
            {
                list_skillID.Add(int.Parse(item));
            }
        }
        else
        {
            List<MonsterTD> list_temp = TableManager.Singleton.GetTable<MonsterTD>(eTableNames.Monster);
            RoleTD = list_temp.Find((o) => { return o.ID == id; });
            // Monster skills come from four fixed columns, where 0 marks an empty slot that is
            // skipped.
            if (((MonsterTD)RoleTD).ActiceSkill != 0) list_skillID.Add(((MonsterTD)RoleTD).ActiceSkill);
            if (((MonsterTD)RoleTD).Skill2 != 0) list_skillID.Add(((MonsterTD)RoleTD).Skill2);
            if (((MonsterTD)RoleTD).Skill3 != 0) list_skillID.Add(((MonsterTD)RoleTD).Skill3);
            if (((MonsterTD)RoleTD).Skill4 != 0) list_skillID.Add(((MonsterTD)RoleTD).Skill4);
        }
    }
    void CreateOwnModel()
    {
        // Players are loaded by role Id and monsters by ModelID. The tag "ownmodel" routes the
        // loaded object to OnOwnModelLoaded.
        string path = ActorType == 0 ? GlobalClass.getPlayerResPath(((RoleTableTD)RoleTD).Id) : GlobalClass.getMonsterResPath(((MonsterTD)RoleTD).ModelID);
        string name = MethodTools.ParseResNameFromPath(path, true, true);
        LocalResManager.Instance.InstRes(path, name, ResourceReadyCallback, "ownmodel");
        if (ActorType == 0)
        {
            // Only players get a weapon, and it is tagged "weapon". OnWeaponLoaded attaches it
            // under Model, so it expects the own model to have arrived first.
            string _path = GlobalClass.getPlayerWeaponPath(((RoleTableTD)RoleTD).Id, 5);
            string _name = MethodTools.ParseResNameFromPath(_path, true, true);
            LocalResManager.Instance.InstRes(_path, _name, ResourceReadyCallback, "weapon");
        }
    }
    void CreateOtherModel()
    {
        // The target is always player 2 with weapon variant 1, so skills can be seen against an
        // opponent.
        string path = GlobalClass.getPlayerResPath(2);
        string weaponpath = GlobalClass.getPlayerWeaponPath(2, 1);
        string name = MethodTools.ParseResNameFromPath(path, true, true);
        string _name = MethodTools.ParseResNameFromPath(weaponpath, true, true);
        LocalResManager.Instance.InstRes(path, name, ResourceReadyCallback, "othermodel");
        LocalResManager.Instance.InstRes(weaponpath, _name, ResourceReadyCallback, "otherweapon");
    }
    void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData)
    {
        // Any tag not listed here is ignored.
        switch (customData)
        {
            case "ownmodel":
                OnOwnModelLoaded(obj);
                break;
            case "othermodel":
                OnOtherModelLoaded(obj);
                break;
            case "weapon":
                OnWeaponLoaded(obj);
                break;
            case "otherweapon":
                OnOtherWeaponLoaded(obj);
                break;
            case "effect":
                OnEffectLoaded(obj);
                break;
            case "bullet":
                OnBulletLoaded(obj);
                break;
            case "trap":
                OnTrapLoaded(obj);
                break;
        }
    }
    void OnOwnModelLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        Model = obj as GameObject;
        // The actor stands at x = -2 turned 90 degrees, facing the target, which stands at x = 2
        // turned -90 degrees.
        Model.transform.SetPosition(new Vector3(-2, -2, 0));
        Model.transform.localEulerAngles = new Vector3(0, 90, 0);
        if (ActorType != 0)
        {
            // Only monsters are scaled, using ModelScale from their table row.
            Model.transform.localScale = Vector3.one * ((MonsterTD)RoleTD).ModelScale;
        }
        CurAnimator = Model.GetComponent<Animator>();
        // Each new model gets a fresh AnimatorEventController, on which CastSkill later registers
        // the effect and attack handlers.
        eventcontroller = Model.AddComponent<AnimatorEventController>();
    }

    void OnOtherModelLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        OtherModel = obj as GameObject;
        OtherModel.transform.SetPosition(new Vector3(2, -2, 0));
        OtherModel.transform.localEulerAngles = new Vector3(0, -90, 0);
        // The collider is 1.8 tall with its centre at 0.9, so it spans from the pivot up to 1.8.
        // The target is also placed on BattleActorMgr.LayerEnemy.
        OtherModel.AddComponent<CapsuleCollider>().center = Vector3.up * 0.9f;
        OtherModel.GetComponent<CapsuleCollider>().height = 1.8f;
        OtherModel.SetLayer(BattleActorMgr.LayerEnemy, false, true);
    }
    void OnWeaponLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject Weapon = obj as GameObject;
        // Attaches the weapon to the Dummy001 node under the right hand of the Bip001 skeleton.
        // FindChild returns null if the model lacks this exact path.
        Transform trans = Model.transform.FindChild("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy001");
        Weapon.transform.SetParent(trans);
        Weapon.transform.Reset();
    }
    void OnOtherWeaponLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject Weapon = obj as GameObject;
        Transform trans = OtherModel.transform.FindChild("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/Dummy001");
        Weapon.transform.SetParent(trans);
        Weapon.transform.Reset();
    }
    void OnEffectLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject effectobj = (GameObject)obj;
        // The skill's effect position is cast to NodePoint, and its enum name is compared with
        // every child transform's name. The last match wins, and with no match the effect spawns
        // at the model root.
        NodePoint np = (NodePoint)CurSkill.SkillactioneffectPositon;
        Transform parent = Model.transform;
        Transform[] trans = Model.GetComponentsInChildren<Transform>();
        foreach (var item in trans)
        {
            if (np.ToString() == item.name) { parent = item; }
        }
        effectobj.transform.position = parent.position;
        // The effect is destroyed after the duration reported by ParticleSystemLength.
        Destroy(effectobj, MethodTools.ParticleSystemLength(effectobj));
    }
    void OnBulletLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject effectobj = (GameObject)obj;
        NodePoint np = (NodePoint)CurSkill.SkillactioneffectPositon;
        Transform parent = Model.transform;
        Transform[] trans = Model.GetComponentsInChildren<Transform>();
        foreach (var item in trans)
        {
            if (np.ToString() == item.name) { parent = item; }
        }
        // With exactly one bullet, it spawns at the node. With several, each gets random forward,
        // up and right offsets so they do not overlap.
        effectobj.transform.position = parent.position +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.forward * UnityEngine.Random.Range(-2f, 2f)) +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.up * UnityEngine.Random.Range(0.7f, -0.1f)) +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.right * UnityEngine.Random.Range(0f, 0.5f));
        effectobj.transform.forward = Model.transform.forward;
        // SkillAnimationBullet receives the current skill row and drives the bullet from there.
        effectobj.AddComponent<SkillAnimationBullet>().Init(CurSkill);

    }
    void OnTrapLoaded(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject effectobj = (GameObject)obj;
        // Traps always appear at the target's position (2, -2, 0), wherever the caster is.
        effectobj.transform.position = new Vector3(2, -2, 0);
        effectobj.AddComponent<SkillAnimationTrap>().Init(CurSkill);
    }
    void CastSkill(SkillTableTD TD)
    {
        Debugger.Log(TD.Name);
        CurSkill = TD;
        // The handlers are registered before the trigger fires, so this skill's animation events
        // reach EffectEvent and AttackEvent with CurSkill already set.
        eventcontroller.AddEffectEvent(EffectEvent);
        eventcontroller.AddAttackEvent(AttackEvent);
        // Skillanimaction names the Animator trigger parameter to fire.
        CurAnimator.SetTrigger(TD.Skillanimaction);
    }
    void EffectEvent()
    {
        // Skips the action effect when no min effect is named. The min effect is the default; a
        // monster whose EffectScale is false uses the max variant instead.
        if (!string.IsNullOrEmpty(CurSkill.Skillactioneffectmin))
        {
            string effectname = CurSkill.Skillactioneffectmin;
            if (ActorType != 0)
                if (!((MonsterTD)RoleTD).EffectScale) effectname = CurSkill.Skillactioneffectmax;
            LocalResManager.Instance.InstRes("Effect/Skill/" + effectname, effectname, ResourceReadyCallback, "effect");
        }
    }
    void AttackEvent()
    {
        // With Skillcount above 0 and any bullet effect named, one bullet load is issued per
        // count, so a count of 3 gives three bullets. With a count above 0 and no bullet or trap
        // effect, an invisible bullet is made. A trap is spawned only when neither bullet branch
        // ran.
        if (CurSkill.Skillcount > 0 && (!string.IsNullOrEmpty(CurSkill.Skillbulleteffectmin) || !string.IsNullOrEmpty(CurSkill.Skillbulleteffectmax)))
        {
            for (int i = 0; i < CurSkill.Skillcount; i++)
            {
                string effectname = CurSkill.Skillbulleteffectmin;
                if (ActorType != 0)
                    if (!((MonsterTD)RoleTD).EffectScale) effectname = CurSkill.Skillbulleteffectmax;
                LocalResManager.Instance.InstRes("Effect/Skill/" + effectname, effectname, ResourceReadyCallback, "bullet");
            }
        }
        else if (CurSkill.Skillcount > 0 && string.IsNullOrEmpty(CurSkill.Skillbulleteffectmin) && string.IsNullOrEmpty(CurSkill.Skillbulleteffectmax) && string.IsNullOrEmpty(CurSkill.TrapEffect))
        {
            CreateEmptyBullet();
        }
        else if (!string.IsNullOrEmpty(CurSkill.TrapEffect))
        {
            LocalResManager.Instance.InstRes("Effect/Skill/" + CurSkill.TrapEffect, CurSkill.TrapEffect, ResourceReadyCallback, "trap");
        }
        // An effect slot of type 3 spawns a buff visual using that slot's first parameter, and
        // type 10 in the first slot spawns a summon.
        if (CurSkill.Effect1 == 3) CreateBuffEffect((int)CurSkill.Effect11);
        if (CurSkill.Effect2 == 3) CreateBuffEffect((int)CurSkill.Effect21);
        if (CurSkill.Effect3 == 3) CreateBuffEffect((int)CurSkill.Effect31);
        if (CurSkill.Effect1 == 10) CreateSummon((int)CurSkill.Effect11);
    }
    void CreateBuffEffect(int buffID)
    {
        // A buff ID of 0 means the slot carries no buff, so nothing is spawned.
        if (buffID != 0)
        {
            BuffTableTD td_buff = TableManager.Singleton.GetTable<BuffTableTD>(eTableNames.BuffTable).Find((o) => { return o.Id == buffID; });
            if (!string.IsNullOrEmpty(td_buff.Effectname))
            {
                NodePoint np = (NodePoint)CurSkill.SkillactioneffectPositon;
                // Hittype 1 places the buff visual on the caster and any other value on the
                // target. The child node is then matched by the skill's effect position name, as
                // for action effects.
                Transform parent = td_buff.Hittype == 1 ? Model.transform : OtherModel.transform;
                Transform[] trans = td_buff.Hittype == 1 ? Model.transform.GetComponentsInChildren<Transform>() : OtherModel.transform.GetComponentsInChildren<Transform>();
                foreach (var item in trans)
                {
                    if (np.ToString() == item.name) { parent = item; }
                }
                GameObject go = LocalResManager.Instance.InstRes("Effect/Skill/" + td_buff.Effectname, td_buff.Effectname, null, parent.position, Quaternion.identity, string.Empty);
                // The buff visual is removed after the buff's Duration.
                Destroy(go, td_buff.Duration);
            }
        }
    }
    void CreateSummon(int id)
    {
        SummonTD td = TableManager.Singleton.GetTable<SummonTD>(eTableNames.Summon).Find((o) => { return o.ID == id; });
        string path = GlobalClass.getMonsterResPath(td.ModelName);
        string name = MethodTools.ParseResNameFromPath(path, true, true);
        // The summon appears BrithDis × 0.85 along world +x from the caster, so a BrithDis of 2
        // places it 1.7 units away, facing the same way as the caster.
        GameObject Go = LocalResManager.Instance.InstRes(path, name, null, Model.transform.position + td.BrithDis * 0.85f * Vector3.right, Quaternion.identity, string.Empty);
        Go.transform.forward = Model.transform.forward;
        Go.AddComponent<SkillAnimationSummon>().Init(td);
    }
    void CreateEmptyBullet()
    {
        // An empty GameObject named after the skill plus "Bullet" gets the same placement and
        // SkillAnimationBullet setup as a loaded bullet, just without a visual.
        GameObject effectobj = new GameObject(CurSkill.Name + "Bullet");
        NodePoint np = (NodePoint)CurSkill.SkillactioneffectPositon;
        Transform parent = Model.transform;
        Transform[] trans = Model.GetComponentsInChildren<Transform>();
        foreach (var item in trans)
        {
            if (np.ToString() == item.name) { parent = item; }
        }
        effectobj.transform.position = parent.position +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.forward * UnityEngine.Random.Range(-2f, 2f)) +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.up * UnityEngine.Random.Range(0.7f, -0.1f)) +
            (CurSkill.Skillcount == 1 ? Vector3.zero : Vector3.right * UnityEngine.Random.Range(0f, 0.5f));
        effectobj.transform.forward = Model.transform.forward;
        effectobj.AddComponent<SkillAnimationBullet>().Init(CurSkill);
    }
}
