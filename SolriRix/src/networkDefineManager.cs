/// <summary>
/// 网络消息定义
/// </summary>
public class networkDefineManager
{
    /// <summary>
    /// 服务器下发的消息号。Each value is the Opcode constant of the message type its handler in
    /// MessagesReceive reads, so the numbers follow the server's.
    /// </summary>
    public enum ServerExplain
    {
        // 错误码
        S2C_ErrorMessage = Opcode.SCErrorMessage,
        // 游戏session
        S2C_GameSession = Opcode.SCGameSession,
        // 账号下的角色数据
        S2C_AccountData = Opcode.SCAccountData,
        // 创建角色/角色登录后的角色数据
        S2C_CreatePlayer = Opcode.SCPlayerData,
        // 服务器列表
        S2C_ServerList = Opcode.SCServerList,
        // 上次登录的服务器
        S2C_LastLoginServer = Opcode.SCLastLoginServer,
        // 挂机设置
        S2C_AutoBattle = Opcode.SCPlayerAutoBattle,
        // 金币
        S2C_PlayerOwnMoney = Opcode.SCPlayerGold,
        // 钻石
        S2C_PlayerOwnHighMoney = Opcode.SCPlayerDiamond,
        // 已学技能
        S2C_LearnedSkill = Opcode.SCPlayerSkill,
        // 已装备技能
        S2C_EquipedSkill = Opcode.SCPlayerSkillPositoin,
        // 关卡数据
        S2C_StageData = Opcode.SCPlayerStageData,
        // 离线战斗数据
        S2C_OffLineBattleData = Opcode.SCOffLineBattleData,
        // 装备数据
        S2C_PlayerEquipData = Opcode.SCPlayerEquip,
        // 道具数据
        S2C_PlayerItemData = Opcode.SCPlayerItem,
        // 容器数据
        S2C_PlayerContainerInfo = Opcode.SCPlayerContainerData,
        // 容器空间
        S2C_ContainerSpace = Opcode.SCPlayerContainerSpaceData,
        // 关卡奖励数据
        S2C_StageReward = Opcode.SCBattleStarData,
        // 强化数据
        S2C_PlayerStrengthen = Opcode.SCPlayerBody,
        // 道具位置变化
        S2C_PlayerItemPosition = Opcode.SCPlayerItemPosition,
        // 角色属性
        S2C_PlayerAttribute = Opcode.SCPlayerAttribute,
        // 等级与经验
        S2C_PlayerLvlAndExp = Opcode.SCPlayerExp,
        // 军团入侵
        S2C_LegionInvasion = Opcode.SCPlayerLegionInvasion,
        // 泰坦祭坛
        S2C_TitanInvasion = Opcode.SCPlayerTitan,
        // 黑市
        S2C_Market = Opcode.SCPlayerMarket,
        // 开始关卡战斗成功
        S2C_StartStageBattle = Opcode.SCBattleStarSuccess,
        // 回合结束
        S2C_RoundEnd = Opcode.SCRoundEndSuccess,
        // 服务器时间
        S2C_PlayerServerTime = Opcode.SCServerTime,
        // 账号登录成功
        S2C_LoginSuccess = Opcode.SCAccountSession,
        // 显示获得物品
        S2C_ShowItem = Opcode.SCShowItem,
        // 游戏时长
        S2C_GameTimeValue = Opcode.SCPlayerGameTime,
        // 邮件
        S2C_PlayerMail = Opcode.SCPlayerMail,
        // 邮件操作
        S2C_PlayerMailOperate = Opcode.SCPlayerMailOperate,
        // 通知
        S2C_Notification = Opcode.SCNotification,
        // 任务
        S2C_Task = Opcode.SCPlayerTask,
        // 成就
        S2C_Achievement = Opcode.SCPlayerAchievement,
        // 成就状态
        S2C_AchievementStatus = Opcode.SCPlayerAchievementStatus,
        // 商城
        S2C_MallShop = Opcode.SCPlayerShop,
        // 离线时间
        S2C_OffLineTime = Opcode.SCPlayerOffLineTime,
        // 等级排行
        S2C_PlayerLevel = Opcode.SCLevelRanking,
        // 战力排行
        S2C_PlayerPower = Opcode.SCPowerRanking,
        // 通关排行
        S2C_PlayerStage = Opcode.SCPassStageRanking,
        // 新手引导
        S2C_PlayerGuideId = Opcode.SCPlayerGuide,
        // 金币兑换
        S2C_PlayerGoldExchange = Opcode.SCPlayerGoldExchange,
        // 竞技场个人数据
        S2C_ArenaResult = Opcode.SCPlayerArenaData,
        // 竞技场对手列表
        S2C_ObjectList = Opcode.SCArenaData,
        // 竞技场战斗数据
        S2C_ArenaBattleData = Opcode.SCArenaBattleData,
        // 竞技场排行
        S2C_ArenaResponse = Opcode.SCArenaRanking,
        // 竞技场战报
        S2C_ArenaMsg = Opcode.SCPlayerArenaNotice,
        // 竞技场奖励
        S2C_ArenaReward = Opcode.SCArenaReward,
        // 签到
        S2C_SignInData = Opcode.SCSignInData,
        // 勋章
        S2C_PlayerMedal = Opcode.SCPlayerMedal,
        // VIP
        S2C_PlayerVip = Opcode.SCPlayerVip,
        // 公告
        S2C_Announcement = Opcode.SCAnnouncement,
        // 活动数据
        S2C_PlayerActivityData = Opcode.SCPlayerActivityData,
        // 周卡/月卡
        S2C_PlayerCard = Opcode.SCPlayerCard,
        // 关卡结算
        S2C_BattleResult = Opcode.SCPlayerStageResult,
        // 版本数据
        S2C_VersionData = Opcode.SCVersionData,
        // 礼包码
        S2C_GiftCode = Opcode.SCGiftCode,
    }
}
