/*
 * Runs one battle scene as a singleton MonoBehaviour. It picks map data by stage type, builds the
 * round list and the monster total, and creates the player actor, the monster barracks and the
 * battlefield mesh; it also advances fight time each frame. Awake registers the instance, the
 * camera and the reward listener. Start runs Init (player first, then barracks) and then EnterMap,
 * whose stored map ID and stage type are read later by Startup_MonsterbBarracks and the mesh
 * lookup. The GameState setter ties Pause to Unity's time scale. Restart tears down timers,
 * skills, barracks and time before entering a map again, while MoveToNext and
 * PlayWinAnimAndOpenResult step through the rounds and the end of battle.
 */
using DG.Tweening; 
using S1;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using static UIDataModels;

/// <summary>
/// 战斗系统
/// </summary>
public class BattleSystem : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and cleared by Release, so the static Instance getter returns null before Awake
	/// runs or after Release.
	/// </summary>
	private static BattleSystem _instance;

	/// <summary>
	/// 战斗系统实例
	/// </summary>
	public static BattleSystem Instance
	{
		get 
		{ 
			return _instance; 
		}
	}

	/// <summary>
	/// 释放资源
	/// </summary>
	public void Release()
	{
		// Only the static reference is cleared; the component and its child objects stay in the
		// scene.
		_instance = null;
	}

	#region 系统属性

	private GameState _gameState;

	/// <summary>
	/// 游戏状态
	/// @see GameState
	/// </summary>
	public GameState GameState
	{
		get
		{
			return _gameState;
		}

		set
		{
			// Pause freezes scaled time, and every other state, including Ready and End, restores
			// time scale 1, so setting any non-Pause state also resumes a paused game.
			if(value == GameState.Pause)
			{
				Time.timeScale = 0;
			}
			else
			{
				Time.timeScale = 1;
			}

			_gameState = value;
		}
	}

	/// <summary>
	/// 战斗开始时间
	/// </summary>
	public float FightBeginTime;

	/// <summary>
	/// 战斗结束时间
	/// </summary>
	public float FightEndTime;

	/// <summary>
	/// Seconds of running fight time, advanced from Update's deltaTime only while GameState is
	/// Running.
	/// </summary>
	private float f_fightTime;

	/// <summary>
	/// 当前战斗时间
	/// </summary>
	public float FightTime
	{
		get
		{
			return f_fightTime;
		}
	}

	/// <summary>
	/// 重置战斗时间
	/// </summary>
	public void ResetFightTime()
	{
		f_fightTime = 0;
		// Pushes zero to listeners at once, so the time display resets without waiting for the
		// next running frame.
		m_TimeModel.value = (int)f_fightTime;
		NotifySystem.Send(eNotifyMessage.C2C_Battle_Time, m_TimeModel);
    }

	/// <summary>
	/// 计算战斗时间
	/// </summary>
	/// <param name="val">刷新时间</param>
	private void UpdateFightTime(float val)
	{
		// No time accrues while the state is not Running or before user data exists; a time scale
		// of 0 during Pause would also make deltaTime zero.
		if (_gameState != GameState.Running || GameClient.Instance.m_UserData == null)
			return;
		// The limit is the StarOneCondition of the map given by the user data's n_curMapID, not
		// curMapID. Once it is reached the player is killed and the time stops growing; e.g. with
		// a limit of 180, the first frame where f_fightTime is at least 180 kills the player.
		if (f_fightTime >= BattlefiledData.Instance.MapData[GameClient.Instance.m_UserData.n_curMapID].StarOneCondition)
		{
            BattleActorMgr.Instance.ActorPlayer.Kill(null, true);
			return;
		}
		f_fightTime += val;
		// Listeners get whole seconds, truncated, so 12.9 s shows as 12; the same ValueModel
		// instance is sent every time.
		m_TimeModel.value = (int)f_fightTime;
		NotifySystem.Send(eNotifyMessage.C2C_Battle_Time, m_TimeModel);
	}

	/// <summary>
	/// 战斗时间结构
	/// </summary>
	private ValueModel m_TimeModel = new ValueModel();

	/// <summary>
	/// 自动战斗标记
	/// </summary>
	private bool b_autoFight;

	/// <summary>
	/// 自动战斗标记
	/// </summary>
	public bool AutoFight
	{
		get
		{
			return b_autoFight;
		}

		set
		{
			b_autoFight = value;
		}
	}

    #endregion

    #region 战斗场景相关

	/// <summary>
	/// 战斗单位兵营
	/// </summary>
	private MonsterBarracks _monsterBattacks;

	/// <summary>
	/// 兵营控制器
	/// @see MonsterBarracks
	/// </summary>
	public MonsterBarracks MonsterBattacks
	{
		get
		{
			return _monsterBattacks;
		}
	}

	/// <summary>
	/// 创建怪物兵营
	/// </summary>
	private void CreateMonsterBattackObj()
	{
		GameObject obj = new GameObject("Monster Battack");
		obj.transform.parent = transform;
		obj.transform.Reset();
		_monsterBattacks = obj.AddComponent<MonsterBarracks>();
		// Created disabled; Startup_MonsterbBarracks calls Init on it once round data exists.
		_monsterBattacks.enabled = false;
	}
		
	/// <summary>
	/// 启动兵营
	/// </summary>
	public void Startup_MonsterbBarracks()
	{
		// StageType.Arena has no case here, so curMapDataModel keeps whatever was loaded before.
		// Needs curMapID, which EnterMap sets.
		switch (stageType) 
		{
		case StageType.Normal:
			curMapDataModel = BattlefiledData.Instance.MapData[curMapID].Model;
			break;
		case StageType.LegionInvasion:
			curMapDataModel = BattlefiledData.Instance.CorpsCheck [curMapID].Model;
			break;
		case StageType.Titan:
			curMapDataModel = BattlefiledData.Instance.TitanCheck [curMapID].Model;
			break;
		}
		// Round descriptors follow the map's arr_RoundID order, so index n is the n-th round and
		// matches CurRoundCount.
		arr_RoundDesc = new RoundDesc[curMapDataModel.arr_RoundID.Length];
		for (int index = 0; index < arr_RoundDesc.Length; index++)
		{
			arr_RoundDesc[index] = BattlefiledData.Instance.RoundData[curMapDataModel.arr_RoundID[index]];
		}
		int monsterCount = 0;
		// Sums MonsterCount over every wave of every round; e.g. one round with waves of 5 and 5
		// plus another with 10 give AllMonsterCount 20, which PerMonsterExp and PerMonsterGold
		// divide by.
		for (int index = 0; index < MaxRoundCount; index++)
		{
			for (int count = 0; count < RoundsDesc[index].list_WaveData.Count; count++)
			{
				monsterCount += RoundsDesc[index].list_WaveData[count].MonsterCount;
			}
		}
		AllMonsterCount = monsterCount;
		// Init runs last, after the round data and the monster total are ready.
		_monsterBattacks.Init();
	}

	/// <summary>
	/// 获取战场模型名字
	/// </summary>
	/// <value>The getgetterr of the mesh name.</value>
	private string GetBattlefieldMeshName
	{
		get
		{
			switch (stageType) 
			{
                case StageType.LegionInvasion:
				return BattlefiledData.Instance.CorpsCheck[curMapID].MeshName;                   
                case StageType.Titan:
				return BattlefiledData.Instance.TitanCheck[curMapID].MeshName;
                case StageType.Arena:
                // Arena uses this fixed mesh name regardless of curMapID.
                return "BattlefieldMesh103";
                default:
                return BattlefiledData.Instance.MapData[curMapID].MeshName;
			}
		}
	}

	/// <summary>
	/// 创建战场模型
	/// </summary>
	public void CreateBattlefieldMesh()
	{
		string nextMeshName = null;
		string nextMeshPath = null;

		nextMeshName = GetBattlefieldMeshName;

		if (g_BattlefieldMesh != null)
		{
			// The same mesh is already loaded, so it is kept and nothing is reloaded.
			if (g_BattlefieldMesh.name == nextMeshName)
				return;

			GameObject.Destroy(g_BattlefieldMesh);
		}

		nextMeshPath = string.Format("Mesh/Scene/{0}", nextMeshName);

		// The mesh name is passed as customData so that ResourceReadyCallback can give the loaded
		// object that name, which the name check above compares against.
		g_BattlefieldMesh = LocalResManager.Instance.InstRes(nextMeshPath, nextMeshName, ResourceReadyCallback, customData: nextMeshName);
		g_BattlefieldMesh.SetLayer("Battle");
	}

	/// <summary>
	/// 资源加载完毕后触发的事件
	/// </summary>
	/// <param name="path">路径</param>
	/// <param name="name">名字</param>
	/// <param name="obj">资源对象</param>
	/// <param name="customData">自定义参数</param>
	private void ResourceReadyCallback(string path, string name, UnityEngine.Object obj, string customData)
	{ 
		obj.name = customData;
	}

	/// <summary>
	/// 战场模型
	/// </summary>
	private GameObject g_BattlefieldMesh;
     
    /// <summary>
	/// 暂停时间戳开始
	/// </summary>
	private float f_PauseStartTime; 

    /// <summary>
    /// 战斗暂停的总时长（毫秒）
    /// </summary>
    public int PauseTime
    {
		get
		{
			// Real time elapsed since FightBeginTime minus the counted fight time, in
			// milliseconds; e.g. now 130 s, begin 100 s and fight time 25 s give 5000.
			return (int)((Time.realtimeSinceStartup - FightBeginTime - f_fightTime) * 1000);
        }
    }

	/// <summary>
	/// 重置暂停的时间计时
	/// </summary>
    public void ResetPauseTime()
    {
		f_PauseStartTime =  0;
		// Returns the counter to the same 5-second base the field starts with.
		f_PauseTime = 5;
    }

	/// <summary>
	/// 暂停的时间计时
	/// </summary>
	private float f_PauseTime = 5f; 

	/// <summary>
	/// 设置暂停开始时间戳
	/// </summary>
	public void SetPauseStartTime()
	{
		f_PauseStartTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 获取暂停时间
    /// </summary>
    public void GetPauseTime()
    {
        // Adds the real seconds since the last SetPauseStartTime, which keep counting while the
        // time scale is 0. After ResetPauseTime the stamp is 0, so a call without a new stamp adds
        // all time since startup.
        f_PauseTime += Time.realtimeSinceStartup - f_PauseStartTime;
    }

	/// <summary>
	/// 结算数据
	/// </summary>
	private SCBattleStarData m_battleRewardData = null;

	/// <summary>
	/// Gets the getgetters battle reward data.
	/// </summary>
	/// <value>The getter battle reward data.</value>
	public SCBattleStarData BattleRewardData
	{
		get { return m_battleRewardData; }
	}

	/// <summary>
	/// 战场信息
	/// </summary>
	private BattlefieldInfoModel m_BattlefieldModel = new BattlefieldInfoModel();

	/// <summary>
	/// 更新战场信息
	/// </summary>
	/// <param name="name">场景名称</param>
	/// <param name="cur">当前击杀怪物</param>
	/// <param name="max">最大怪物击杀数量</param>
	public void UpdateBattlefieldInfo(string name, int cur, int max, int exp, int coin)
	{
		m_BattlefieldModel.sceneName = name;
		m_BattlefieldModel.count = cur;
		m_BattlefieldModel.maxCount = max;
		m_BattlefieldModel.exp = exp;
		m_BattlefieldModel.coin = coin;
		// A single model instance is filled and sent each time, so listeners receive the same
		// object.
		NotifySystem.Send(eNotifyMessage.C2C_Battlefield_Info, m_BattlefieldModel);
	}

    #endregion

    /// <summary>
    /// 唤醒
    /// </summary>
    private void Awake()
    {
        // Instance becomes available here, before the Start of scene components, so they can read
        // it there.
        _instance = this;

		// Must be set before CreatePlayerActor, which reparents this camera to the player.
		cam_Main = Camera.main;

		// Reward data arrives by notification and is stored by GetBattleRewardData for the
		// BattleRewardData getter.
		NotifySystem.Listen (eNotifyMessage.S2C_GetBattleReward, GetBattleRewardData);
    }

	/// <summary>
	/// 初始化
	/// </summary>
	private void Start()
    {
        Init();

		// Enters the map ID held in the user data's n_curMaxMapID, with the default Normal stage
		// type and no skills.
		EnterMap(GameClient.Instance.m_UserData.n_curMaxMapID);
    }

	/// <summary>
	/// 更新逻辑
	/// </summary>
	private void Update()
    {
		UpdateFightTime(Time.deltaTime);
		ClickCollect();
    }

    public void Init()
    {
        // The player comes first; CreatePlayerActor reads Instance.cam_Main, so Awake must already
        // have run.
        CreatePlayerActor();

        CreateMonsterBattackObj();
    }

    #region 地图数据

    /// <summary>
    /// 创建角色
    /// </summary>
    static private void CreatePlayerActor()
    {
        BattleActor player_actor = (BattleActor)BattleActorMgr.Instance.CreatePlayer(GameClient.Instance.m_MyPlayerData);
        player_actor.gameObject.AddComponent<PlayerActorController>();
		// With the camera as a child of the player, it moves with the player; the coin and box
		// pickups aim at cam_Main's x position.
		Instance.cam_Main.transform.parent = player_actor.transform;
	}

	public Camera cam_Main;

	/// <summary>
	/// 地图数据
	/// @see MapDescModel
	/// </summary>
	private MapDescModel curMapDataModel;

	/// <summary>
	/// 地图数据
	/// @see MapDescModel
	/// </summary>
	public MapDescModel CurMapDataModel
	{
		get
		{
			return curMapDataModel;
		}
	}

	/// <summary>
	/// 波数数据
	/// </summary>
	private RoundDesc[] arr_RoundDesc;

	/// <summary>
	/// 波数数据
	/// </summary>
	public RoundDesc[] RoundsDesc
	{
		get
		{
			return arr_RoundDesc;
		}
	}

	/// <summary>
	/// 当前波数
	/// </summary>
	private int n_curRoundCount;

	/// <summary>
	/// 当前波数
	/// @note 只是计数值，并不是编号
	/// </summary>
	public int CurRoundCount
	{
		get
		{
			return n_curRoundCount;
		}

		set
		{
			n_curRoundCount = value;
		}
	}

	/// <summary>
	/// 当前波数描述
	/// @see RoundDesc
	/// </summary>
	public RoundDesc CurRoundDesc
	{
		get
		{
			// Valid only while CurRoundCount is within 0 to MaxRoundCount - 1; Restart sets it
			// back to 0.
			return arr_RoundDesc [n_curRoundCount];
		}
	}

	/// <summary>
	/// 获取最大波数计数
	/// </summary>
	public int MaxRoundCount
	{
		get
		{
			return arr_RoundDesc.Length;
		}
	}

	/// <summary>
	/// 当前地图ID
	/// </summary>
	private int curMapID = -1;

	/// <summary>
	/// 关卡类型
	/// </summary>
	private StageType stageType = StageType.Normal;

	/// <summary>
	/// 关卡类型
	/// </summary>
	public StageType StageType
	{
		get
		{
			return stageType;
		}
	}

	/// <summary>
	/// 怪物总数
	/// </summary>
	private int AllMonsterCount;

	/// <summary>
	/// 平均每个怪物的经验
	/// </summary>
	public int PerMonsterExp
	{
		get
		{
			// Integer division that needs the nonzero AllMonsterCount set by
			// Startup_MonsterbBarracks; e.g. DropExp 1000 over 30 monsters gives 33, and the
			// remainder is dropped.
			return CurMapDataModel.DropExp / AllMonsterCount;
		}
	}

	/// <summary>
	/// 平均每个怪物的金钱
	/// </summary>
	public int PerMonsterGold
	{
		get
		{
			return CurMapDataModel.DropNormalMoney / AllMonsterCount;
		}
	}

	/// <summary>
	/// 进入战场地图
	/// </summary>
	/// <param name="MapID">场景编号</param>
	/// <param name="type">关卡类型</param>
	/// <param name="skills">进入前装备的技能</param>
	public void EnterMap(int MapID, StageType type = StageType.Normal, List<KIVIStruct> skills = null)
	{
		curMapID = MapID;
		stageType = type;
		// Both fields are stored before the request goes out, so code that runs on the reply reads
		// the new map and type.
		MessagesSend.EnterMap(MapID, type, skills);
	}

	/// <summary>
	/// 获取结算数据
	/// </summary>
	/// <param name="obj">Object.</param>
	private void GetBattleRewardData(object obj)
	{
		// Data of any other type leaves the field null.
		m_battleRewardData = obj as SCBattleStarData;
	}

	/// <summary>
	/// 开始战斗
	/// </summary>
	public void StartBattle()
	{
		// The battle starts after a 5 s timer named "Start Battle", which Restart looks up and
		// stops if it is still pending.
		TimerManager.Instance.SetTimer(5f, delegate {  GameState = GameState.Running; }, null, "Start Battle");
	}

	/// <summary>
	/// 重置战斗系统
	/// </summary>
	public void ResetSystem()
	{
		ResetGameState();

		BattleActorMgr.Instance.ActorPlayer.Revive();
	}

	/// <summary>
	/// 重置GameState
	/// </summary>
	private void ResetGameState()
	{
		GameState = GameState.Ready;
    }

	/// <summary>
	/// 重新开始战斗
	/// </summary>
	public void Restart(int MapID, StageType type = StageType.Normal, List<KIVIStruct> skills = null)
	{
        // Stopping a pending start keeps it from switching the state to Running in the middle of
        // the reset.
        Timer timer = TimerManager.Instance.GetTimer("Start Battle");
        if (timer != null)
        {
            timer.Stop();
        }
        // Ready also restores time scale 1 if the restart comes from Pause.
        GameState = GameState.Ready;
        CurRoundCount = 0;
		BattleActorMgr.Instance.ActorPlayer.Revive();
		BattleActorMgr.Instance.ActorPlayer.GetComponent<PlayerActorController>().SetTransition(Transition.Revive);
        ArenaManager.Instance.RecycleArenaActor();
		// The old barracks is reset, then a fresh barracks object is created and assigned; it
		// stays disabled until Startup_MonsterbBarracks.
		MonsterBattacks.ResetBarracks();
		CreateMonsterBattackObj();
		BattleSkillManager.Instance.ClearSkillPool();
		ResetFightTime();
		ResetPauseTime();
        NotifySystem.Send(eNotifyMessage.C2C_CleanSkillCD, null);
		NotifySystem.Send(eNotifyMessage.C2C_UpdataSkillSolt, null);
		NotifySystem.Send(eNotifyMessage.C2C_Close_Battle_Result, null);
        // The named wave, round and boss-warning timers are recycled so none of them fires into
        // the new battle.
        if (TimerManager.Instance.GetTimer("Go To Next Wave") != null)
        {
            TimerManager.Instance.RecycleTimer(TimerManager.Instance.GetTimer("Go To Next Wave"));
        }
        if (TimerManager.Instance.GetTimer("Move To Next Round") != null)
        {
            TimerManager.Instance.RecycleTimer(TimerManager.Instance.GetTimer("Move To Next Round"));
        }
        if (TimerManager.Instance.GetTimer("Boss Warning End") != null)
        {
            TimerManager.Instance.RecycleTimer(TimerManager.Instance.GetTimer("Boss Warning End"));
        }
        NotifySystem.Send(eNotifyMessage.C2C_StopBossWarning, null);
        // Arena skips EnterMap: only stageType changes, curMapID keeps its old value, and a
        // notification starts the arena flow.
        if (type != StageType.Arena)
        {
            EnterMap(MapID, type, skills);
        }
        else
        {
            stageType = type;
            NotifySystem.Send(eNotifyMessage.S2C_GoTo_Arena, null);
        }
    }

	/// <summary>
	/// 移动到下一个波数
	/// </summary>
	/// <param name="obj">Object.</param>
	public  void MoveToNext(object obj)
	{
		// Moves the player 9.6 units along +x over 1 s; the end point is computed from the
		// position at the moment the tween is created.
		Vector3 exitEndPosInDirect = new Vector3(9.6f, 0, 0);

		DOTween.To(() => { return BattleActorMgr.Instance.ActorPlayer.transform.position; }, 
			pos => { BattleActorMgr.Instance.ActorPlayer.transform.position = pos; }, exitEndPosInDirect + BattleActorMgr.Instance.ActorPlayer.transform.position, 1f)
				.SetEase(Ease.Linear).OnStart(
                delegate
                {
					BattleSkillManager.Instance.ClearSkillPool();
                    BattleActorMgr.Instance.ActorPlayer.PlayerAnimator.SetBool("run", true);
                }).OnComplete(
			   delegate 
				{
                    // The display shows CurRoundCount + 1, a one-based round number.
                    UpdateBattlefieldInfo(curMapDataModel.Name, CurRoundCount + 1, MaxRoundCount, curMapDataModel.DropExp, curMapDataModel.DropNormalMoney);

					MonsterBattacks.CleanKillCount();
					BattleActorMgr.Instance.ActorPlayer.PlayerAnimator.SetBool("run", false);
					// On the last round, e.g. 3 rounds with CurRoundCount 2 (2 + 1 == 3), the boss
					// warning plays and monster creation waits 3 s in the Ready state.
					if (CurRoundCount + 1 == MaxRoundCount)
						{
							NotifySystem.Send(eNotifyMessage.C2C_PlayBossWarning, null);
							GameState = GameState.Ready;
							TimerManager.Instance.SetTimer(3,
								delegate
								{
									GameState = GameState.Running;
									MonsterBattacks.ReStartCreate();
								}, null, "Boss Warning End");
						}
						else
						{
							MonsterBattacks.ReStartCreate();
						}
					// Cleared in both branches, before the boss delay has finished.
					MonsterBattacks.b_isChangingRound = false;
				   }
			 );
	}

	#endregion

	#region 战斗拾取

	/// <summary>
	/// 点击拾取
	/// </summary>
	private void ClickCollect()
	{
		// Runs every frame from Update with no button check, so any DropItem within 100 units
		// under the pointer is collected; every hit must carry a DropProp.
		RaycastHit[] hits = Physics.RaycastAll (cam_Main.ScreenPointToRay (Input.mousePosition), 100f , LayerMask.GetMask (new string[]{ "DropItem" }));

		for (int i = 0; i < hits.Length; i++) {
			// Collect disables the collider, so the same item is not hit again on the next frame.
			hits [i].collider.gameObject.GetComponent<DropProp> ().Collect (null);
		}
	}

    #endregion

	/// <summary>
	/// 播放获胜动画和打开结算界面
	/// </summary>
	/// <param name="Arena"></param>
	/// <returns></returns>
	public IEnumerator PlayWinAnimAndOpenResult(bool Arena = false)
	{
		// End also restores time scale 1, so the WaitForSeconds delays below, which use scaled
		// time, keep advancing.
		GameState = GameState.End;
		yield return new WaitForSeconds(3.0f);

		BattleActorMgr.Instance.ActorPlayer.PlayerAnimator.SetTrigger("win");

		yield return new WaitForSeconds(1.5f);
        
        // Arena results go out as a challenge result plus a local result message; other stages
        // report the map ID, the current round ID, PauseTime in milliseconds and the current
        // round's kill count.
        if (Arena)
        {
            MessagesSend.ArenaChallengeResult(true);

			SCPlayerStageResult result = new SCPlayerStageResult ();
			result.win = true;
			// Fight time is sent as whole seconds, truncated.
			result.useTime = (long)FightTime;
			NotifySystem.Send (eNotifyMessage.C2C_Battle_Result, result);
        }
        else
            MessagesSend.RoundEnd(curMapDataModel.ID, CurRoundDesc.Id, PauseTime, _monsterBattacks.CurRoundKilledMonsterCount);
	}
}
