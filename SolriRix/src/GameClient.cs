/// <summary>
/// 游戏循环接口
/// </summary>
using UnityEngine;
using S1;
using System.Collections.Generic;
using DG.Tweening;
using System;
using QUtils;

/// <summary>
/// Process-wide store of account, server, session and current-role state. Instance builds one on
/// first access, and Release clears the static reference so the next access builds a fresh one.
/// Init also makes the object it is called on the shared instance.
/// </summary>
public class GameClient
{
    private static GameClient _instance;

    /// <summary>
    /// 数据初始化后的标志
    /// </summary>
    public bool is_FirstDataOver = false;
    /// <summary>
    /// PlayerID 为服务器反馈
    /// </summary>
    public string m_NowPlayerId = string.Empty;
    public UserData m_UserData;
    public PlayerDesc m_MyPlayerData;

    private PlayerItemMap m_itemMap;
    private PlayerEquip m_Equip;

    /// <summary>
    /// 账号服中所有角色数据
    /// </summary>
    public SCAccountData PlayerRoleArray = new SCAccountData();

    /// <summary>
    /// 关卡星级 和领取三星奖励状态表
    /// </summary>
    public SCPlayerStageData roleStarTimeListMsg = new SCPlayerStageData();
    /// <summary>
    /// 离线战报消息
    /// </summary>
    public SCOffLineBattleData roleOffLineFile = null;
    /// <summary>
    /// 关卡是否通关过
    /// </summary>
    public bool first_CorpsExpeditionIsWin = false;
    /// <summary>
    /// 角色远征军信息
    /// </summary>
    public SCPlayerLegionInvasion roleCorpsInfo = new SCPlayerLegionInvasion();
    /// <summary>
    /// 角色泰坦祭坛信息
    /// </summary>
    public SCPlayerTitan roleTitanInfo = new SCPlayerTitan(); 
    public bool first_TitanExpeditionIsWin = false;
    /// <summary>
    /// 玩家黑市  
    /// </summary>
    public SCPlayerMarket marketInfo = new SCPlayerMarket();

    /// <summary>
    /// 周卡数据
    /// </summary>
    public SCPlayerCard cardData;

    public SCSignInData signinData;

    /// <summary>
    /// 发送学习技能消息时的技能数据
    /// </summary>
    public int[] arr_equipSkills = new int[7];
    public List<int> arr_skillsWithEquip = new List<int>();
    /// <summary>
    /// 竞技场技能学习时的数据
    /// </summary>
    public int[] arr_arenaSkills = new int[7];
    /// <summary>
    /// 当前可以学习的技能
    /// </summary>
    public List<int> list_LearnedSkills = new List<int>();


    public EmailPool roleEmailPool = new EmailPool();
    public TaskPool roleTaskPool = new TaskPool();
    public MallPool roleMallPool = new MallPool();

    /// <summary>
    /// 角色首次登陆时间，战区时间
    /// </summary>
    public long StartSystemTime;
    public int clientVersion;
    public int resourceVersion;
    public int serverVersion;
    public int projectVersion;

    // 客户端游戏session sdk游戏就用到一次 唯一的一次
    public SCGameSession m_gameSession = new SCGameSession();
    // pc端登陆用 唯一一次
    public SCAccountSession m_accoutSession = new SCAccountSession();

    /// <summary>
    /// 游戏服列表
    /// </summary>
    public Dictionary<int, SCServerList> serverList = new Dictionary<int, SCServerList>();
    /// <summary>
    /// 上次登陆过的游戏服
    /// </summary>
    public SCLastLoginServer serverLastIndex = new SCLastLoginServer();

    /// <summary>
    /// 玩家金币兑钻石的已进行次数
    /// </summary>
    public int n_PlayerGoldExchangeNumber = 0;

    /// <summary>
    /// 玩家 通关位置
    /// </summary>
    public Dictionary<int, SCPlayerStageData> checkDataList = new Dictionary<int, SCPlayerStageData>();

    /// <summary>
    /// 玩家辅助自动续点
    /// </summary>
    public Dictionary<string, SCPlayerGameTime> playerGameTimeList = new Dictionary<string, SCPlayerGameTime>();

    /// <summary>
    /// 玩家的挂机设定
    /// </summary>
    private SCPlayerAutoBattle m_afcSetting;
    /// <summary>
    /// 是否进入挂机战斗
    /// </summary>
    private bool m_isAutoFight = false;

    public SCPlayerActivityData activityData;

    /// <summary>
    /// 游戏中间表
    /// </summary>
    private int gameUniKey;

    public long l_messgeOrder;

    /// <summary>
    /// 技能切换是否在Cd中
    /// </summary>
    public bool b_SkillChangeInCD = false;
    /// <summary>
    /// 技能CD Timer
    /// </summary>
    public Timer timer_SkillCDTime;

    /// <summary>
    /// 帐号服URL路径
    /// </summary>
    public string ServerPath = string.Empty;
    /// <summary>
    /// 游戏服URL地址 Debug用
    /// </summary>
    private string gameServer = string.Empty;
    /// <summary>
    /// 玩家账号
    /// </summary>
    private string gameAccount = string.Empty;
    /// <summary>
    /// 账号服  三个服务器 网关 帐号服 聊天服
    /// </summary>
    private Dictionary<int, string> serverArray = new Dictionary<int, string>();

    public string s_ServerList = string.Empty;

    public int n_GuideID = 1;

    // 客户端是否监听到是第一次玩的情况 服务器无法保存是否第一次玩的状态
    public bool b_isNewPlayer = true;
    // 玩家是否停留在战斗中
    public bool InBattle = true;

    // 领取游戏三个界面红点标志
    public bool[] b_NotPopupMark = new bool[3];

    public GameClient()
    {
    }

    public static GameClient Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameClient();
            }
            return _instance;
        }
    }

    public void Release()
    {
        _instance = null;
    }


    /// <summary>
    /// 服务器时间
    /// </summary>
    public long ServerTime
    {
        get
        {
            return (TimeConvert.GetLoaclTimestamp13Bit() + m_localTimeDiffer);
        }

        set
        {
            m_localTimeDiffer = value - TimeConvert.GetLoaclTimestamp13Bit();
        }
    }

    private long m_localTimeDiffer;

    /// <summary>
    /// 玩家物品背包类
    /// </summary>
    public PlayerItemMap ItemMap
    {
        get { return m_itemMap; }
    }

    /// <summary>
    /// 玩家装备信息
    /// </summary>
    public PlayerEquip Equip
    {
        get { return m_Equip; }
    }

    /// <summary>
    /// 玩家的挂机设定
    /// </summary>
    public SCPlayerAutoBattle AFKSetting
    {
        get { return m_afcSetting; }
        set
        {
            m_afcSetting = value;
            m_isAutoFight = value.useSkill;
        }
    }

    /// <summary>
    /// 玩家是否挂机中
    /// </summary>
    public bool IsAutoFight { get { return m_isAutoFight; } }

    /// <summary>
    /// GameServer 的表内数据
    /// </summary>
    public int UniKey
    {
        get { return gameUniKey; }
        set { gameUniKey = value; }
    }
    /// <summary>
    /// Updated main server path.
    /// </summary>
    public string GameServer
    {
        get
        {
            return gameServer;
        }

        set
        {
            gameServer = value;
            PlayerPrefs.SetString("GameServer", gameServer);
        }
    }
    /// <summary>
    /// Updated main game account.
    /// </summary>
    public string GameAccount
    {
        get
        {
            return gameAccount;
        }

        set
        {
            gameAccount = value;
            PlayerPrefs.SetString("UserAccount", gameAccount);
        }
    }
    /// <summary>
    /// Gets or sets the server array.
    /// </summary>
    /// <value>The server array.</value>
    public Dictionary<int, string> ServerArray
    {
        get
        {
            return serverArray;
        }
        set
        {
            serverArray = value;
        }
    }

    /// <summary>
    /// 重置角色数据池
    /// </summary>
    public void ResetUserData()
    {
        b_isNewPlayer = true;
        m_UserData = null;
        roleStarTimeListMsg = new SCPlayerStageData();
        roleOffLineFile = null;
        roleCorpsInfo = new SCPlayerLegionInvasion();
        first_CorpsExpeditionIsWin = false;
        marketInfo = new SCPlayerMarket();
        arr_equipSkills = new int[7];
        arr_arenaSkills = new int[7];
        arr_skillsWithEquip = new List<int>();
        list_LearnedSkills = new List<int>();
        roleEmailPool = new EmailPool();
        roleTaskPool = new TaskPool();
        roleMallPool = new MallPool();
        cardData = null;
        signinData = null;
        b_NotPopupMark = new bool[3];
        n_PlayerGoldExchangeNumber = 0;
        m_afcSetting = null;
        m_isAutoFight = false;
        checkDataList = new Dictionary<int, SCPlayerStageData>();
        activityData = null;
        b_isNewPlayer = true;
        b_SkillChangeInCD = false;
        InBattle = true;
        n_GuideID = 1;
        is_FirstDataOver = false;

        // The barracks and the player's controller are disabled first, which stops their updates
        // at once, whereas Destroy only takes effect at the end of the frame. The battle
        // singletons are released after the player object has been used, and timeScale is set back
        // to 1.
        if(BattleSystem.Instance.MonsterBattacks != null)
            BattleSystem.Instance.MonsterBattacks.enabled = false;
        BattleActorMgr.Instance.ActorPlayer.GetComponent<ActorController>().enabled = false;
        GameObject.Destroy(BattleActorMgr.Instance.ActorPlayer);
        BattleActorMgr.Instance.Release();
        BattleSystem.Instance.Release();
        BattleSkillManager.Instance.Release();
        Time.timeScale = 1;

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(UserData userdata)
    {
        // Player data is set up only while b_isNewPlayer is true, so repeated calls without
        // ResetUserData keep the first UserData. m_UserData must be assigned before
        // InitPlayerData, which reads it.
        _instance = this;
        if (b_isNewPlayer)
        {
            m_UserData = userdata;
            b_isNewPlayer = false;
            m_MyPlayerData = this.InitPlayerData();
            m_itemMap = new PlayerItemMap();
            m_Equip = new PlayerEquip();
        }

    }

    public void ResetGame()
    {
        // Role data is reset first, then the tip and health-bar pools, the windows, the 3D models,
        // the notification center and the chat connection.
        ResetUserData();
        GameCenter.TipsPool.ResetTipsPool();
        GameCenter.HealthbarPool.ResetPool();
        GameCenter.WindowManager.ClearAndCloseAllWindow();
        GameUIProxy.Instance.Clear3DModels();
        NotifySystem.notifyCenter.Clear();
        Singleton<ChatMgr>.Instance.Core.CloseConnect();
    }
    /// <summary>
    /// 初始化玩家数据
    /// </summary>
    private PlayerDesc InitPlayerData()
    {
        return BattleActorMgr.Instance.GetPlayerDesc(m_UserData);
    }

    public bool HasLevelReward()
    {
        foreach (KeyValuePair<int, SCPlayerStageData> item in checkDataList)
        {
            // A stage has an unclaimed reward when it has three stars and received is still 0.
            if (item.Value.received == 0 && item.Value.star == 3)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasMiJingReward()
    {
        // The expedition reward is pending while more stages are passed than claimed, for example
        // 5 passed and 3 received. The altar reward is pending after a win when neither the normal
        // nor the VIP reward has been taken.
        bool isCpReward = (roleCorpsInfo.pass.Count > roleCorpsInfo.received.Count);
        bool isTpReward = (roleTitanInfo.win && !roleTitanInfo.normalReward && roleTitanInfo.vipReward == 0);
        if (isCpReward || isTpReward)
            return true;
        return false;
    }

    public bool HasTaskReward()
    {
        foreach (KeyValuePair<int, SCPlayerTask> item in roleTaskPool.taskList)
        {
            if (item.Value.status == TaskStatus.Finished)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasAchievementReward()
    {
        foreach (KeyValuePair<int, TaskData> item in Singleton<PlayerTask>.Instance.dic_AchievementTask)
        {
            // An achievement is claimable when the progress for its task type has reached parm1
            // and its id is not yet in achievementList. With parm1 50, progress 60 qualifies and
            // progress 40 does not.
            if (roleTaskPool.achievementTypeList.ContainsKey(item.Value.taskType) &&
                item.Value.parm1 <= roleTaskPool.achievementTypeList[item.Value.taskType].value &&
                !roleTaskPool.achievementList.ContainsKey(item.Key))
            {
                return true;
            }
        }
        return false;
    }

    public bool HasAchievementOrTaskReward()
    {
        return this.HasAchievementReward() || this.HasTaskReward();
    }

    /// <summary>
    /// 检查黑市刷新
    /// </summary>
    public bool NewGloblinGoods()
    {
        TimeSpan ts1 = DateTime.Now - TimeConvert.ConvertTimestamp(marketInfo.manuallyResetBlackMarketTime);
        TimeSpan ts2 = DateTime.Now - TimeConvert.ConvertTimestamp(marketInfo.manuallyResetShopTime);

        // This is true while either manual reset happened less than 3600 seconds before the
        // current local time.
        if (ts1.TotalSeconds < 3600 || ts2.TotalSeconds < 3600)
        {
            return true;
        }
        return false;
    }

    public string GetClientVersion()
    {
        return string.Format("version:{0}.{1}.{2}.{3}", projectVersion.ToString(), serverVersion.ToString(), clientVersion.ToString(), resourceVersion.ToString());
    }

    public void RequestLogin()
    {
        AndroidSDKManager.Instance.JavaCall("Login");
    }

    /// <summary>
    /// 验证登陆
    /// </summary>
    public void VerifyLogin(string uid, string sessionid)
    {
        // The uid and session id are sent with a fixed GameChannel value and null for the last two
        // arguments.
        MessagesSend.VerifyAccountLogin(uid, sessionid, GameChannel.XiaoMi, null, null);
    }
}
