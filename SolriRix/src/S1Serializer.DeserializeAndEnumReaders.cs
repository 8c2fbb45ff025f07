/*
 * Turns an integer type key and a ProtoReader into a deserialized object by passing the incoming
 * value, cast to the type bound to that key, to a statically typed Read overload. Deserialize is
 * the TypeModel entry point: protobuf-net supplies the key for the requested type and any existing
 * instance, and the switch maps keys 0 through 0x94 one-to-one onto types. For the ten types whose
 * cases substitute default(T) when no instance is passed, static helpers repeat the same null
 * handling, so one of those types can be read without the key switch. No state is kept between
 * calls; all data flows through the parameters.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using S1;
public sealed partial class S1Serializer : TypeModel
	{
	   /// <summary>
	   /// Every case has the same shape. It casts value to the type bound to that key, so the
	   /// compiler binds to the matching Read overload, and it returns that overload's result as
	   /// object. The cast is also a check: a non-null value of an unrelated type throws
	   /// InvalidCastException before anything is read from source. source is passed through
	   /// untouched, so after return the stream position is wherever the chosen Read left it.
	   /// </summary>
	   protected override object Deserialize(int key, object value, ProtoReader source)
	   {

            // The key numbering here must stay in step with the numbering the model uses when it
            // maps a type to its key. Shifting or swapping one case would hand one message's bytes
            // to another type's reader, with no error raised at this level.
            switch (key)
            {
                // This case substitutes a default. Unboxing a null object to a value type throws
                // NullReferenceException, so a missing instance is replaced by
                // default(ArenaNoticeType) and the overload still gets a starting value. An
                // existing boxed value is unboxed and passed on as is.
                case 0x00000000:
                    return value != null ? Read((ArenaNoticeType)value, source) : Read(default(ArenaNoticeType), source);    
                case 0x00000001:
                    return value != null ? Read((ContainerType)value, source) : Read(default(ContainerType), source);    
                // Keys 0x02 through 0x49 (2 to 73) are the seventy-two CS-prefixed types, and each
                // takes the plain cast path with no null check. When the caller has no existing
                // instance, the cast of null yields null for a class, and that null is what this
                // overload receives.
                case 0x00000002:
                    return Read((CSAccountLogin)value, source);    
                case 0x00000003:
                    return Read((CSArenaChallenge)value, source);    
                case 0x00000004:
                    return Read((CSArenaChallengeResult)value, source);    
                case 0x00000005:
                    return Read((CSArenaRandomNewChallenger)value, source);    
                case 0x00000006:
                    return Read((CSBagIncrease)value, source);    
                case 0x00000007:
                    return Read((CSBattleStart)value, source);    
                case 0x00000008:
                    return Read((CSBuyArenaChallengeTimes)value, source);    
                case 0x00000009:
                    return Read((CSBuyCard)value, source);    
                case 0x0000000A:
                    return Read((CSBuyGrowthFund)value, source);    
                case 0x0000000B:
                    return Read((CSBuyItemFromItemShop)value, source);    
                case 0x0000000C:
                    return Read((CSBuyItemFromNormalShop)value, source);    
                case 0x0000000D:
                    return Read((CSBuyMarketItem)value, source);    
                case 0x0000000E:
                    return Read((CSCheckResource)value, source);    
                case 0x0000000F:
                    return Read((CSCleanArenaChallengeCD)value, source);    
                // Case labels are written in hex, so decimal positions need converting when
                // checking them. For example, 0x10 is 16, so a request keyed 16 lands on the
                // CSCompleteAchievement overload.
                case 0x00000010:
                    return Read((CSCompleteAchievement)value, source);    
                case 0x00000011:
                    return Read((CSCompleteTask)value, source);    
                case 0x00000012:
                    return Read((CSCreatePlayer)value, source);    
                case 0x00000013:
                    return Read((CSDelAllMail)value, source);    
                case 0x00000014:
                    return Read((CSDelMail)value, source);    
                case 0x00000015:
                    return Read((CSDelPlayer)value, source);    
                case 0x00000016:
                    return Read((CSEquip)value, source);    
                case 0x00000017:
                    return Read((CSEquipClear)value, source);    
                case 0x00000018:
                    return Read((CSEquipPunch)value, source);    
                case 0x00000019:
                    return Read((CSEquipRecast)value, source);    
                case 0x0000001A:
                    return Read((CSEquipResolve)value, source);    
                case 0x0000001B:
                    return Read((CSEquipUpGrade)value, source);    
                case 0x0000001C:
                    return Read((CSGemDemount)value, source);    
                case 0x0000001D:
                    return Read((CSGemInlayToEquip)value, source);    
                case 0x0000001E:
                    return Read((CSGemSynthetic)value, source);    
                case 0x0000001F:
                    return Read((CSGoldExchange)value, source);    
                case 0x00000020:
                    return Read((CSGoldExchangeAll)value, source);    
                case 0x00000021:
                    return Read((CSHeartbeat)value, source);    
                case 0x00000022:
                    return Read((CSIntensify)value, source);    
                case 0x00000023:
                    return Read((CSIntensifyAll)value, source);    
                case 0x00000024:
                    return Read((CSLearSKill)value, source);    
                case 0x00000025:
                    return Read((CSLearSKillUseDiamond)value, source);    
                case 0x00000026:
                    return Read((CSMedalUpgrade)value, source);    
                case 0x00000027:
                    return Read((CSMoveItem)value, source);    
                case 0x00000028:
                    return Read((CSOpenArena)value, source);    
                case 0x00000029:
                    return Read((CSPackUp)value, source);    
                case 0x0000002A:
                    return Read((CSPlayerAutoBattle)value, source);    
                case 0x0000002B:
                    return Read((CSPlayerGuide)value, source);    
                case 0x0000002C:
                    return Read((CSPlayerList)value, source);    
                case 0x0000002D:
                    return Read((CSPlayerLogin)value, source);    
                case 0x0000002E:
                    return Read((CSPlayerRecover)value, source);    
                case 0x0000002F:
                    return Read((CSReadMail)value, source);    
                case 0x00000030:
                    return Read((CSReceiveAccumulatedRechargeReward)value, source);    
                case 0x00000031:
                    return Read((CSReceiveAllAttachments)value, source);    
                case 0x00000032:
                    return Read((CSReceiveAttachments)value, source);    
                case 0x00000033:
                    return Read((CSReceiveCardRebate)value, source);    
                case 0x00000034:
                    return Read((CSReceiveFirstRechargeReward)value, source);    
                case 0x00000035:
                    return Read((CSReceiveGrowthFund)value, source);    
                case 0x00000036:
                    return Read((CSReceiveLegionInvasion)value, source);    
                case 0x00000037:
                    return Read((CSReceiveSevenDaysReward)value, source);    
                case 0x00000038:
                    return Read((CSReceiveStageRewards)value, source);    
                case 0x00000039:
                    return Read((CSReceiveTitanReward)value, source);    
                case 0x0000003A:
                    return Read((CSRecharge)value, source);    
                case 0x0000003B:
                    return Read((CSRequestArenaRanking)value, source);    
                case 0x0000003C:
                    return Read((CSRequestLevelRanking)value, source);    
                case 0x0000003D:
                    return Read((CSRequestPassStageRanking)value, source);    
                case 0x0000003E:
                    return Read((CSRequestPowerRanking)value, source);    
                case 0x0000003F:
                    return Read((CSResetLegionInvasion)value, source);    
                case 0x00000040:
                    return Read((CSResetMarket)value, source);    
                case 0x00000041:
                    return Read((CSRoundEnd)value, source);    
                case 0x00000042:
                    return Read((CSSellItem)value, source);    
                case 0x00000043:
                    return Read((CSSellItemByQuality)value, source);    
                case 0x00000044:
                    return Read((CSSetArenaSkills)value, source);    
                case 0x00000045:
                    return Read((CSSignIn)value, source);    
                case 0x00000046:
                    return Read((CSUnEquip)value, source);    
                case 0x00000047:
                    return Read((CSUseGiftCode)value, source);    
                case 0x00000048:
                    return Read((CSUseItem)value, source);    
                case 0x00000049:
                    return Read((CSUseSkillSet)value, source);    
                case 0x0000004A:
                    return Read((DownMessage)value, source);    
                // As a worked case, key 0x4B (75) with value null takes the right-hand branch and
                // calls Read(default(GameChannel), source). If a boxed GameChannel is already
                // present, the left-hand branch unboxes it and passes that value instead.
                case 0x0000004B:
                    return value != null ? Read((GameChannel)value, source) : Read(default(GameChannel), source);    
                case 0x0000004C:
                    return Read((KIVBStruct)value, source);    
                case 0x0000004D:
                    return Read((KIVIStruct)value, source);    
                case 0x0000004E:
                    return Read((KIVSStruct)value, source);    
                // This case has the same body as ReadMailType below. Changing the null handling in
                // only one of the two places would make keyed and direct reads of MailType behave
                // differently.
                case 0x0000004F:
                    return value != null ? Read((MailType)value, source) : Read(default(MailType), source);    
                case 0x00000050:
                    return Read((MainBody)value, source);    
                // Keys 0x51 and 0x52 are adjacent default-substituting cases. Each pairs with its
                // own helper further down, whose body is identical.
                case 0x00000051:
                    return value != null ? Read((MarketType)value, source) : Read(default(MarketType), source);    
                case 0x00000052:
                    return value != null ? Read((NotificationType)value, source) : Read(default(NotificationType), source);    
                // Keys 0x53 through 0x90 (83 to 144) are sixty-two SC-prefixed types. All of them
                // use the plain cast path and differ only in the target type.
                case 0x00000053:
                    return Read((SCAccountData)value, source);    
                case 0x00000054:
                    return Read((SCAccountSession)value, source);    
                case 0x00000055:
                    return Read((SCAnnouncement)value, source);    
                case 0x00000056:
                    return Read((SCArenaBattleData)value, source);    
                case 0x00000057:
                    return Read((SCArenaData)value, source);    
                case 0x00000058:
                    return Read((SCArenaDataDetail)value, source);    
                case 0x00000059:
                    return Read((SCArenaRanking)value, source);    
                case 0x0000005A:
                    return Read((SCArenaReward)value, source);    
                case 0x0000005B:
                    return Read((SCBattleStarData)value, source);    
                case 0x0000005C:
                    return Read((SCBattleStarSuccess)value, source);    
                case 0x0000005D:
                    return Read((SCErrorMessage)value, source);    
                case 0x0000005E:
                    return Read((SCGameSession)value, source);    
                case 0x0000005F:
                    return Read((SCGiftCode)value, source);    
                case 0x00000060:
                    return Read((SCLastLoginServer)value, source);    
                case 0x00000061:
                    return Read((SCLevelRanking)value, source);    
                case 0x00000062:
                    return Read((SCNotification)value, source);    
                case 0x00000063:
                    return Read((SCOffLineBattleData)value, source);    
                case 0x00000064:
                    return Read((SCPassStageRanking)value, source);    
                case 0x00000065:
                    return Read((SCPlayerAchievement)value, source);    
                case 0x00000066:
                    return Read((SCPlayerAchievementStatus)value, source);    
                case 0x00000067:
                    return Read((SCPlayerActivityData)value, source);    
                case 0x00000068:
                    return Read((SCPlayerArenaData)value, source);    
                case 0x00000069:
                    return Read((SCPlayerArenaNotice)value, source);    
                case 0x0000006A:
                    return Read((SCPlayerAttribute)value, source);    
                case 0x0000006B:
                    return Read((SCPlayerAutoBattle)value, source);    
                case 0x0000006C:
                    return Read((SCPlayerBody)value, source);    
                case 0x0000006D:
                    return Read((SCPlayerCard)value, source);    
                case 0x0000006E:
                    return Read((SCPlayerContainerData)value, source);    
                case 0x0000006F:
                    return Read((SCPlayerContainerSpaceData)value, source);    
                case 0x00000070:
                    return Read((SCPlayerData)value, source);    
                case 0x00000071:
                    return Read((SCPlayerDiamond)value, source);    
                case 0x00000072:
                    return Read((SCPlayerEquip)value, source);    
                case 0x00000073:
                    return Read((SCPlayerExp)value, source);    
                case 0x00000074:
                    return Read((SCPlayerGameTime)value, source);    
                case 0x00000075:
                    return Read((SCPlayerGold)value, source);    
                case 0x00000076:
                    return Read((SCPlayerGoldExchange)value, source);    
                case 0x00000077:
                    return Read((SCPlayerGuide)value, source);    
                case 0x00000078:
                    return Read((SCPlayerInServerData)value, source);    
                case 0x00000079:
                    return Read((SCPlayerItem)value, source);    
                case 0x0000007A:
                    return Read((SCPlayerItemPosition)value, source);    
                case 0x0000007B:
                    return Read((SCPlayerLegionInvasion)value, source);    
                case 0x0000007C:
                    return Read((SCPlayerMail)value, source);    
                case 0x0000007D:
                    return Read((SCPlayerMailOperate)value, source);    
                case 0x0000007E:
                    return Read((SCPlayerMarket)value, source);    
                case 0x0000007F:
                    return Read((SCPlayerMedal)value, source);    
                case 0x00000080:
                    return Read((SCPlayerOffLineTime)value, source);    
                case 0x00000081:
                    return Read((SCPlayerShop)value, source);    
                case 0x00000082:
                    return Read((SCPlayerSkill)value, source);    
                case 0x00000083:
                    return Read((SCPlayerSkillPositoin)value, source);    
                case 0x00000084:
                    return Read((SCPlayerStageData)value, source);    
                case 0x00000085:
                    return Read((SCPlayerStageResult)value, source);    
                case 0x00000086:
                    return Read((SCPlayerTask)value, source);    
                case 0x00000087:
                    return Read((SCPlayerTitan)value, source);    
                case 0x00000088:
                    return Read((SCPlayerVip)value, source);    
                case 0x00000089:
                    return Read((SCPowerRanking)value, source);    
                case 0x0000008A:
                    return Read((SCResource)value, source);    
                case 0x0000008B:
                    return Read((SCRoundEndSuccess)value, source);    
                case 0x0000008C:
                    return Read((SCServerList)value, source);    
                case 0x0000008D:
                    return Read((SCServerTime)value, source);    
                case 0x0000008E:
                    return Read((SCShowItem)value, source);    
                case 0x0000008F:
                    return Read((SCSignInData)value, source);    
                case 0x00000090:
                    return Read((SCVersionData)value, source);    
                // Keys 0x91 through 0x94 close the table, and all four substitute a default. Since
                // 0x94 (148) is the highest key handled, the switch covers 149 keys in total.
                case 0x00000091:
                    return value != null ? Read((SkillSlots)value, source) : Read(default(SkillSlots), source);    
                case 0x00000092:
                    return value != null ? Read((StageType)value, source) : Read(default(StageType), source);    
                case 0x00000093:
                    return value != null ? Read((TaskStatus)value, source) : Read(default(TaskStatus), source);    
                case 0x00000094:
                    return value != null ? Read((TitanRewardType)value, source) : Read(default(TitanRewardType), source);    
            }
		      // This line is reached only when no case matches, for example a negative key or any
		      // key of 0x95 (149) and above. Because the switch has no default branch, an unknown
		      // key returns null rather than throwing, and nothing is read from source.
		      return null;
	   }

	   /// <summary>
	   /// This is the direct reader for ArenaNoticeType, taking and returning object, with the same
	   /// null-to-default step as case 0x00. For example, ReadArenaNoticeType(null, source) calls
	   /// Read(default(ArenaNoticeType), source).
	   /// </summary>
	   internal static object ReadArenaNoticeType(object value, ProtoReader source)
	   {
            return value != null ? Read((ArenaNoticeType)value, source) : Read(default(ArenaNoticeType), source);
	   }

	   /// <summary>
	   /// This follows the pattern of case 0x01. A boxed ContainerType is unboxed, and null becomes
	   /// default(ContainerType), so the unboxing cast never sees null.
	   /// </summary>
	   internal static object ReadContainerType(object value, ProtoReader source)
	   {
            return value != null ? Read((ContainerType)value, source) : Read(default(ContainerType), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x4B. It is static and needs no model instance, so it can
	   /// be called wherever GameChannel is known up front instead of looked up by key.
	   /// </summary>
	   internal static object ReadGameChannel(object value, ProtoReader source)
	   {
            return value != null ? Read((GameChannel)value, source) : Read(default(GameChannel), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x4F (79). A non-null value of an unrelated type makes the
	   /// unboxing cast throw InvalidCastException before source is touched.
	   /// </summary>
	   internal static object ReadMailType(object value, ProtoReader source)
	   {
            return value != null ? Read((MailType)value, source) : Read(default(MailType), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x51 (81). Passing null yields whatever the MarketType
	   /// overload produces from default(MarketType).
	   /// </summary>
	   internal static object ReadMarketType(object value, ProtoReader source)
	   {
            return value != null ? Read((MarketType)value, source) : Read(default(MarketType), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x52 (82). The conditional is needed because the cast in
	   /// the left-hand branch would throw on null.
	   /// </summary>
	   internal static object ReadNotificationType(object value, ProtoReader source)
	   {
            return value != null ? Read((NotificationType)value, source) : Read(default(NotificationType), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x91 (145). Its result is the SkillSlots overload's return
	   /// value, handed back as object.
	   /// </summary>
	   internal static object ReadSkillSlots(object value, ProtoReader source)
	   {
            return value != null ? Read((SkillSlots)value, source) : Read(default(SkillSlots), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x92 (146). It has the same null-to-default rule as the
	   /// keyed path.
	   /// </summary>
	   internal static object ReadStageType(object value, ProtoReader source)
	   {
            return value != null ? Read((StageType)value, source) : Read(default(StageType), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x93 (147). As with the other helpers, source is passed
	   /// through without any read of its own.
	   /// </summary>
	   internal static object ReadTaskStatus(object value, ProtoReader source)
	   {
            return value != null ? Read((TaskStatus)value, source) : Read(default(TaskStatus), source);
	   }

	   /// <summary>
	   /// This is the counterpart of key 0x94 (148), the highest key. The ten helpers correspond
	   /// exactly to the ten default-substituting cases in Deserialize, and keeping each pair
	   /// identical keeps keyed and direct reads of a type in step.
	   /// </summary>
	   internal static object ReadTitanRewardType(object value, ProtoReader source)
	   {
            return value != null ? Read((TitanRewardType)value, source) : Read(default(TitanRewardType), source);
	   }

	}
