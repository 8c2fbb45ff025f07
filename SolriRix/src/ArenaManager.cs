/*
 * Runs arena duels against another player's character and keeps the arena notices received. Awake
 * registers this instance for the go-to-arena and arena-notice notifications. GetChallengerData
 * has to run before CreateArena, because CreateChallenger builds the opponent from the job, name,
 * medal and attribute container that it stores. If it has not run, the opponent gets job 0, a null
 * name and a null container. RecycleArenaActor later destroys the spawned opponent.
 */
using System.Collections.Generic;
using S1;
using UnityEngine;
using System;

public class ArenaManager : MonoBehaviour
{
    private List<ArenaRewardTD> list_ArenaRewardDesc = new List<ArenaRewardTD>();
    public List<ArenaRewardTD> ArenaRewardDesc
    {
        get
        {
            // The reward table is loaded on first access, and again on any later access while the
            // cached list is still empty.
            if (list_ArenaRewardDesc.Count == 0)
            {
                list_ArenaRewardDesc = TableManager.Singleton.GetTable<ArenaRewardTD>(eTableNames.ArenaReward);
            }
            return list_ArenaRewardDesc;
        }
    }

    private static ArenaManager _instance;
    public BattleActor ArenaActor;
    public BattleActor[] ArenaActor_Summon;

    // challenger
    private int ChallengerJob;
    private string ChallengerName;
    private int ChallengerMetal;
    private BattleAttrContainer m_actorPlayerAttContainer;
    public List<KIVIStruct> list_skills;

    private List<SCPlayerArenaNotice> list_ArenaNotice = new List<SCPlayerArenaNotice>();

    public static ArenaManager Instance
    {
        get
        {
            // With no manager yet, one is added to a new GameObject. AddComponent runs Awake at
            // once, which also sets _instance and registers the listeners.
            if (_instance == null)
            {
                Debugger.Log("重新实例一个ArenaManager,有这种可能的只能是重选角色之后，不是的话肯定有问题！赶紧查！！！");
                _instance = new GameObject("ArenaManager").AddComponent<ArenaManager>();
            }
            return _instance;
        }
    }

    public DateTime lastChallengeTime;
    public bool InCD;

    public List<SCPlayerArenaNotice> ArenaNotice
    {
        get { return list_ArenaNotice; }
    }

    void Awake()
    {
        _instance = this;
        NotifySystem.Listen(eNotifyMessage.S2C_GoTo_Arena, CreateArena);
        NotifySystem.Listen(eNotifyMessage.C2C_ArenaNotice, GetArenaNotice);
    }

    public void CreateArena(object obj)
    {
        // The cooldown is announced first. The field mesh is then built and the opponent spawned
        // before StartBattle is called.
        NotifySystem.Send(eNotifyMessage.C2C_Arena_Start_CD, null);
        BattleSystem.Instance.CreateBattlefieldMesh();

        CreateChallenger();
        BattleSystem.Instance.UpdateBattlefieldInfo(GameCenter.LocalizeManager.Get("ArenaName"), 1, 1, -1, -1);
        BattleSystem.Instance.StartBattle();
    }

    public void GetArenaNotice(object obj)
    {
        SCPlayerArenaNotice notice = obj as SCPlayerArenaNotice;
        // Notices are matched by id, so a notice whose id is already stored is dropped and the
        // first copy kept.
        SCPlayerArenaNotice ins = list_ArenaNotice.Find(o =>
            {
                if (o.id == notice.id)
                {
                    return true;
                }
                return false;
            }
                );
        if (ins == null)
        {
            list_ArenaNotice.Add(notice);
        }
    }

    private void CreateChallenger()
    {
        ArenaActor = (BattleActor)BattleActorMgr.Instance.CreateArenaPlayer(ChallengerJob, ChallengerName, ChallengerMetal, m_actorPlayerAttContainer);
        ArenaActor.gameObject.AddComponent<ArenaActorController>();

        ArenaActor.transform.SetPositionX(2.83f);
        ArenaActor.transform.SetEulerAnglesY(-90);
    }

    public void RecycleArenaActor()
    {
        // Unity's bool check also treats an already destroyed actor as absent. The field keeps its
        // reference after Destroy.
        if (ArenaActor)
        {
            UnityEngine.Object.Destroy(ArenaActor.gameObject);
        }
    }

    public void GetChallengerData(object obj)
    {
        SCArenaBattleData dataParam = obj as SCArenaBattleData;
        ChallengerJob = dataParam.career;
        ChallengerName = dataParam.name;
        // The medal is clamped to at least 1: a medal of 0 becomes 1, and 4 stays 4.
        ChallengerMetal = dataParam.medal > 1 ? dataParam.medal : 1;

        GetChallengerAttr(dataParam.attributes);
        GetChallengerSkill(dataParam.skills);
    }

    private void GetChallengerAttr(List<KIVIStruct> att)
    {
        // A fresh container replaces the previous challenger's. Each key is cast to an attribute
        // type and its value set, so a repeated key keeps its last value.
        BattleAttrContainer atrri = new BattleAttrContainer(false);
        for (int i = 0; i < att.Count; i++)
        {
            atrri.GetAttr((BattleAttribute.AttrType)att[i].key).val = att[i].value;
        }
        m_actorPlayerAttContainer = atrri;
    }

    private void GetChallengerSkill(List<KIVIStruct> obj)
    {
        list_skills = obj;
    }
}
