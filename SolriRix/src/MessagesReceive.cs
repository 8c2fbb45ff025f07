/*
 * Takes one batch of decoded server messages, grouped by message id inside an Opcode, writes each
 * payload into GameClient state or other managers, and raises UI notifications. ServerBack first
 * runs every character-creation payload through CreateRoleServerBack, then passes every payload of
 * every id, those included, to MessageHandler, one try/catch per payload. Handlers either call
 * NotifySystem.Send at once or queue a notification through AddMsg into a shared static
 * dictionary. ServerBack sends the queued notifications only after all handlers have run, then
 * clears the queue, so listeners of a queued notification see the state left by the whole batch.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using S1;

/// <summary>
/// LOGIN 开始界面。激活接受消息。所有的接受消息都通过这里分发，2016.2.23。
/// </summary>
public class MessagesReceive : MonoBehaviour {
	/// <summary>
	/// Pending notifications for the batch being handled, keyed by notification, so each is sent at
	/// most once per ServerBack call. The dictionary is static and shared by all calls, and only
	/// the final Clear in ServerBack empties it.
	/// </summary>
	static Dictionary<eNotifyMessage, object> dic_mMsg = new Dictionary<eNotifyMessage, object>();

	/// <summary>
	/// The first payload queued for a notification wins and later ones are dropped. For example,
	/// three S2C_PlayerLevel rows in one batch each queue S2C_RankListResponse, but only one entry
	/// exists, so the notification is sent once. Two arena rewards in one batch would deliver only
	/// the first reward's payload.
	/// </summary>
	static void AddMsg(eNotifyMessage msg, object obj = null) { if (!dic_mMsg.ContainsKey(msg)) { dic_mMsg.Add(msg, obj); } }

	/// <summary>
	/// 消息接受后的回调，按消息号分发到相对应的处理函数
	/// </summary>
	/// <param name="opcode"></param>
	public static void ServerBack(Opcode opcode)
	{
        // Each key is a message id and its list holds the decoded payloads for that id, which the
        // loops below cast to the type the id implies.
        Dictionary<int,List<object>> dic = opcode.getDic();

        //先处理创建角色消息
        if (dic.ContainsKey((int)networkDefineManager.ServerExplain.S2C_CreatePlayer))
        {
            // Creation payloads go first so that GameClient.Instance.Init runs before any handler
            // in the same batch writes fields of m_UserData. This pass is not inside the try/catch
            // used below, so an exception here leaves ServerBack before any other payload is
            // handled.
            for (int i = 0; i < dic[(int)networkDefineManager.ServerExplain.S2C_CreatePlayer].Count; i++)
            {
                // The payload list for this id is assumed to hold only SCPlayerData objects. A
                // payload of any other type makes this cast throw.
                SCPlayerData data = (SCPlayerData)dic[(int)networkDefineManager.ServerExplain.S2C_CreatePlayer][i];
                CreateRoleServerBack(data);
            }
        }

        // Creation payloads reach MessageHandler again here, but the switch has no case for that
        // id, so they are only logged. Ids are visited in dictionary enumeration order, not in a
        // set message order.
        foreach (KeyValuePair<int, List<object>> pair in dic)
        {
            //creatplayer 单独处理 因为它要初始化角色数据
            for (int i = 0; i < pair.Value.Count; i++)
            {
                // Each payload gets its own try/catch, so a handler that throws is logged and the
                // loop moves on to the next payload and id.
                try
                {
                    MessageHandler(opcode, pair.Key, pair.Value[i]);
                }
                catch (Exception e)
                {
                    // The log holds the message id and the stack trace, not the exception message.
                    Debugger.LogError(string.Format("### Message handler error. message:{0} ###\r\n\r\n",pair.Key.ToString()) + e.StackTrace);
                }
            }
        }

        // The flush runs after every handler has finished, so a queued refresh fires once with the
        // state from the whole batch.
        foreach (KeyValuePair<eNotifyMessage, object> pair in dic_mMsg)
        {
            NotifySystem.Send(pair.Key, pair.Value);
        }

        // Clearing here lets the next batch start with an empty queue. Otherwise AddMsg would keep
        // stale first payloads and skip new ones.
        dic_mMsg.Clear();
	}


    /// <summary>
    /// 消息处理
    /// </summary>
    /// <param name="_key">message消息号</param>
    /// <param name="_value">message消息</param>
    private static void MessageHandler(Opcode opcode,int _key, object _value)
    {
        Debugger.Log("### Handler message : ### " + _key);
        // Ids that have no case, and the empty S2C_PlayerContainerInfo case, do nothing beyond the
        // log line above.
        switch (_key)
        {
            // 错误码协议
            case (int)networkDefineManager.ServerExplain.S2C_ErrorMessage:
                SCErrorMessage errorMessage = (SCErrorMessage)_value;
                ErrorMessage(errorMessage);
                break;
            // 游戏session
            case (int)networkDefineManager.ServerExplain.S2C_GameSession:
                SCGameSession gameSession = (SCGameSession)_value;
                GameClient.Instance.m_gameSession = gameSession;
                break;
            //发送角色账户数据
            case (int)networkDefineManager.ServerExplain.S2C_AccountData:
                SCAccountData accountdata = (SCAccountData)_value;
                AccountDataBack(accountdata);
                break;
            //增加角色等级和经验
            case (int)networkDefineManager.ServerExplain.S2C_PlayerLvlAndExp:
                SCPlayerExp playerexp = (SCPlayerExp)_value;
                // Level and experience are overwritten with the server's values, not added to the
                // current ones.
                GameClient.Instance.m_UserData.CurLevel = playerexp.level;
                GameClient.Instance.m_UserData.CurExp = playerexp.exp;
				break;

			//服务器列表
			case (int)networkDefineManager.ServerExplain.S2C_ServerList:
				SCServerList serverList = (SCServerList)_value;
				// Entries are keyed by the server id carried in each payload.
				GameClient.Instance.serverList.Add(serverList.id, serverList);
				break;

			//返回玩家上次登录的服务器
			case (int)networkDefineManager.ServerExplain.S2C_LastLoginServer:
				SCLastLoginServer LastSelectServerData = (SCLastLoginServer)_value;
				LoginServerBack(LastSelectServerData);
				break;

			//同步玩家的自动战斗
			case (int)networkDefineManager.ServerExplain.S2C_AutoBattle:
				SCPlayerAutoBattle autoBattlesData = (SCPlayerAutoBattle)_value;
				SyncPlayerAutoBattle(autoBattlesData);
				break;

			//玩家拥有的金钱
			case (int)networkDefineManager.ServerExplain.S2C_PlayerOwnMoney:
				SCPlayerGold playerGold = (SCPlayerGold)_value;
				SyncPlayerGold(playerGold);
				break;

			//玩家拥有的钻石
			case (int)networkDefineManager.ServerExplain.S2C_PlayerOwnHighMoney:
				SCPlayerDiamond playerDiamond = (SCPlayerDiamond)_value;
				SyncPlayerDiamond(playerDiamond);
				break;

			//玩家已学技能
			case (int)networkDefineManager.ServerExplain.S2C_LearnedSkill:
				SCPlayerSkill playerskill = (SCPlayerSkill)_value;
				SyncLearnedSkill(playerskill);
				break;

			//玩家技能装配
			case (int)networkDefineManager.ServerExplain.S2C_EquipedSkill:
				SCPlayerSkillPositoin playerskillpositoin = (SCPlayerSkillPositoin)_value;
				SyncEquipedSkill(playerskillpositoin);
				break;

			//玩家关卡信息
			case (int)networkDefineManager.ServerExplain.S2C_StageData:
				SCPlayerStageData playerStage = (SCPlayerStageData)_value;
				// The stored record for a stage is replaced only by a better one. More stars
				// always replace it. With equal stars, a smaller useTime replaces it, or a record
				// with received set replaces one where received is 0. Fewer stars are ignored. For
				// example, stored star 2 with useTime 90 and incoming star 2 with useTime 60 gives
				// a replacement; incoming star 1 is dropped. An unseen stage id is simply added.
				if (GameClient.Instance.checkDataList.ContainsKey(playerStage.id) == true)
				{
					if (GameClient.Instance.checkDataList[playerStage.id].star <= playerStage.star)
					{
						if (GameClient.Instance.checkDataList[playerStage.id].star == playerStage.star)
						{
							if (GameClient.Instance.checkDataList[playerStage.id].useTime > playerStage.useTime)
							{
								GameClient.Instance.checkDataList[playerStage.id] = playerStage;
							}
							else if (GameClient.Instance.checkDataList[playerStage.id].received == 0 && playerStage.received != 0)
							{
								GameClient.Instance.checkDataList[playerStage.id] = playerStage;
							}
						}
						else
						{
							GameClient.Instance.checkDataList[playerStage.id] = playerStage;
						}
					}
				}
				else
				{
					GameClient.Instance.checkDataList.Add(playerStage.id, playerStage);
				}

				// Progress moves only for a stage at or beyond the current maximum. Two or more
				// stars unlock the next id: stage 7 with 3 stars sets the max to 8. Fewer stars
				// set the max to the stage itself: stage 7 with 1 star gives 7. Before first-load
				// data is over, the current map follows the max. Stages below the max change
				// nothing here.
				if (GameClient.Instance.m_UserData.n_curMaxMapID <= playerStage.id)
				{
					if (playerStage.star >= 2)
					{
						if (!GameClient.Instance.is_FirstDataOver)
						{
							GameClient.Instance.m_UserData.n_curMapID = playerStage.id + 1;
						}
						GameClient.Instance.m_UserData.n_curMaxMapID = playerStage.id + 1;
					}
					else
					{
						GameClient.Instance.m_UserData.n_curMaxMapID = playerStage.id;
						if (!GameClient.Instance.is_FirstDataOver)
						{
							GameClient.Instance.m_UserData.n_curMapID = playerStage.id;
						}
					}
				}
				// Queued, so many stage rows in one batch give one refresh, sent after all rows
				// are merged.
				AddMsg(eNotifyMessage.S2C_Check_Star_Time_Show);
				break;

			//商店数据
			case (int)networkDefineManager.ServerExplain.S2C_Market:
				SCPlayerMarket PlayerMarket = (SCPlayerMarket)_value;
				GameClient.Instance.marketInfo = PlayerMarket;
				// Sent at once rather than queued, so listeners run in the middle of the batch,
				// before later payloads are handled.
				NotifySystem.Send(eNotifyMessage.S2C_Shop_Refresh);
				break;

			//军团数据
			case (int)networkDefineManager.ServerExplain.S2C_LegionInvasion:
				SCPlayerLegionInvasion PlayerLegionInvasion = (SCPlayerLegionInvasion)_value;
				GameClient.Instance.roleCorpsInfo = PlayerLegionInvasion;
				if (!GameClient.Instance.is_FirstDataOver)
				{
					// Only during first load, five or more entries in pass mark the first
					// expedition as won. Later updates never set or clear the flag here.
					if (PlayerLegionInvasion.pass.Count >= 5)
					{
						GameClient.Instance.first_CorpsExpeditionIsWin = true;
					}
				}
				// Both the legion and titan cases send the same refresh at once, so one batch
				// holding both triggers it twice.
				NotifySystem.Send(eNotifyMessage.S2C_Fam_Refresh);
				break;

			//泰坦数据
			case (int)networkDefineManager.ServerExplain.S2C_TitanInvasion:
				SCPlayerTitan PlayerTitan = (SCPlayerTitan)_value;
				GameClient.Instance.roleTitanInfo = PlayerTitan;
				if (!GameClient.Instance.is_FirstDataOver)
				{
					// Like the legion case, this flag is set only during first load and only
					// toward true.
					if (PlayerTitan.win)
					{
						GameClient.Instance.first_TitanExpeditionIsWin = true;
					}
				}
				
				NotifySystem.Send(eNotifyMessage.S2C_Fam_Refresh);
				break;

			//离线数据
			case (int)networkDefineManager.ServerExplain.S2C_OffLineBattleData:
				SCOffLineBattleData OffLine = (SCOffLineBattleData)_value;
				GameClient.Instance.roleOffLineFile = OffLine;
				
				AddMsg(eNotifyMessage.S2C_Off_Line);
				break;

			//玩家装备信息
			case (int)networkDefineManager.ServerExplain.S2C_PlayerEquipData:
				SCPlayerEquip equipItems = (SCPlayerEquip)_value;
                // The payload is wrapped in an Equip before being stored. The queued refresh is
                // chosen from the container type carried in the payload itself.
                Equip equip = new Equip(equipItems);

                GameClient.Instance.ItemMap.AddItem(equip);
                AddItemContainerChangeMsg(equipItems.containerType, opcode);
                break;

			//道具信息
			case (int)networkDefineManager.ServerExplain.S2C_PlayerItemData:
				SCPlayerItem item = (SCPlayerItem)_value;
                Item items = new Item(item);

                GameClient.Instance.ItemMap.AddItem(items);
                AddItemContainerChangeMsg(item.containerType, opcode);
                break;

			case (int)networkDefineManager.ServerExplain.S2C_ContainerSpace:
                //if 1 then backpack else store
				SCPlayerContainerSpaceData containerspace = (SCPlayerContainerSpaceData)_value;
                // Types are compared as ints. Bag stores to BagInfo, and every other value, not
                // only Store, goes to StoreInfo and the store refresh.
                if ((int)containerspace.type == (int)ContainerType.Bag)
                {
                    GameClient.Instance.ItemMap.BagInfo = containerspace;
                    AddItemContainerChangeMsg(ContainerType.Bag, opcode);
                }
                else
                {
                    GameClient.Instance.ItemMap.StoreInfo = containerspace;
					AddItemContainerChangeMsg(ContainerType.Store, opcode);
				}
			
                break;

            //通关奖励
            case (int)networkDefineManager.ServerExplain.S2C_StageReward:
                SCBattleStarData battleStartData = (SCBattleStarData)_value;
                GetBattleStarData(battleStartData);
                break; 
            //玩家身上装备的强化情况
            case (int)networkDefineManager.ServerExplain.S2C_PlayerStrengthen:
                SCPlayerBody playerStrenth = (SCPlayerBody)_value;
                // The intensify data is applied to GameClient.Instance.Equip, and the refresh is
                // queued rather than sent at once.
                GameClient.Instance.Equip.ModifyEquipIntensifyInfo(playerStrenth);
				
				AddMsg(eNotifyMessage.C2C_Refresh_EquipInstensifyInfo);
				break;
            //玩家在某个容器的开启情况
            case (int)networkDefineManager.ServerExplain.S2C_PlayerContainerInfo:
                break;
            //虚拟容器里的道具发生改变
            case (int)networkDefineManager.ServerExplain.S2C_PlayerItemPosition:
                SCPlayerItemPosition playeritempos = (SCPlayerItemPosition)_value;
                // A position change can move an item between bag and body, so refreshes for both
                // panels are queued.
                GameClient.Instance.ItemMap.ChangeItemInfo(playeritempos);
                AddItemContainerChangeMsg(ContainerType.Bag, opcode);
				AddItemContainerChangeMsg(ContainerType.Body, opcode);
				break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerAttribute:
				SCPlayerAttribute playerAtt = (SCPlayerAttribute)_value;
                GetPlayerAttribute(playerAtt);
				break;

            case (int)networkDefineManager.ServerExplain.S2C_StartStageBattle:
                SCBattleStarSuccess battlestarsuccess = (SCBattleStarSuccess)_value;
				
                GoToMapBack(battlestarsuccess);
				break;

            case (int)networkDefineManager.ServerExplain.S2C_RoundEnd:
                RoundEndBack();
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerServerTime:
                SCServerTime serverTime = (SCServerTime)_value;
                // The time zone offset is stored before the server time, and both come from the
                // same payload.
                QUtils.TimeConvert.TimeZoneOffset = serverTime.offset;
                GameClient.Instance.ServerTime = serverTime.time;

                break;

            //账号登录成功
            case (int)networkDefineManager.ServerExplain.S2C_LoginSuccess:

                SCAccountSession scAccountSession = (SCAccountSession)_value;
                GameClient.Instance.m_accoutSession = scAccountSession;
                AddMsg(eNotifyMessage.S2C_Login_Back);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_ShowItem:
                SCShowItem showItem = (SCShowItem)_value;
                // The instance id is added to the new-item list, while the base data lookup uses
                // the template id. The tip formats the quality-coloured item name and the count
                // into a localized string.
                GameClient.Instance.ItemMap.AddToNewItemList(showItem.instanceId);

                ItemDataBase itemDataBase = Singleton<ItemMgr>.Instance.GetBaseData(showItem.id);
                string tip = GameCenter.LocalizeManager.GetFormat("getItemTips{0}x{1}", GameString.SetQualityColor(itemDataBase.ItemName,itemDataBase.Quality),showItem.number.ToString());
                GameCenter.TipsPool.ShowTips(tip);

                break;

            case (int)networkDefineManager.ServerExplain.S2C_GameTimeValue:

                SCPlayerGameTime scPlayerGameTime = (SCPlayerGameTime)_value;
                // An insert-or-replace keyed by id, so a repeated id keeps only the latest
                // payload.
                if (GameClient.Instance.playerGameTimeList.ContainsKey(scPlayerGameTime.id) == true)
                {
                    GameClient.Instance.playerGameTimeList[scPlayerGameTime.id] = scPlayerGameTime;
                }
                else
                {
                    GameClient.Instance.playerGameTimeList.Add(scPlayerGameTime.id,scPlayerGameTime);
                }
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerMail:
                SCPlayerMail playerEmail = (SCPlayerMail)_value;
                GameClient.Instance.roleEmailPool.SetNewEmail(playerEmail);
                AddMsg(eNotifyMessage.S2C_New_Email);
                // The red-dot check runs after the email pool is updated, so it sees the new mail.
                Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Email_Red_Point);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerMailOperate:
                SCPlayerMailOperate delEmail = (SCPlayerMailOperate)_value;
                // Deletion follows the same path as new mail: update the pool, queue the
                // notification, then recheck the email red dot.
                GameClient.Instance.roleEmailPool.SetNewDeleteEmail(delEmail);
                AddMsg(eNotifyMessage.S2C_Del_Email);
                Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Email_Red_Point);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_Task:
                SCPlayerTask scTask = (SCPlayerTask)_value;
                // Tasks and both achievement cases queue notifications, so many rows in one batch
                // give one refresh per notification.
                GameClient.Instance.roleTaskPool.AddTask(scTask);
                AddMsg(eNotifyMessage.S2C_Task);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_Achievement:
                SCPlayerAchievement scAchievement = (SCPlayerAchievement)_value;
                GameClient.Instance.roleTaskPool.AddAchievementType(scAchievement);
                AddMsg(eNotifyMessage.S2C_Achievement);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_AchievementStatus:
                SCPlayerAchievementStatus scAchievementStatus = (SCPlayerAchievementStatus)_value;
                GameClient.Instance.roleTaskPool.AddAchievement(scAchievementStatus);
                AddMsg(eNotifyMessage.S2C_Achievement);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_MallShop:
                SCPlayerShop scShop = (SCPlayerShop)_value;
                GameClient.Instance.roleMallPool.SetMallProps(scShop);
                AddMsg(eNotifyMessage.S2C_Mall_Function_Back);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_OffLineTime:
                SCPlayerOffLineTime scOffLineTime = (SCPlayerOffLineTime)_value;
                GameClient.Instance.m_UserData.OffLineTime = scOffLineTime.time;
                // This queues the same notification as S2C_MallShop, so a batch holding both sends
                // it once, with the null payload of whichever queued it first.
                AddMsg(eNotifyMessage.S2C_Mall_Function_Back);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerLevel:
                SCLevelRanking scLevelRanking = (SCLevelRanking)_value;
                // Ranking rows are appended to the manager's list and nothing here clears it. All
                // four ranking cases share one queued S2C_RankListResponse.
                Singleton<RanksMgr>.Instance.mLevelRank.Add(new LevelRanking(scLevelRanking));
				AddMsg(eNotifyMessage.S2C_RankListResponse);
				break;

			case (int)networkDefineManager.ServerExplain.S2C_PlayerPower:
				SCPowerRanking scPowerRanking = (SCPowerRanking)_value;
				Singleton<RanksMgr>.Instance.mPowerRank.Add(new PowerRanking(scPowerRanking));
				AddMsg(eNotifyMessage.S2C_RankListResponse);
				break;

			case (int)networkDefineManager.ServerExplain.S2C_PlayerStage:
				SCPassStageRanking scPassStageRanking = (SCPassStageRanking)_value;
				Singleton<RanksMgr>.Instance.mPassStageRank.Add(new PassStageRanking(scPassStageRanking));
				AddMsg(eNotifyMessage.S2C_RankListResponse);
				break;

			case (int)networkDefineManager.ServerExplain.S2C_ArenaResponse:
				SCArenaRanking scArenaRanking = (SCArenaRanking)_value;
				Singleton<RanksMgr>.Instance.mArenaRank.Add(new ArenaRanking(scArenaRanking));
				AddMsg(eNotifyMessage.S2C_RankListResponse);
				break;

            case (int)networkDefineManager.ServerExplain.S2C_Notification:
                // The payload is cast and then dropped.
                SCNotification scNotification = (SCNotification)_value;
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerGuideId:
                SCPlayerGuide scPlayerGuide = (SCPlayerGuide)_value;
                GameClient.Instance.n_GuideID = scPlayerGuide.value;
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerGoldExchange:
                SCPlayerGoldExchange scPlayerGoldExchange = (SCPlayerGoldExchange)_value;
                GameClient.Instance.n_PlayerGoldExchangeNumber = scPlayerGoldExchange.times;
                AddMsg(eNotifyMessage.C2C_ExchangeGoldRefresh);
                break;
			case (int)networkDefineManager.ServerExplain.S2C_ArenaResult:
				SCPlayerArenaData scplayerArenaData = (SCPlayerArenaData)_value;
				// The arena payload travels through the queue as the notification argument, so
				// only the first one in a batch is delivered.
				AddMsg(eNotifyMessage.C2C_Open_Arena,scplayerArenaData);
				break;
			case (int)networkDefineManager.ServerExplain.S2C_ObjectList:
				
				SCArenaData scarenaData = (SCArenaData)_value;
				AddMsg(eNotifyMessage.C2C_Add_Arena_Challenger_Data, scarenaData);
				break;	
			case(int)networkDefineManager.ServerExplain.S2C_ArenaBattleData:
				SCArenaBattleData scarenaBattleData = (SCArenaBattleData)_value;
				// Challenger data is loaded before the battle restarts in arena mode. After that
				// the arena window is closed and the main bar's buttons are switched to set 0.
				ArenaManager.Instance.GetChallengerData(scarenaBattleData);
				BattleSystem.Instance.Restart(0, StageType.Arena, null);
				GameCenter.WindowManager.CloseWindow("UIArena", false);
				UIMainBar bar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

				bar.SwitchButtons(0);
				break;
			case (int)networkDefineManager.ServerExplain.S2C_ArenaMsg:
				SCPlayerArenaNotice arenaNotice = (SCPlayerArenaNotice)_value;
				// Sent at once with its payload, so every notice in a batch is delivered, unlike
				// the queued arena cases.
				NotifySystem.Send(eNotifyMessage.C2C_ArenaNotice,arenaNotice);
				break;
			case(int)networkDefineManager.ServerExplain.S2C_ArenaReward:
				SCArenaReward scArenaReward = (SCArenaReward)_value;
				AddMsg(eNotifyMessage.C2C_ArenaReward,scArenaReward);
				break;
            case (int)networkDefineManager.ServerExplain.S2C_SignInData:
                SCSignInData scSignin = (SCSignInData)_value;
                GameClient.Instance.signinData = scSignin;
                AddMsg(eNotifyMessage.S2C_Signin_Response);
                Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Activity_New);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerMedal://勋章解锁
                SCPlayerMedal scbadge = (SCPlayerMedal)_value;
                GameClient.Instance.m_UserData.n_badge = scbadge.medal;
                // The weapon is refreshed only when a battle player actor exists. The medal value
                // stored just before is set in every case.
                if (BattleActorMgr.Instance.ActorPlayer != null)
                {
                    ((BattleActorPlayer)BattleActorMgr.Instance.ActorPlayer).ChangeWeapon();
                }
               
                AddMsg(eNotifyMessage.S2C_BadgeResponse);
                break;
            case (int)networkDefineManager.ServerExplain.S2C_PlayerVip:
                SCPlayerVip vipdata = (SCPlayerVip)_value;
                GameClient.Instance.m_UserData.n_vip = vipdata.level;
                GameClient.Instance.m_UserData.n_totalRechargeDiamond = vipdata.diamond;
                // The recharge history list from the payload replaces the stored one rather than
                // being merged into it.
                GameClient.Instance.m_UserData.list_historyRechargeDiamondID = vipdata.history;
                AddMsg(eNotifyMessage.C2C_BuyDiamond);
                break;
            case (int)networkDefineManager.ServerExplain.S2C_Announcement:
                SCAnnouncement announcementdata = (SCAnnouncement)_value;
                // The notice window opens as soon as the message is handled, with the announcement
                // content passed to it.
                GameCenter.WindowManager.OpenWindow("UINotice", GameUIProxy.eUILayer.Popup, announcementdata.content);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerActivityData:
                SCPlayerActivityData activitydata = (SCPlayerActivityData)_value;
                // Like sign-in data, activity data replaces the stored object, queues its response
                // and rechecks the Activity_New red dot.
                GameClient.Instance.activityData = activitydata;
                AddMsg(eNotifyMessage.S2C_ActivityResponse);
                Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Activity_New);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_BattleResult:
                SCPlayerStageResult stageResult = (SCPlayerStageResult)_value;
                // Only the first battle result in a batch is delivered through the queue.
                AddMsg(eNotifyMessage.C2C_Battle_Result, stageResult);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_PlayerCard:
                SCPlayerCard plcard = (SCPlayerCard)_value;
                GameClient.Instance.cardData = plcard;
                AddMsg(eNotifyMessage.S2C_Mall_MonthCard_Back);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_VersionData:
                SCVersionData scData = (SCVersionData)_value;
                NotifySystem.Send(eNotifyMessage.S2C_VersionData_Back,scData);
                break;

            case (int)networkDefineManager.ServerExplain.S2C_GiftCode:
                SCGiftCode giftCode = (SCGiftCode)_value;
                // Only a success or failure tip is shown, and nothing is stored.
                if(giftCode.success)
                    GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("cdkey_successTips"));
                else
                    GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("cdkey_failedTips"));
                break;
        }

    }

    /// <summary>
    /// 报错接受
    /// </summary>
    public static void ErrorMessage(SCErrorMessage data)
    {
        // In release builds the tip shows only the localized text for the error code. Otherwise
        // the raw code is put in front of it, so code 1001 shows as "1001 " followed by its
        // localized text.
        string strShowInfo;
        if (GlobalClass.n_isRelease == 1)
             strShowInfo = GameCenter.LocalizeManager.Get(data.errorCode.ToString());
        else
            strShowInfo = string.Format("{0} {1}", data.errorCode, GameCenter.LocalizeManager.Get(data.errorCode.ToString()));

		Debugger.LogWarning(strShowInfo);
		GameCenter.TipsPool.ShowTips(strShowInfo);
    }

    /// <summary>
    /// 道具返回
    /// </summary>
    static void AddItemContainerChangeMsg(ContainerType type, Opcode opcode)
    {
        // Bag and Store both queue the backpack refresh, Body queues the equip refresh, and other
        // container types queue nothing. The Opcode is the payload, but AddMsg keeps only the
        // first one queued per notification.
        switch (type)
        {
            case ContainerType.Bag:
                AddMsg(eNotifyMessage.C2C_Refresh_BackpackPanel, opcode);
                break;
            case ContainerType.Body:
                AddMsg(eNotifyMessage.C2C_Refresh_EquipPanel, opcode);
				break;
			case ContainerType.Store:
				AddMsg(eNotifyMessage.C2C_Refresh_BackpackPanel, opcode);
				break;
        }
    }



    /// <summary>
    /// 登陆时返回上次登录的服务器
    /// </summary>
    public static void LoginServerBack(SCLastLoginServer p_Body)
    {
        // The last-login-server payload is stored as it arrives, with no check.
        GameClient.Instance.serverLastIndex = p_Body;
        Debug.Log("登陆成功！");
	}

	/// <summary>
	/// 获得选择角色列表
	/// </summary>
	public static void AccountDataBack(SCAccountData p_Body)
    {
        // The whole account payload becomes the role list, and the role-list notification is sent
        // at once rather than queued.
        GameClient.Instance.PlayerRoleArray = p_Body;
        NotifySystem.Send(eNotifyMessage.S2C_Role_List_Back);
    }

    /// <summary>
    /// 玩家登陆成功
    /// </summary>
    public static void CreateRoleServerBack(SCPlayerData p_Body)
    {
        // A fresh UserData holding name, career and register time is handed to Init. Name and
        // career are then written again onto GameClient.Instance.m_UserData. Both notifications
        // are queued, so they fire after the rest of the batch has been handled.
        UserData userdata = new UserData();
        GameClient.Instance.m_NowPlayerId = p_Body.id;
        Debugger.Log("PlayerID : " + p_Body.id + "-----------------------------");
        userdata.s_Name = p_Body.name;
        userdata.n_Job = p_Body.career;
        userdata.l_registerTime = p_Body.registerTime;

        GameClient.Instance.Init(userdata);
        GameClient.Instance.m_UserData.s_Name = p_Body.name;
        GameClient.Instance.m_UserData.n_Job = p_Body.career;
        AddMsg(eNotifyMessage.S2C_SignIn_Back);
        AddMsg(eNotifyMessage.S2C_Message_first);

        Debugger.Log("角色登陆成功！");
    }

	#region 处理登陆后的返回
	public static void SyncPlayerAutoBattle(SCPlayerAutoBattle data)
    {
        // The auto-battle payload object is stored as it is.
        GameClient.Instance.AFKSetting = data;
    }

    public static void SyncPlayerGold(SCPlayerGold data)
    {
        // Gold and diamond updates overwrite the stored totals and send no notification.
        GameClient.Instance.m_UserData.NormalMoney = data.gold;
    }

    public static void SyncPlayerDiamond(SCPlayerDiamond data)
    {
        GameClient.Instance.m_UserData.n_HighMoney = data.diamond;
    }

    public static void SyncLearnedSkill(SCPlayerSkill data)
    {
        // The learned-skill list is replaced, then the learn notification and the new-skill
        // red-dot check run at once.
        GameClient.Instance.list_LearnedSkills = data.skills;
        NotifySystem.Send(eNotifyMessage.C2C_SkillLearnSucc);
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.NewSkill_RedPoint);
    }

    public static void SyncEquipedSkill(SCPlayerSkillPositoin data)
    {
        for (int i=0;i< data.positions.Count;i++)
        {
            KIVIStruct kVi = data.positions[i];
            // Position keys start at 1: key 1 writes index 0 of arr_equipSkills. Keys must be from
            // 1 to the array length, or the write throws. Slots missing from the payload keep
            // their old values.
            GameClient.Instance.arr_equipSkills[kVi.key - 1] = kVi.value;
        }
        // Both notifications are sent only after every position in the payload has been written.
        NotifySystem.Send(eNotifyMessage.C2C_Skill_Change);
        NotifySystem.Send(eNotifyMessage.C2C_SaveSkillSetting);
    }
    #endregion

    /// <summary>
    /// 战斗结算返回
    /// </summary>
    /// <param name="battleStartData"></param>
    public static void GetBattleStarData(SCBattleStarData battleStartData)
    {
        // The reward payload is forwarded at once, with no state stored.
        NotifySystem.Send(eNotifyMessage.S2C_GetBattleReward, battleStartData);
    }

    /// <summary>
    /// 传送返回
    /// </summary>
    /// <param name="battlestarsuccess"></param>
    public static void GoToMapBack(SCBattleStarSuccess battlestarsuccess)
    {
        // Only the stage id is forwarded. The fight start time is recorded after this notification
        // has been sent.
        NotifySystem.Send(eNotifyMessage.S2C_GoTo_Dungeon, battlestarsuccess.id);
        BattleSystem.Instance.FightBeginTime = Time.realtimeSinceStartup;
        Debugger.Log("成功进入关卡！");
    }

    /// <summary>
    /// round显示结束
    /// </summary>
    public static void RoundEndBack()
    {
    }

    public static void GetPlayerAttribute(SCPlayerAttribute data)
    {
        // The attribute payload is forwarded at once, with no state stored here.
        NotifySystem.Send(eNotifyMessage.C2C_UpdatePlayerAttribute, data);
        Debugger.Log("更新玩家属性");
	}
}
