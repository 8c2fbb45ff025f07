/*
 * Converts game enums to and from protobuf integers, and routes serialization of any known type by
 * an integer key. Each `Write` overload first writes a field-1 varint header, then the enum's wire
 * number; the matching `Read` overload reads an int32 back and maps it to the member. Any value
 * with no mapping, in either direction, goes to protobuf-net's `ThrowEnumException`. `GetKeyImpl`
 * turns a `Type` into a key through the `knownTypes` dictionary. `Serialize` takes such a key and
 * casts the object to the type that key stands for, so the two must agree on every key/type pair.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using S1;

public sealed partial class S1Serializer : TypeModel
{
/// <summary>
/// Turns a skill-slot wire number back into a `SkillSlots` member. Seven numbers, 1 through 7, are
/// mapped in declaration order. Any other number goes to `ThrowEnumException`, including 0 and 8.
/// </summary>
private static SkillSlots Read(SkillSlots value, ProtoReader source)
{
SkillSlots result = default(SkillSlots);
// Only the raw int32 is read here, so the reader must already be positioned on this field's value.
// For example, a wire value of 3 yields `SkillSlots.BFJN2` and 7 yields `TXJN3`.
int wireValue = source.ReadInt32();
switch (wireValue)
{
    case 1:
        result = SkillSlots.TJJN1;
        break;
    case 2:
        result = SkillSlots.BFJN1;
        break;
    case 3:
        result = SkillSlots.BFJN2;
        break;
    case 4:
        result = SkillSlots.FZJN1;
        break;
    case 5:
        result = SkillSlots.TXJN1;
        break;
    case 6:
        result = SkillSlots.TXJN2;
        break;
    case 7:
        result = SkillSlots.TXJN3;
        break;
    default:
        // A value outside 1–7 is reported against the `SkillSlots` type together with the
        // offending number, so the error names both.
        source.ThrowEnumException(typeof(SkillSlots), wireValue);
        break;
}
return result;
}
/// <summary>
/// Encodes a `StageType` as protobuf field 1, holding 1, 2 or 3 for `Normal`, `LegionInvasion` and
/// `Titan`. These numbers must stay identical to the ones `Read(StageType)` accepts, or a round
/// trip will fail or change the value.
/// </summary>
private static void Write(StageType value, ProtoWriter dest)
{



// protobuf-net requires a field header before a value can be written. Field number 1 with
// `WireType.Variant` makes the enum look like a one-field message holding a varint.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
switch (value)
{
    case StageType.Normal:
        ProtoWriter.WriteInt32(1, dest);
        break;
    case StageType.LegionInvasion:
        ProtoWriter.WriteInt32(2, dest);
        break;
    case StageType.Titan:
        ProtoWriter.WriteInt32(3, dest);
        break;
    default:
        // Reached for a `StageType` value that is not one of the three named members, such as an
        // integer cast to the enum. Nothing after the header is written for it.
        ProtoWriter.ThrowEnumException(dest, value);
        break;
}
}
/// <summary>
/// Inverse of `Write(StageType)`: wire 1 gives `Normal`, 2 gives `LegionInvasion` and 3 gives
/// `Titan`. Any other number, 0 included, is passed to `ThrowEnumException`.
/// </summary>
private static StageType Read(StageType value, ProtoReader source)
{
// Placeholder that is overwritten by every mapped case before it is returned.
StageType result = default(StageType);
int wireValue = source.ReadInt32();
switch (wireValue)
{
    case 1:
        result = StageType.Normal;
        break;
    case 2:
        result = StageType.LegionInvasion;
        break;
    case 3:
        result = StageType.Titan;
        break;
    default:
        source.ThrowEnumException(typeof(StageType), wireValue);
        break;
}
return result;
}
/// <summary>
/// Unlike `StageType` and `TitanRewardType`, `TaskStatus` numbering starts at 0. `Unfinished` is
/// written as 0, `Finished` as 1 and `Closed` as 2.
/// </summary>
private static void Write(TaskStatus value, ProtoWriter dest)
{



// Same field-1 varint header as the other enum writers. A `TaskStatus` of `Unfinished` still
// writes the header followed by the value 0.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
switch (value)
{
    case TaskStatus.Unfinished:
        ProtoWriter.WriteInt32(0, dest);
        break;
    case TaskStatus.Finished:
        ProtoWriter.WriteInt32(1, dest);
        break;
    case TaskStatus.Closed:
        ProtoWriter.WriteInt32(2, dest);
        break;
    default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
}
}
/// <summary>
/// Accepts wire numbers 0–2, matching `Write(TaskStatus)`. A stored 3, for example, is rejected
/// through `ThrowEnumException` rather than mapped.
/// </summary>
private static TaskStatus Read(TaskStatus value, ProtoReader source)
{
TaskStatus result = default(TaskStatus);
// The raw wire number decides the member; for example, 2 becomes `TaskStatus.Closed`.
int wireValue = source.ReadInt32();
switch (wireValue)
{
    case 0:
        result = TaskStatus.Unfinished;
        break;
    case 1:
        result = TaskStatus.Finished;
        break;
    case 2:
        result = TaskStatus.Closed;
        break;
    default:
        source.ThrowEnumException(typeof(TaskStatus), wireValue);
        break;
}
return result;
}
/// <summary>
/// Wire numbers are the members' positions (1–4), not the digits in their names. `Reward2` becomes
/// 2, but `Reward4` becomes 3 and `Reward6` becomes 4.
/// </summary>
private static void Write(TitanRewardType value, ProtoWriter dest)
{



// Header written before the switch, so it is emitted even when the value is unmapped and the
// default branch runs.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
switch (value)
{
    case TitanRewardType.RewardNoraml:
        ProtoWriter.WriteInt32(1, dest);
        break;
    case TitanRewardType.Reward2:
        ProtoWriter.WriteInt32(2, dest);
        break;
    case TitanRewardType.Reward4:
        ProtoWriter.WriteInt32(3, dest);
        break;
    // `Reward6` is encoded as 4, the fourth position, not 6.
    case TitanRewardType.Reward6:
        ProtoWriter.WriteInt32(4, dest);
        break;
    default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
}
}
/// <summary>
/// Mirrors `Write(TitanRewardType)`: wire 3 maps to `Reward4` and wire 4 maps to `Reward6`. Wire 6
/// is not a valid number and reaches `ThrowEnumException`.
/// </summary>
private static TitanRewardType Read(TitanRewardType value, ProtoReader source)
{
TitanRewardType result = default(TitanRewardType);
int wireValue = source.ReadInt32();
switch (wireValue)
{
    case 1:
        result = TitanRewardType.RewardNoraml;
        break;
    case 2:
        result = TitanRewardType.Reward2;
        break;
    case 3:
        result = TitanRewardType.Reward4;
        break;
    case 4:
        result = TitanRewardType.Reward6;
        break;
    default:
        // Reports any number outside 1–4, 0 included, against `TitanRewardType`.
        source.ThrowEnumException(typeof(TitanRewardType), wireValue);
        break;
}
return result;
}

/// <summary>
/// Gives the model's integer key for a type; that key is what `Serialize` later receives to pick
/// the writer. A type not present in `knownTypes` yields -1.
/// </summary>
protected override int GetKeyImpl(Type type)
{
    int key;
    // `TryGetValue` leaves `key` at 0 on a miss. Returning it would wrongly claim key 0, which
    // `Serialize` treats as `ArenaNoticeType`, so the miss path returns -1 instead.
    if(knownTypes.TryGetValue(type, out key))
    {
	return key;
    }
    
    // -1 is outside the 0–148 range `Serialize` handles, so it can never be confused with a real
    // type's key.
    return -1;
}
/// <summary>
/// Dispatches on the key from `GetKeyImpl` and unboxes or casts `value` to the type bound to that
/// key before calling its `Write` overload. If `value`'s runtime type does not match the cast for
/// its key, the cast throws `InvalidCastException`. A key with no case writes nothing.
/// </summary>
protected override void Serialize(int key, object value, ProtoWriter dest)
{
// Keys run 0–148 with no gaps, one per type. Adding or reordering a type means keeping this switch
// and the key map in step.
switch(key)
{
    // Key 0 is a real type, which is why `GetKeyImpl` cannot use 0 to mean "not found".
    case 0:
        Write((ArenaNoticeType)value, dest);
        break;
    case 1:
        Write((ContainerType)value, dest);
        break;
    case 2:
        Write((CSAccountLogin)value, dest);
        break;
    case 3:
        Write((CSArenaChallenge)value, dest);
        break;
    case 4:
        Write((CSArenaChallengeResult)value, dest);
        break;
    case 5:
        Write((CSArenaRandomNewChallenger)value, dest);
        break;
    case 6:
        Write((CSBagIncrease)value, dest);
        break;
    case 7:
        Write((CSBattleStart)value, dest);
        break;
    case 8:
        Write((CSBuyArenaChallengeTimes)value, dest);
        break;
    case 9:
        Write((CSBuyCard)value, dest);
        break;
    case 10:
        Write((CSBuyGrowthFund)value, dest);
        break;
    case 11:
        Write((CSBuyItemFromItemShop)value, dest);
        break;
    case 12:
        Write((CSBuyItemFromNormalShop)value, dest);
        break;
    case 13:
        Write((CSBuyMarketItem)value, dest);
        break;
    case 14:
        Write((CSCheckResource)value, dest);
        break;
    case 15:
        Write((CSCleanArenaChallengeCD)value, dest);
        break;
    case 16:
        Write((CSCompleteAchievement)value, dest);
        break;
    case 17:
        Write((CSCompleteTask)value, dest);
        break;
    case 18:
        Write((CSCreatePlayer)value, dest);
        break;
    case 19:
        Write((CSDelAllMail)value, dest);
        break;
    case 20:
        Write((CSDelMail)value, dest);
        break;
    case 21:
        Write((CSDelPlayer)value, dest);
        break;
    case 22:
        Write((CSEquip)value, dest);
        break;
    case 23:
        Write((CSEquipClear)value, dest);
        break;
    case 24:
        Write((CSEquipPunch)value, dest);
        break;
    case 25:
        Write((CSEquipRecast)value, dest);
        break;
    case 26:
        Write((CSEquipResolve)value, dest);
        break;
    case 27:
        Write((CSEquipUpGrade)value, dest);
        break;
    case 28:
        Write((CSGemDemount)value, dest);
        break;
    case 29:
        Write((CSGemInlayToEquip)value, dest);
        break;
    case 30:
        Write((CSGemSynthetic)value, dest);
        break;
    case 31:
        Write((CSGoldExchange)value, dest);
        break;
    case 32:
        Write((CSGoldExchangeAll)value, dest);
        break;
    case 33:
        Write((CSHeartbeat)value, dest);
        break;
    case 34:
        Write((CSIntensify)value, dest);
        break;
    case 35:
        Write((CSIntensifyAll)value, dest);
        break;
    case 36:
        Write((CSLearSKill)value, dest);
        break;
    case 37:
        Write((CSLearSKillUseDiamond)value, dest);
        break;
    case 38:
        Write((CSMedalUpgrade)value, dest);
        break;
    case 39:
        Write((CSMoveItem)value, dest);
        break;
    case 40:
        Write((CSOpenArena)value, dest);
        break;
    case 41:
        Write((CSPackUp)value, dest);
        break;
    case 42:
        Write((CSPlayerAutoBattle)value, dest);
        break;
    case 43:
        Write((CSPlayerGuide)value, dest);
        break;
    case 44:
        Write((CSPlayerList)value, dest);
        break;
    case 45:
        Write((CSPlayerLogin)value, dest);
        break;
    case 46:
        Write((CSPlayerRecover)value, dest);
        break;
    case 47:
        Write((CSReadMail)value, dest);
        break;
    case 48:
        Write((CSReceiveAccumulatedRechargeReward)value, dest);
        break;
    case 49:
        Write((CSReceiveAllAttachments)value, dest);
        break;
    case 50:
        Write((CSReceiveAttachments)value, dest);
        break;
    case 51:
        Write((CSReceiveCardRebate)value, dest);
        break;
    case 52:
        Write((CSReceiveFirstRechargeReward)value, dest);
        break;
    case 53:
        Write((CSReceiveGrowthFund)value, dest);
        break;
    case 54:
        Write((CSReceiveLegionInvasion)value, dest);
        break;
    case 55:
        Write((CSReceiveSevenDaysReward)value, dest);
        break;
    case 56:
        Write((CSReceiveStageRewards)value, dest);
        break;
    case 57:
        Write((CSReceiveTitanReward)value, dest);
        break;
    case 58:
        Write((CSRecharge)value, dest);
        break;
    case 59:
        Write((CSRequestArenaRanking)value, dest);
        break;
    case 60:
        Write((CSRequestLevelRanking)value, dest);
        break;
    case 61:
        Write((CSRequestPassStageRanking)value, dest);
        break;
    case 62:
        Write((CSRequestPowerRanking)value, dest);
        break;
    case 63:
        Write((CSResetLegionInvasion)value, dest);
        break;
    case 64:
        Write((CSResetMarket)value, dest);
        break;
    case 65:
        Write((CSRoundEnd)value, dest);
        break;
    case 66:
        Write((CSSellItem)value, dest);
        break;
    case 67:
        Write((CSSellItemByQuality)value, dest);
        break;
    case 68:
        Write((CSSetArenaSkills)value, dest);
        break;
    case 69:
        Write((CSSignIn)value, dest);
        break;
    case 70:
        Write((CSUnEquip)value, dest);
        break;
    case 71:
        Write((CSUseGiftCode)value, dest);
        break;
    case 72:
        Write((CSUseItem)value, dest);
        break;
    case 73:
        Write((CSUseSkillSet)value, dest);
        break;
    case 74:
        // Key 74 writes a `DownMessage`; its `Write` overload decides how the message's fields are
        // laid out.
        Write((DownMessage)value, dest);
        break;
    case 75:
        Write((GameChannel)value, dest);
        break;
    case 76:
        Write((KIVBStruct)value, dest);
        break;
    case 77:
        Write((KIVIStruct)value, dest);
        break;
    case 78:
        Write((KIVSStruct)value, dest);
        break;
    case 79:
        Write((MailType)value, dest);
        break;
    case 80:
        Write((MainBody)value, dest);
        break;
    case 81:
        Write((MarketType)value, dest);
        break;
    case 82:
        Write((NotificationType)value, dest);
        break;
    case 83:
        Write((SCAccountData)value, dest);
        break;
    case 84:
        Write((SCAccountSession)value, dest);
        break;
    case 85:
        Write((SCAnnouncement)value, dest);
        break;
    case 86:
        Write((SCArenaBattleData)value, dest);
        break;
    case 87:
        Write((SCArenaData)value, dest);
        break;
    case 88:
        Write((SCArenaDataDetail)value, dest);
        break;
    case 89:
        Write((SCArenaRanking)value, dest);
        break;
    case 90:
        Write((SCArenaReward)value, dest);
        break;
    case 91:
        Write((SCBattleStarData)value, dest);
        break;
    case 92:
        Write((SCBattleStarSuccess)value, dest);
        break;
    case 93:
        Write((SCErrorMessage)value, dest);
        break;
    case 94:
        Write((SCGameSession)value, dest);
        break;
    case 95:
        Write((SCGiftCode)value, dest);
        break;
    case 96:
        Write((SCLastLoginServer)value, dest);
        break;
    case 97:
        Write((SCLevelRanking)value, dest);
        break;
    case 98:
        Write((SCNotification)value, dest);
        break;
    case 99:
        Write((SCOffLineBattleData)value, dest);
        break;
    case 100:
        Write((SCPassStageRanking)value, dest);
        break;
    case 101:
        Write((SCPlayerAchievement)value, dest);
        break;
    case 102:
        Write((SCPlayerAchievementStatus)value, dest);
        break;
    case 103:
        Write((SCPlayerActivityData)value, dest);
        break;
    case 104:
        Write((SCPlayerArenaData)value, dest);
        break;
    case 105:
        Write((SCPlayerArenaNotice)value, dest);
        break;
    case 106:
        Write((SCPlayerAttribute)value, dest);
        break;
    case 107:
        Write((SCPlayerAutoBattle)value, dest);
        break;
    case 108:
        Write((SCPlayerBody)value, dest);
        break;
    case 109:
        Write((SCPlayerCard)value, dest);
        break;
    case 110:
        Write((SCPlayerContainerData)value, dest);
        break;
    case 111:
        Write((SCPlayerContainerSpaceData)value, dest);
        break;
    case 112:
        Write((SCPlayerData)value, dest);
        break;
    case 113:
        Write((SCPlayerDiamond)value, dest);
        break;
    case 114:
        Write((SCPlayerEquip)value, dest);
        break;
    case 115:
        Write((SCPlayerExp)value, dest);
        break;
    case 116:
        Write((SCPlayerGameTime)value, dest);
        break;
    case 117:
        Write((SCPlayerGold)value, dest);
        break;
    case 118:
        Write((SCPlayerGoldExchange)value, dest);
        break;
    case 119:
        Write((SCPlayerGuide)value, dest);
        break;
    case 120:
        Write((SCPlayerInServerData)value, dest);
        break;
    case 121:
        Write((SCPlayerItem)value, dest);
        break;
    case 122:
        Write((SCPlayerItemPosition)value, dest);
        break;
    case 123:
        Write((SCPlayerLegionInvasion)value, dest);
        break;
    case 124:
        Write((SCPlayerMail)value, dest);
        break;
    case 125:
        Write((SCPlayerMailOperate)value, dest);
        break;
    case 126:
        Write((SCPlayerMarket)value, dest);
        break;
    case 127:
        Write((SCPlayerMedal)value, dest);
        break;
    case 128:
        Write((SCPlayerOffLineTime)value, dest);
        break;
    case 129:
        Write((SCPlayerShop)value, dest);
        break;
    case 130:
        Write((SCPlayerSkill)value, dest);
        break;
    case 131:
        Write((SCPlayerSkillPositoin)value, dest);
        break;
    case 132:
        Write((SCPlayerStageData)value, dest);
        break;
    case 133:
        Write((SCPlayerStageResult)value, dest);
        break;
    case 134:
        Write((SCPlayerTask)value, dest);
        break;
    case 135:
        Write((SCPlayerTitan)value, dest);
        break;
    case 136:
        Write((SCPlayerVip)value, dest);
        break;
    case 137:
        Write((SCPowerRanking)value, dest);
        break;
    case 138:
        Write((SCResource)value, dest);
        break;
    case 139:
        Write((SCRoundEndSuccess)value, dest);
        break;
    case 140:
        Write((SCServerList)value, dest);
        break;
    case 141:
        Write((SCServerTime)value, dest);
        break;
    case 142:
        Write((SCShowItem)value, dest);
        break;
    case 143:
        Write((SCSignInData)value, dest);
        break;
    case 144:
        Write((SCVersionData)value, dest);
        break;
    case 145:
        // Keys 145–148 reach the enum writers shown above. Each one emits field 1 with the mapped
        // number, so a boxed `SkillSlots` value takes the same path as a direct call.
        Write((SkillSlots)value, dest);
        break;
    case 146:
        // Example: a boxed `StageType.Titan` with key 146 is written as the field-1 header
        // followed by the varint 3.
        Write((StageType)value, dest);
        break;
    case 147:
        // A boxed `TaskStatus.Unfinished` with key 147 still produces output: the header plus the
        // value 0.
        Write((TaskStatus)value, dest);
        break;
    case 148:
        // Key 148 is the highest handled. A boxed `TitanRewardType.Reward6` here writes the varint
        // 4.
        Write((TitanRewardType)value, dest);
        break;
}
}
}
