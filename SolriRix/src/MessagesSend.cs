/*
 * Builds one request message per client action and passes it, with the Opcode member of the same
 * name and a session object, to HttpSendMsg.MessageToServer. Every method is static, so callers
 * never need an instance of the component. Each call creates a fresh message, copies its arguments
 * into fields (sometimes under other field names or with a cast), and sends it at once; nothing
 * here reads a reply or keeps state between calls. Most requests send
 * GameClient.Instance.m_gameSession as it stands when the method runs. Account login and the
 * resource check send a newly created SCAccountSession instead, and the player list sends
 * m_accoutSession.
 */
using UnityEngine;
using S1; 
using System.Collections.Generic;

public class MessagesSend : MonoBehaviour  
{
	/// <summary>
	/// 游戏服账号验证
	/// @param account 账号
	/// @param session 账号验证后返回的唯一标识
	/// </summary>
	public static void VerifyAccountLogin(string account, string session, S1.GameChannel channel, string imei = null, string equModel = null) 
	{
		// Login does not read GameClient at all; it builds its own empty SCAccountSession, unlike
		// the game requests below.
		CSAccountLogin message = new CSAccountLogin();
		message.account = account;
		message.session = session;
		// The channel goes in as the S1.GameChannel enum, whereas CheckResource further down sends
		// its channel as a plain string.
		message.channel = channel;
        // Null and empty are treated alike, so imei null and imei "" produce the same request with
        // the field left at the message's default.
        if (!string.IsNullOrEmpty(imei))
        {
            message.imei = imei;
        }
        // The device model follows the same rule: it is set only when non-empty.
        if (!string.IsNullOrEmpty(equModel))
        {
            message.equModel = equModel;
        }
		// Each method pairs its message class with the Opcode member of the same name, as
		// CSAccountLogin does here.
		HttpSendMsg.MessageToServer(Opcode.CSAccountLogin, new SCAccountSession(), message); 
	}

	/// <summary>
	/// 请求创建玩家  
	/// @param career 职业类型
	/// @para name 玩家名字
	/// </summary>
	public static void CreatePlayer(int career, string name) 
	{
		CSCreatePlayer message = new CSCreatePlayer();
		message.career = career;
		message.name = name;
		// Like nearly every request below, this reads GameClient.Instance.m_gameSession at the
		// moment of the call, so whatever that field holds then is what gets sent.
		HttpSendMsg.MessageToServer(Opcode.CSCreatePlayer, GameClient.Instance.m_gameSession, message);
	}

	
	/// <summary>
	///  玩家登陆
	/// @param playerId 玩家标识
	/// </summary>
	public static void PlayerLogin(string playerId) 
	{
		CSPlayerLogin message = new CSPlayerLogin();
		// The player id string is sent unchanged.
		message.playerId = playerId;
		HttpSendMsg.MessageToServer(Opcode.CSPlayerLogin, GameClient.Instance.m_gameSession, message);
	}


	/// <summary>
	/// 进入副本
	/// </summary>
	/// @param id 副本id
	/// @param skills 上阵技能
	/// @param type 副本类型
	/// @param id 选择副本
	public static void EnterMap(int id, StageType type = StageType.Normal, List<KIVIStruct> skills = null)
	{
		CSBattleStart message = new CSBattleStart();
		message.id = id;
		// The cast converts the parameter to the S1.StageType used by the message, so with the
		// default argument the request carries StageType.Normal.
		message.type = (S1.StageType)type;
		// A null skills argument becomes an empty list, so AddRange always gets a list. For
		// example, EnterMap(5) sends id 5, type Normal and zero skills.
		if(skills == null)
		{
			skills = new List<KIVIStruct>();
		}
		// The skills are appended to the message's own collection rather than assigned to it.
		message.skills.AddRange(skills);
		HttpSendMsg.MessageToServer(Opcode.CSBattleStart, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 通关某一关
	/// @param id 副本id
	/// @param roundId 波次id
	/// @param pauseTime 通关时间
	/// </summary>
	public static void RoundEnd(int id, int roundId, int pauseTime, int killMonsterNumber) 
	{
		// All four values are sent exactly as given; nothing here checks their range, so a
		// negative pauseTime or kill count is passed on unchanged.
		CSRoundEnd message = new CSRoundEnd();
		message.id = id;
		message.roundId = roundId;
		message.pauseTime = pauseTime;
		message.killMonsterNumber = killMonsterNumber;
		HttpSendMsg.MessageToServer(Opcode.CSRoundEnd, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 扩容背包
	/// <summary>
	public static void BagIncrease(int type)
	{
		CSBagIncrease message = new CSBagIncrease();
		// The type value is passed through without any check.
		message.type = type;
		HttpSendMsg.MessageToServer(Opcode.CSBagIncrease, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 一键装备强化
	/// <summary>
	public static void AllEquipIntensify()
	{
		CSIntensifyAll message = new CSIntensifyAll();
        // The id is fixed at 0, so this request is identical on every call.
        message.id = 0;
		HttpSendMsg.MessageToServer(Opcode.CSIntensifyAll, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 单个装备强化
	/// @param position 装备位置
	/// <summary>
	public static void SimpleEquipIntensify(int position)
	{
		CSIntensify message = new CSIntensify();
		// Only the slot position is sent, not an item id.
		message.position = position;
		HttpSendMsg.MessageToServer(Opcode.CSIntensify, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 穿装备
	/// @param id 要穿装备的实例化ID
	/// </summary>
	public static void WearEquip(string id)
	{
		CSEquip message = new CSEquip();
		// The id is the equipment's instance id string.
		message.id = id;
		HttpSendMsg.MessageToServer(Opcode.CSEquip, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 脱衣
	/// @param position 装备位置
	/// </summary>
	public static void UndressEquip(int position)
	{
		CSUnEquip message = new CSUnEquip();
		// Only the slot position is sent; the server side decides which item is in that slot.
		message.position = position;
		HttpSendMsg.MessageToServer(Opcode.CSUnEquip, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 获取玩家列表信息
	/// @param serverID 未知
	/// </summary>
	public static void PlayerList(string serverID)
	{
		CSPlayerList message = new CSPlayerList();
		message.serverId = serverID;
		// This is the one request that sends m_accoutSession rather than m_gameSession; the
		// serverId string is copied unchanged into serverId.
		HttpSendMsg.MessageToServer(Opcode.CSPlayerList, GameClient.Instance.m_accoutSession, message);
	}

	/// <summary>
	/// 学习技能
	/// @param id 学习技能的id
	/// </summary>
	public static void LearnSkill(int id)
	{
		CSLearSKill message = new CSLearSKill();
		// The skill id is sent as given.
		message.id = id;
		HttpSendMsg.MessageToServer(Opcode.CSLearSKill, GameClient.Instance.m_gameSession, message);
	}

	public static void LearnSkillByDiamond(int id)
	{
		CSLearSKillUseDiamond message = new CSLearSKillUseDiamond();
		// The payload is the same as LearnSkill's; only the message type and opcode differ.
		message.id = id;
		HttpSendMsg.MessageToServer(Opcode.CSLearSKillUseDiamond, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 使用技能
	/// </summary>
	public static void UseSkillSet(List<KIVIStruct> kivistruct)
	{
		CSUseSkillSet message = new CSUseSkillSet();
		// There is no null substitute here, unlike EnterMap, so callers must pass a list, even an
		// empty one.
		message.slots.AddRange(kivistruct);
		HttpSendMsg.MessageToServer(Opcode.CSUseSkillSet, GameClient.Instance.m_gameSession, message);
	}

	/// <summary>
	/// 领取关卡奖励
	/// </summary>
	/// <param name="id">关卡ID</param>
	public static void ReceiveStageRewards(int id)
	{
		CSReceiveStageRewards message = new CSReceiveStageRewards();
		// Only the stage id is sent.
		message.id = id;
		HttpSendMsg.MessageToServer(Opcode.CSReceiveStageRewards, GameClient.Instance.m_gameSession, message);
	}

    /// <summary>
    /// 重置军团侵袭
    /// <summary>
    public static void ResetCorps()
    {
        CSResetLegionInvasion message = new CSResetLegionInvasion();
        // The id is fixed at 1; no argument reaches the message.
        message.id = 1;
        HttpSendMsg.MessageToServer(Opcode.CSResetLegionInvasion, GameClient.Instance.m_gameSession, message);
    }

    public static void ReceiveTitanStageRewards(TitanRewardType e_Type)
    {
        CSReceiveTitanReward message = new CSReceiveTitanReward();
        // The TitanRewardType enum is stored directly in message.type.
        message.type = e_Type;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveTitanReward, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 领取军团侵袭给予
    /// <summary>
    public static void ReceiveCorpsStageRewards(int id)
    {
        CSReceiveLegionInvasion message = new CSReceiveLegionInvasion();
        // The id argument goes into the field named stargeid.
        message.stargeid = id;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveLegionInvasion, GameClient.Instance.m_gameSession, message);
    }
    /// <summary>
    /// 删除角色
    /// </summary>
    /// <param name="id">角色ID</param>
    public static void DeleteRole(string id)
    {
        CSDelPlayer message = new CSDelPlayer();
        // The role id string is sent unchanged.
        message.id = id;
        HttpSendMsg.MessageToServer(Opcode.CSDelPlayer, GameClient.Instance.m_gameSession, message);
    }

    #region 商店

    /// <summary>
    /// 商店购买物品
    /// </summary>
    public static void ShopBuyItem(MarketType p_MarketType, int i_Position)
    {
        // Every method in the shop, mail, task and mall regions logs a fixed label through
        // Debugger before sending; the other methods do not.
        Debugger.Log("商店购买物品");
        CSBuyMarketItem message = new CSBuyMarketItem();
        message.type = p_MarketType;
        // The market type selects the market, and i_Position is sent as the position field.
        message.position = i_Position;
        HttpSendMsg.MessageToServer(Opcode.CSBuyMarketItem, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 商店物品刷新
    /// </summary>
    public static void ShopItemRefresh(MarketType p_MarketType)
    {
        Debugger.Log("商店物品刷新");
        CSResetMarket message = new CSResetMarket();
        // Only the market type is sent, so one call refreshes one market.
        message.type = p_MarketType;
        HttpSendMsg.MessageToServer(Opcode.CSResetMarket, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 邮件

    /// <summary>
    /// 读取邮件
    /// </summary>
    public static void EmailIsLook(string p_EmailId)
    {
        Debugger.Log("读取邮件");
        CSReadMail message = new CSReadMail();
        // The mail id string becomes message.id.
        message.id = p_EmailId;
        HttpSendMsg.MessageToServer(Opcode.CSReadMail, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 领取单个邮件附件
    /// </summary>
    public static void EmailReceiveItem(string p_EmailId)
    {
        Debugger.Log("领取单个邮件附件");
        CSReceiveAttachments message = new CSReceiveAttachments();
        // This is the same id field as EmailIsLook, but a different message type and opcode.
        message.id = p_EmailId;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveAttachments, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 领取所有邮件附件
    /// </summary>
    public static void EmailReceiveAll()
    {
        Debugger.Log("领取所有邮件附件");
        // The message has no fields set; the opcode alone identifies the action.
        CSReceiveAllAttachments message = new CSReceiveAllAttachments();
        HttpSendMsg.MessageToServer(Opcode.CSReceiveAllAttachments, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 删除所有没有附件的邮件
    /// </summary>
    public static void EmailDeleteAll()
    {
        Debugger.Log("删除所有没有附件的邮件");
        // No ids are sent; this request, too, is identified by its opcode alone.
        CSDelAllMail message = new CSDelAllMail();
        HttpSendMsg.MessageToServer(Opcode.CSDelAllMail, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 删除单个邮件
    /// </summary>
    public static void EmailDelete(string p_EmailId)
    {
        Debugger.Log("删除单个邮件");
        CSDelMail message = new CSDelMail();
        // A single mail id is sent, in contrast to EmailDeleteAll.
        message.id = p_EmailId;
        HttpSendMsg.MessageToServer(Opcode.CSDelMail, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 任务

    /// <summary>
    /// 完成任务
    /// </summary>
    public static void CompleteTask(int i_TaskId)
    {
        Debugger.Log("完成任务");
        CSCompleteTask message = new CSCompleteTask();
        // The task id goes into message.id.
        message.id = i_TaskId;
        HttpSendMsg.MessageToServer(Opcode.CSCompleteTask, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 完成成就
    /// </summary>
    public static void CompleteAchievement(int i_TaskId)
    {
        Debugger.Log("完成成就");
        CSCompleteAchievement message = new CSCompleteAchievement();
        // The parameter is named i_TaskId, but it is the achievement's id that goes into
        // message.id.
        message.id = i_TaskId;
        HttpSendMsg.MessageToServer(Opcode.CSCompleteAchievement, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 商城

    /// <summary>
    /// 购买道具
    /// </summary>
    public static void MallPropBuy(int i_ItemId)
    {
        Debugger.Log("购买道具");
        // Both mall purchases send one item id and differ only in message type and opcode.
        CSBuyItemFromItemShop message = new CSBuyItemFromItemShop();
        message.id = i_ItemId;
        HttpSendMsg.MessageToServer(Opcode.CSBuyItemFromItemShop, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 购买功能
    /// </summary>
    public static void MallFunctionBuy(int i_ItemId)
    {
        Debugger.Log("购买功能");
        // This uses the same shape as MallPropBuy.
        CSBuyItemFromNormalShop message = new CSBuyItemFromNormalShop();
        message.id = i_ItemId;
        HttpSendMsg.MessageToServer(Opcode.CSBuyItemFromNormalShop, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    /// <summary>
    /// 出售道具
    /// </summary>
    /// <param name="id">道具id</param>
    /// <param name="count">售出数量</param>
    public static void SellItem(string id,int count)
    {
        CSSellItem message = new CSSellItem();
        message.id = id;
        // The count is sent in the field named number.
        message.number = count;
        HttpSendMsg.MessageToServer(Opcode.CSSellItem, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 批量出售装备
    /// </summary>
    /// <param name="quality"></param>
    public static void BatchSellEquip(eItemQuality quality)
    {
        CSSellItemByQuality message = new CSSellItemByQuality();
        // The message stores quality as an int, so the enum is cast to its numeric value.
        message.quality = (int)quality;
        HttpSendMsg.MessageToServer(Opcode.CSSellItemByQuality, GameClient.Instance.m_gameSession, message);
    }
    #region 自动战斗设置

    public static void AFKSetting(bool useSkill, List<KIVBStruct> sellItems)
    {
        CSPlayerAutoBattle message = new CSPlayerAutoBattle();
        message.useSkill = useSkill;
        // Like the other list-taking methods except EnterMap, this needs a non-null sellItems
        // list.
        message.sellItems.AddRange(sellItems);
        HttpSendMsg.MessageToServer(Opcode.CSPlayerAutoBattle, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 装备二级属性



    #region 重铸
    /// <summary>
    /// 装备重铸
    /// </summary>
    public static void EquipRcast(string id, int attrid, bool isSkill, ContainerType type)
    {
        CSEquipRecast message = new CSEquipRecast();
        // The instance id goes into itemInstanceId and attrid into attributeId; type is whichever
        // ContainerType the caller passes.
        message.itemInstanceId = id;
        message.attributeId = attrid;
        message.isSkill = isSkill;
        message.type = type;
        HttpSendMsg.MessageToServer(Opcode.CSEquipRecast, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    /// <summary>
    ///  装备祝福
    /// </summary>
    public static void EquipClear(string id, int attrid, bool isSkill, bool advanced, ContainerType type)
    {
        CSEquipClear message = new CSEquipClear();
        message.itemInstanceId = id;
        message.attributeId = attrid;
        message.isSkill = isSkill;
        message.type = type;
        // This uses the same fields as EquipRcast plus the advanced flag; the order of the
        // assignments does not matter.
        message.advanced = advanced;
        HttpSendMsg.MessageToServer(Opcode.CSEquipClear, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 装备品质升级
    /// </summary>
    public static void EquipUpgrade(string id, bool retain)
    {
        CSEquipUpGrade message = new CSEquipUpGrade();
        message.itemInstanceId = id;
        // The retain argument is sent as saveAttribute.
        message.saveAttribute = retain;
        HttpSendMsg.MessageToServer(Opcode.CSEquipUpGrade, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 宝石

    /// <summary>
    /// 宝石合成
    /// </summary>
    public static void GemSynthetic(int id, int num)
    {
        CSGemSynthetic message = new CSGemSynthetic();
        message.itemId = id;
        // The num argument becomes times; for example, GemSynthetic(id, 3) sends times 3.
        message.times = num;
        HttpSendMsg.MessageToServer(Opcode.CSGemSynthetic, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 宝石镶嵌到装备
    /// </summary>
    public static void GemInlayToEquip(string equipid, ContainerType equipType, int position, int gemid)
    {
        CSGemInlayToEquip message = new CSGemInlayToEquip();
        message.equipId = equipid;
        message.type = equipType;
        message.gemId = gemid;
        // The gem is identified by an int id, while the equipment is identified by a string
        // instance id.
        message.position = position;
        HttpSendMsg.MessageToServer(Opcode.CSGemInlayToEquip, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 拆除装备上的宝石
    /// </summary>
    public static void GemDemount(string equipid, ContainerType equipType, int position)
    {
        CSGemDemount message = new CSGemDemount();
        message.equipId = equipid;
        message.type = equipType;
        // This uses the same equipment identifiers as GemInlayToEquip, minus the gem id.
        message.position = position;
        HttpSendMsg.MessageToServer(Opcode.CSGemDemount, GameClient.Instance.m_gameSession, message);
    }

    public static void EquipPunch(string equipid, ContainerType equipType)
    {
        CSEquipPunch message = new CSEquipPunch();
        message.equipId = equipid;
        // Only the equipment id and its container type are sent.
        message.type = equipType;
        HttpSendMsg.MessageToServer(Opcode.CSEquipPunch, GameClient.Instance.m_gameSession, message);
    }

    public static void EquipResolve(List<string> ids)
    {
        CSEquipResolve message = new CSEquipResolve();
        // Several item ids go into one request through itemIds; the list must not be null.
        message.itemIds.AddRange(ids);
        HttpSendMsg.MessageToServer(Opcode.CSEquipResolve, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="id"></param>
    /// <param name="number"></param>
    public static void UseItem(string id, int number)
    {
        CSUseItem message = new CSUseItem();
        message.id = id;
        // The quantity is sent as number.
        message.number = number;
        HttpSendMsg.MessageToServer(Opcode.CSUseItem, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    ///  心跳包
    /// </summary>
    public static void Heartbeat()
    {
        CSHeartbeat message = new CSHeartbeat();
        // No fields are set; how often this is sent is decided by whoever calls it.
        HttpSendMsg.MessageToServer(Opcode.CSHeartbeat, GameClient.Instance.m_gameSession, message);
    }

    /// <summary>
    /// 移动道具
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="number"></param>
    /// <param name="currentContainer"></param>
    public static void AccessItem(string itemId,int number, ContainerType currentContainer)
    {
        CSMoveItem message = new CSMoveItem();
        message.id = itemId;
        message.number = number;
        // Only the source container is sent; no destination field is set here.
        message.source = currentContainer;
        HttpSendMsg.MessageToServer(Opcode.CSMoveItem, GameClient.Instance.m_gameSession, message);
    }

    #region Rank

    public static void RequestLevelRank()
    {
        CSRequestLevelRanking message = new CSRequestLevelRanking();
        // The three ranking requests carry no fields and differ only by message type and opcode.
        HttpSendMsg.MessageToServer(Opcode.CSRequestLevelRanking, GameClient.Instance.m_gameSession, message);
    }

    public static void RequestPowerRank()
    {
        CSRequestPowerRanking message = new CSRequestPowerRanking();
        HttpSendMsg.MessageToServer(Opcode.CSRequestPowerRanking, GameClient.Instance.m_gameSession, message);
    }

    public static void RequestPassStageRank()
    {
        CSRequestPassStageRanking message = new CSRequestPassStageRanking();
        HttpSendMsg.MessageToServer(Opcode.CSRequestPassStageRanking, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 新手引导

    public static void SendPlayerGuide(int step)
    {
        CSPlayerGuide message = new CSPlayerGuide();
        // The step argument is sent in the field named value.
        message.value = step;
        HttpSendMsg.MessageToServer(Opcode.CSPlayerGuide, GameClient.Instance.m_gameSession, message);
    }

    #endregion

    #region 消费

    public static void GoldExchange()
    {
        CSGoldExchange message = new CSGoldExchange();
        // Both gold exchange requests carry no fields.
        HttpSendMsg.MessageToServer(Opcode.CSGoldExchange, GameClient.Instance.m_gameSession, message);

    }

    public static void GoldExchangeAll()
    {
        CSGoldExchangeAll message = new CSGoldExchangeAll();
        HttpSendMsg.MessageToServer(Opcode.CSGoldExchangeAll, GameClient.Instance.m_gameSession, message);
    }


    #endregion

    #region 竞技场

    public static void OpenArena()
    {
        CSOpenArena message = new CSOpenArena();
        // This request has no fields.
        HttpSendMsg.MessageToServer(Opcode.CSOpenArena, GameClient.Instance.m_gameSession, message);
    }

    public static void ArenaBattle(long Rank ,string id)
    {
        CSArenaChallenge message = new CSArenaChallenge();
        // Both the long rank and the opponent id are sent, in ranking and id.
        message.ranking = Rank;
        message.id = id;
        HttpSendMsg.MessageToServer(Opcode.CSArenaChallenge, GameClient.Instance.m_gameSession, message);

    }

    public static void ArenaRandomNewChallenger()
    {
        CSArenaRandomNewChallenger message = new CSArenaRandomNewChallenger();
        // None of the arena requests without parameters set any field.
        HttpSendMsg.MessageToServer(Opcode.CSArenaRandomNewChallenger, GameClient.Instance.m_gameSession, message);
    }

    public static void CleanArenaChallengeCD()
    {
        CSCleanArenaChallengeCD message = new CSCleanArenaChallengeCD();
        HttpSendMsg.MessageToServer(Opcode.CSCleanArenaChallengeCD, GameClient.Instance.m_gameSession, message);
    }

    public static void BuyArenaChallengeTimes()
    {
        CSBuyArenaChallengeTimes message = new CSBuyArenaChallengeTimes();
        HttpSendMsg.MessageToServer(Opcode.CSBuyArenaChallengeTimes, GameClient.Instance.m_gameSession, message);

    }

    public static void ArenaChallengeResult(bool result)
    {
        CSArenaChallengeResult message = new CSArenaChallengeResult();
        // Only the boolean outcome is sent.
        message.result = result;
        HttpSendMsg.MessageToServer(Opcode.CSArenaChallengeResult, GameClient.Instance.m_gameSession, message);
    }

    public static void RequestArenaRanking()
    {
        CSRequestArenaRanking message = new CSRequestArenaRanking();
        HttpSendMsg.MessageToServer(Opcode.CSRequestArenaRanking, GameClient.Instance.m_gameSession, message);

    }


    #endregion

    #region 签到
    public static void RequestSignin()
    {
        CSSignIn message = new CSSignIn();
        // Sign-in carries no fields.
        HttpSendMsg.MessageToServer(Opcode.CSSignIn, GameClient.Instance.m_gameSession, message);
    }
    #endregion
    #region 竞技场
    /// <summary>
    /// 设置竞技场技能
    /// </summary>
    public static void SetArenaSkills(List<KIVIStruct> kivistruct)
    {
        CSSetArenaSkills message = new CSSetArenaSkills();
        // This has the same KIVIStruct list shape as UseSkillSet, but under its own opcode, and it
        // needs a non-null list.
        message.slots.AddRange(kivistruct);
        
        HttpSendMsg.MessageToServer(Opcode.CSSetArenaSkills, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    #region 勋章
    public static void RequestUpBadge()
    {
        CSMedalUpgrade message = new CSMedalUpgrade();
        // The medal upgrade request carries no fields.
        HttpSendMsg.MessageToServer(Opcode.CSMedalUpgrade, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    #region 充值
    public static void RequsestRecharge(int tableId)
    {
        CSRecharge message = new CSRecharge();
        // The tableId argument is sent as id.
        message.id = tableId;
        HttpSendMsg.MessageToServer(Opcode.CSRecharge, GameClient.Instance.m_gameSession, message);
    }
    #endregion
    #region 复活
    public static void RequestPlayerRecover(string playerId)
    {
        CSPlayerRecover message = new CSPlayerRecover();
        // The player id string is sent as id.
        message.id = playerId;
        HttpSendMsg.MessageToServer(Opcode.CSPlayerRecover, GameClient.Instance.m_gameSession, message);
    }
    #endregion 
    #region 领取充值奖励
    /// <summary>
    /// 领取首充奖励
    /// </summary>
    public static void CSReceiveFirstRechargeReward()
    {
        // The method shares its name with the message class; inside the new expression the name
        // resolves to the type, because type lookup skips methods.
        CSReceiveFirstRechargeReward message = new CSReceiveFirstRechargeReward();
        HttpSendMsg.MessageToServer(Opcode.CSReceiveFirstRechargeReward, GameClient.Instance.m_gameSession, message);
    }
    /// <summary>
    /// 领取7天登录奖励
    /// </summary>
    /// <param name="day"></param>
    public static void CSReceiveSevenDaysReward(int day)
    {
        CSReceiveSevenDaysReward message = new CSReceiveSevenDaysReward();
        // The day argument is passed through unchecked.
        message.day = day;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveSevenDaysReward, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    public static void PackUp(ContainerType type)
    {
        CSPackUp message = new CSPackUp();
        // Only the container type is sent.
        message.type = type;
        HttpSendMsg.MessageToServer(Opcode.CSPackUp, GameClient.Instance.m_gameSession, message);
    }
    #region 成长基金

    /// <summary>
    /// 获取成长基金
    /// </summary>
    public static void CSBuyGrowthFund()
    {
        CSBuyGrowthFund message = new CSBuyGrowthFund();
        // Buying and receiving the growth fund both carry no fields.
        HttpSendMsg.MessageToServer(Opcode.CSBuyGrowthFund, GameClient.Instance.m_gameSession, message);
    }
    /// 领取奖励
    public static void CSReceiveGrowthFund()
    {
        CSReceiveGrowthFund message = new CSReceiveGrowthFund();
        HttpSendMsg.MessageToServer(Opcode.CSReceiveGrowthFund, GameClient.Instance.m_gameSession, message);
    }

    #endregion
    #region 累充送豪礼2
    /// <summary>
    /// 领取豪礼
    /// <param name="id"></param>
    public static void CSReceiveAccumulatedRechargeReward(int id)
    {
        CSReceiveAccumulatedRechargeReward message = new CSReceiveAccumulatedRechargeReward();
        // The id argument is sent as rewardId.
        message.rewardId = id;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveAccumulatedRechargeReward, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    #region 月卡
    /// <summary>
    /// 购买月卡
    /// <param name="id"></param>
    public static void CSBuyCard(int cardId)
    {
        CSBuyCard message = new CSBuyCard();
        // The card id is sent under the same field name it has here.
        message.cardId = cardId;
        HttpSendMsg.MessageToServer(Opcode.CSBuyCard, GameClient.Instance.m_gameSession, message);
    }
    /// <summary>
    /// 领取返利
    /// <param name="id"></param>
    public static void CSReceiveCardRebate(int cardId)
    {
        CSReceiveCardRebate message = new CSReceiveCardRebate();
        // This request has the same payload as CSBuyCard.
        message.cardId = cardId;
        HttpSendMsg.MessageToServer(Opcode.CSReceiveCardRebate, GameClient.Instance.m_gameSession, message);
    }
    #endregion

    public static void CheckResource(int clientVersion, int resourceVersion, string channel)
    {
        CSCheckResource message = new CSCheckResource();
        message.clientVersion = clientVersion;
        message.resourceVersion = resourceVersion;
        message.channel = channel;
        // Like VerifyAccountLogin, this sends a new SCAccountSession and never reads GameClient;
        // the two version numbers and the channel string go in unchanged.
        HttpSendMsg.MessageToServer(Opcode.CSCheckResource, new SCAccountSession(), message);
    }

    // 输入CDKey
    public static void UseCDKey(string cdkey)
    {
        CSUseGiftCode message = new CSUseGiftCode();
        message.code = cdkey;
        // The code string is sent as code.
        HttpSendMsg.MessageToServer(Opcode.CSUseGiftCode, GameClient.Instance.m_gameSession, message);
    }
}
