using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using S1;

public sealed partial class S1Serializer : TypeModel
{

    /// <summary>
    /// This is filled once by the static constructor and only read afterwards. Each type must
    /// appear once, because Dictionary.Add throws on a duplicate key.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;

    public S1Serializer()
    {
    }

    static S1Serializer()
    {
        // The table maps each serializable type to a fixed key, starting from 0 in alphabetical
        // order of type name. The capacity of 149 matches the 149 entries added below, so no
        // rehashing happens. Adding a type means adding one entry and raising the capacity.
        knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(149);
        knownTypes.Add(typeof(S1.ArenaNoticeType), (int)(0));
        knownTypes.Add(typeof(S1.ContainerType), (int)(1));
        knownTypes.Add(typeof(S1.CSAccountLogin), (int)(2));
        knownTypes.Add(typeof(S1.CSArenaChallenge), (int)(3));
        knownTypes.Add(typeof(S1.CSArenaChallengeResult), (int)(4));
        knownTypes.Add(typeof(S1.CSArenaRandomNewChallenger), (int)(5));
        knownTypes.Add(typeof(S1.CSBagIncrease), (int)(6));
        knownTypes.Add(typeof(S1.CSBattleStart), (int)(7));
        knownTypes.Add(typeof(S1.CSBuyArenaChallengeTimes), (int)(8));
        knownTypes.Add(typeof(S1.CSBuyCard), (int)(9));
        knownTypes.Add(typeof(S1.CSBuyGrowthFund), (int)(10));
        knownTypes.Add(typeof(S1.CSBuyItemFromItemShop), (int)(11));
        knownTypes.Add(typeof(S1.CSBuyItemFromNormalShop), (int)(12));
        knownTypes.Add(typeof(S1.CSBuyMarketItem), (int)(13));
        knownTypes.Add(typeof(S1.CSCheckResource), (int)(14));
        knownTypes.Add(typeof(S1.CSCleanArenaChallengeCD), (int)(15));
        knownTypes.Add(typeof(S1.CSCompleteAchievement), (int)(16));
        knownTypes.Add(typeof(S1.CSCompleteTask), (int)(17));
        knownTypes.Add(typeof(S1.CSCreatePlayer), (int)(18));
        knownTypes.Add(typeof(S1.CSDelAllMail), (int)(19));
        knownTypes.Add(typeof(S1.CSDelMail), (int)(20));
        knownTypes.Add(typeof(S1.CSDelPlayer), (int)(21));
        knownTypes.Add(typeof(S1.CSEquip), (int)(22));
        knownTypes.Add(typeof(S1.CSEquipClear), (int)(23));
        knownTypes.Add(typeof(S1.CSEquipPunch), (int)(24));
        knownTypes.Add(typeof(S1.CSEquipRecast), (int)(25));
        knownTypes.Add(typeof(S1.CSEquipResolve), (int)(26));
        knownTypes.Add(typeof(S1.CSEquipUpGrade), (int)(27));
        knownTypes.Add(typeof(S1.CSGemDemount), (int)(28));
        knownTypes.Add(typeof(S1.CSGemInlayToEquip), (int)(29));
        knownTypes.Add(typeof(S1.CSGemSynthetic), (int)(30));
        knownTypes.Add(typeof(S1.CSGoldExchange), (int)(31));
        knownTypes.Add(typeof(S1.CSGoldExchangeAll), (int)(32));
        knownTypes.Add(typeof(S1.CSHeartbeat), (int)(33));
        knownTypes.Add(typeof(S1.CSIntensify), (int)(34));
        knownTypes.Add(typeof(S1.CSIntensifyAll), (int)(35));
        knownTypes.Add(typeof(S1.CSLearSKill), (int)(36));
        knownTypes.Add(typeof(S1.CSLearSKillUseDiamond), (int)(37));
        knownTypes.Add(typeof(S1.CSMedalUpgrade), (int)(38));
        knownTypes.Add(typeof(S1.CSMoveItem), (int)(39));
        knownTypes.Add(typeof(S1.CSOpenArena), (int)(40));
        knownTypes.Add(typeof(S1.CSPackUp), (int)(41));
        knownTypes.Add(typeof(S1.CSPlayerAutoBattle), (int)(42));
        knownTypes.Add(typeof(S1.CSPlayerGuide), (int)(43));
        knownTypes.Add(typeof(S1.CSPlayerList), (int)(44));
        knownTypes.Add(typeof(S1.CSPlayerLogin), (int)(45));
        knownTypes.Add(typeof(S1.CSPlayerRecover), (int)(46));
        knownTypes.Add(typeof(S1.CSReadMail), (int)(47));
        knownTypes.Add(typeof(S1.CSReceiveAccumulatedRechargeReward), (int)(48));
        knownTypes.Add(typeof(S1.CSReceiveAllAttachments), (int)(49));
        knownTypes.Add(typeof(S1.CSReceiveAttachments), (int)(50));
        knownTypes.Add(typeof(S1.CSReceiveCardRebate), (int)(51));
        knownTypes.Add(typeof(S1.CSReceiveFirstRechargeReward), (int)(52));
        knownTypes.Add(typeof(S1.CSReceiveGrowthFund), (int)(53));
        knownTypes.Add(typeof(S1.CSReceiveLegionInvasion), (int)(54));
        knownTypes.Add(typeof(S1.CSReceiveSevenDaysReward), (int)(55));
        knownTypes.Add(typeof(S1.CSReceiveStageRewards), (int)(56));
        knownTypes.Add(typeof(S1.CSReceiveTitanReward), (int)(57));
        knownTypes.Add(typeof(S1.CSRecharge), (int)(58));
        knownTypes.Add(typeof(S1.CSRequestArenaRanking), (int)(59));
        knownTypes.Add(typeof(S1.CSRequestLevelRanking), (int)(60));
        knownTypes.Add(typeof(S1.CSRequestPassStageRanking), (int)(61));
        knownTypes.Add(typeof(S1.CSRequestPowerRanking), (int)(62));
        knownTypes.Add(typeof(S1.CSResetLegionInvasion), (int)(63));
        knownTypes.Add(typeof(S1.CSResetMarket), (int)(64));
        knownTypes.Add(typeof(S1.CSRoundEnd), (int)(65));
        knownTypes.Add(typeof(S1.CSSellItem), (int)(66));
        knownTypes.Add(typeof(S1.CSSellItemByQuality), (int)(67));
        knownTypes.Add(typeof(S1.CSSetArenaSkills), (int)(68));
        knownTypes.Add(typeof(S1.CSSignIn), (int)(69));
        knownTypes.Add(typeof(S1.CSUnEquip), (int)(70));
        knownTypes.Add(typeof(S1.CSUseGiftCode), (int)(71));
        knownTypes.Add(typeof(S1.CSUseItem), (int)(72));
        knownTypes.Add(typeof(S1.CSUseSkillSet), (int)(73));
        knownTypes.Add(typeof(S1.DownMessage), (int)(74));
        knownTypes.Add(typeof(S1.GameChannel), (int)(75));
        knownTypes.Add(typeof(S1.KIVBStruct), (int)(76));
        knownTypes.Add(typeof(S1.KIVIStruct), (int)(77));
        knownTypes.Add(typeof(S1.KIVSStruct), (int)(78));
        knownTypes.Add(typeof(S1.MailType), (int)(79));
        knownTypes.Add(typeof(S1.MainBody), (int)(80));
        knownTypes.Add(typeof(S1.MarketType), (int)(81));
        knownTypes.Add(typeof(S1.NotificationType), (int)(82));
        knownTypes.Add(typeof(S1.SCAccountData), (int)(83));
        knownTypes.Add(typeof(S1.SCAccountSession), (int)(84));
        knownTypes.Add(typeof(S1.SCAnnouncement), (int)(85));
        knownTypes.Add(typeof(S1.SCArenaBattleData), (int)(86));
        knownTypes.Add(typeof(S1.SCArenaData), (int)(87));
        knownTypes.Add(typeof(S1.SCArenaDataDetail), (int)(88));
        knownTypes.Add(typeof(S1.SCArenaRanking), (int)(89));
        knownTypes.Add(typeof(S1.SCArenaReward), (int)(90));
        knownTypes.Add(typeof(S1.SCBattleStarData), (int)(91));
        knownTypes.Add(typeof(S1.SCBattleStarSuccess), (int)(92));
        knownTypes.Add(typeof(S1.SCErrorMessage), (int)(93));
        knownTypes.Add(typeof(S1.SCGameSession), (int)(94));
        knownTypes.Add(typeof(S1.SCGiftCode), (int)(95));
        knownTypes.Add(typeof(S1.SCLastLoginServer), (int)(96));
        knownTypes.Add(typeof(S1.SCLevelRanking), (int)(97));
        knownTypes.Add(typeof(S1.SCNotification), (int)(98));
        knownTypes.Add(typeof(S1.SCOffLineBattleData), (int)(99));
        knownTypes.Add(typeof(S1.SCPassStageRanking), (int)(100));
        knownTypes.Add(typeof(S1.SCPlayerAchievement), (int)(101));
        knownTypes.Add(typeof(S1.SCPlayerAchievementStatus), (int)(102));
        knownTypes.Add(typeof(S1.SCPlayerActivityData), (int)(103));
        knownTypes.Add(typeof(S1.SCPlayerArenaData), (int)(104));
        knownTypes.Add(typeof(S1.SCPlayerArenaNotice), (int)(105));
        knownTypes.Add(typeof(S1.SCPlayerAttribute), (int)(106));
        knownTypes.Add(typeof(S1.SCPlayerAutoBattle), (int)(107));
        knownTypes.Add(typeof(S1.SCPlayerBody), (int)(108));
        knownTypes.Add(typeof(S1.SCPlayerCard), (int)(109));
        knownTypes.Add(typeof(S1.SCPlayerContainerData), (int)(110));
        knownTypes.Add(typeof(S1.SCPlayerContainerSpaceData), (int)(111));
        knownTypes.Add(typeof(S1.SCPlayerData), (int)(112));
        knownTypes.Add(typeof(S1.SCPlayerDiamond), (int)(113));
        knownTypes.Add(typeof(S1.SCPlayerEquip), (int)(114));
        knownTypes.Add(typeof(S1.SCPlayerExp), (int)(115));
        knownTypes.Add(typeof(S1.SCPlayerGameTime), (int)(116));
        knownTypes.Add(typeof(S1.SCPlayerGold), (int)(117));
        knownTypes.Add(typeof(S1.SCPlayerGoldExchange), (int)(118));
        knownTypes.Add(typeof(S1.SCPlayerGuide), (int)(119));
        knownTypes.Add(typeof(S1.SCPlayerInServerData), (int)(120));
        knownTypes.Add(typeof(S1.SCPlayerItem), (int)(121));
        knownTypes.Add(typeof(S1.SCPlayerItemPosition), (int)(122));
        knownTypes.Add(typeof(S1.SCPlayerLegionInvasion), (int)(123));
        knownTypes.Add(typeof(S1.SCPlayerMail), (int)(124));
        knownTypes.Add(typeof(S1.SCPlayerMailOperate), (int)(125));
        knownTypes.Add(typeof(S1.SCPlayerMarket), (int)(126));
        knownTypes.Add(typeof(S1.SCPlayerMedal), (int)(127));
        knownTypes.Add(typeof(S1.SCPlayerOffLineTime), (int)(128));
        knownTypes.Add(typeof(S1.SCPlayerShop), (int)(129));
        knownTypes.Add(typeof(S1.SCPlayerSkill), (int)(130));
        knownTypes.Add(typeof(S1.SCPlayerSkillPositoin), (int)(131));
        knownTypes.Add(typeof(S1.SCPlayerStageData), (int)(132));
        knownTypes.Add(typeof(S1.SCPlayerStageResult), (int)(133));
        knownTypes.Add(typeof(S1.SCPlayerTask), (int)(134));
        knownTypes.Add(typeof(S1.SCPlayerTitan), (int)(135));
        knownTypes.Add(typeof(S1.SCPlayerVip), (int)(136));
        knownTypes.Add(typeof(S1.SCPowerRanking), (int)(137));
        knownTypes.Add(typeof(S1.SCResource), (int)(138));
        knownTypes.Add(typeof(S1.SCRoundEndSuccess), (int)(139));
        knownTypes.Add(typeof(S1.SCServerList), (int)(140));
        knownTypes.Add(typeof(S1.SCServerTime), (int)(141));
        knownTypes.Add(typeof(S1.SCShowItem), (int)(142));
        knownTypes.Add(typeof(S1.SCSignInData), (int)(143));
        knownTypes.Add(typeof(S1.SCVersionData), (int)(144));
        knownTypes.Add(typeof(S1.SkillSlots), (int)(145));
        knownTypes.Add(typeof(S1.StageType), (int)(146));
        knownTypes.Add(typeof(S1.TaskStatus), (int)(147));
        knownTypes.Add(typeof(S1.TitanRewardType), (int)(148));
    }

    private static void Write(S1.ArenaNoticeType a, ProtoWriter b)
    {
        // The enum is written as field 1 of a small wrapper message. INVITE, INVITED, CHALLENGE
        // and CHALLENGED map to 0 to 3 in that order, and unknown values throw.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if ((S1.ArenaNoticeType.ChallengeSuccess == a))
        {
            ProtoWriter.WriteInt32(((int)(0)), b);
        }
        else
        {
            if ((S1.ArenaNoticeType.ChallengeFailed == a))
            {
                ProtoWriter.WriteInt32(((int)(1)), b);
            }
            else
            {
                if ((S1.ArenaNoticeType.DefensiveSuccess == a))
                {
                    ProtoWriter.WriteInt32(((int)(2)), b);
                }
                else
                {
                    if ((S1.ArenaNoticeType.DefenceFailed == a))
                    {
                        ProtoWriter.WriteInt32(((int)(3)), b);
                    }
                    else
                    {
                        ProtoWriter.ThrowEnumException(b, a);
                    }
                }
            }
        }
    }

    /// <summary>
    /// This is the inverse of the writer above. It reads a single varint and maps 0 to 3 back to
    /// the four members. The parameter a is not consulted, and an unmapped number throws.
    /// </summary>
    private static S1.ArenaNoticeType Read(S1.ArenaNoticeType a, ProtoReader b)
    {
        S1.ArenaNoticeType z = default(S1.ArenaNoticeType);
        int i = b.ReadInt32();
        if (((int)(0) == i))
        {
            z = S1.ArenaNoticeType.ChallengeSuccess;
        }
        else
        {
            if (((int)(1) == i))
            {
                z = S1.ArenaNoticeType.ChallengeFailed;
            }
            else
            {
                if (((int)(2) == i))
                {
                    z = S1.ArenaNoticeType.DefensiveSuccess;
                }
                else
                {
                    if (((int)(3) == i))
                    {
                        z = S1.ArenaNoticeType.DefenceFailed;
                    }
                    else
                    {
                        b.ThrowEnumException(typeof(S1.ArenaNoticeType), i);
                    }
                }
            }
        }
        return z;
    }

    private static void Write(S1.ContainerType a, ProtoWriter b)
    {
        // ContainerType numbering starts at 1: BAG=1, EQUIP_CONTAINER=2, BODY_CONTAINER=3. There
        // is no wire value 0.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if ((S1.ContainerType.Bag == a))
        {
            ProtoWriter.WriteInt32(((int)(1)), b);
        }
        else
        {
            if ((S1.ContainerType.Store == a))
            {
                ProtoWriter.WriteInt32(((int)(2)), b);
            }
            else
            {
                if ((S1.ContainerType.Body == a))
                {
                    ProtoWriter.WriteInt32(((int)(3)), b);
                }
                else
                {
                    ProtoWriter.ThrowEnumException(b, a);
                }
            }
        }
    }

    private static S1.ContainerType Read(S1.ContainerType a, ProtoReader b)
    {
        // If the number is not 1 to 3 the exception is raised. The default assigned here is
        // returned only after a mapped value has replaced it.
        S1.ContainerType z = default(S1.ContainerType);
        int i = b.ReadInt32();
        if (((int)(1) == i))
        {
            z = S1.ContainerType.Bag;
        }
        else
        {
            if (((int)(2) == i))
            {
                z = S1.ContainerType.Store;
            }
            else
            {
                if (((int)(3) == i))
                {
                    z = S1.ContainerType.Body;
                }
                else
                {
                    b.ThrowEnumException(typeof(S1.ContainerType), i);
                }
            }
        }
        return z;
    }
    private static void Write(S1.CSAccountLogin a, ProtoWriter b)
    {
        // Only the exact type is written. A subclass would carry members this field list does not
        // know about, so it is rejected instead of being silently truncated.
        if (((object)(a.GetType()) != (object)(typeof(S1.CSAccountLogin))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSAccountLogin), a.GetType());
        }
        System.String c = a.account;
        if (((null == c)))
        {
        }
        else
        {
            // Null and the empty string are both omitted. A reader that sees no field 2 cannot
            // tell the two apart, so after a round trip the field keeps whatever the new instance
            // starts with.
            if (!(("" == c)))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
        }
        System.String d = a.session;
        if (((null == d)))
        {
        }
        else
        {
            if (!(("" == d)))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(d, b);
            }
        }
        S1.GameChannel e = a.channel;
        // GOOGLE is the omitted default for channel, mirroring StageType. Only APP_STORE, which is
        // written as 2, actually reaches the wire.
        if (((S1.GameChannel.Self != e)))
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            // The wire mapping is GOOGLE=1 and APP_STORE=2. Keep it identical to the mapping in
            // Read, or channels will swap on a round trip.
            if ((S1.GameChannel.Self == e))
            {
                ProtoWriter.WriteInt32(((int)(1)), b);
            }
            else
            {
                if ((S1.GameChannel.XiaoMi == e))
                {
                    ProtoWriter.WriteInt32(((int)(2)), b);
                }
                else
                {
                    ProtoWriter.ThrowEnumException(b, e);
                }
            }
        }
        System.String f = a.imei;
        if (((null == f)))
        {
        }
        else
        {
            if (!(("" == f)))
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(f, b);
            }
        }
        System.String g = a.equModel;
        if (((null == g)))
        {
        }
        else
        {
            if (!(("" == g)))
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(g, b);
            }
        }
        // Fields that were read earlier but are not known here are replayed after the known ones.
        // This lets a message pass through with newer fields preserved.
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static S1.CSAccountLogin Read(S1.CSAccountLogin a, ProtoReader b)
    {
        // The decoded channel is held in a local and then copied to the message. An unknown number
        // throws before the assignment, so the message never holds an unmapped value.
        S1.GameChannel loc_channel = default(S1.GameChannel);
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if (1 == num)
            {
                // The target is created lazily on the first field. A caller may pass an existing
                // instance to merge into, and in that case fields only overwrite what arrives.
                if ((null == a))
                {
                    S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                    // NoteObject registers the new instance with the reader before it is filled.
                    // This keeps the reader's object tracking consistent for nested or referenced
                    // items.
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.String loc_account = b.ReadString();
                // A null result leaves any value already present on a merged instance unchanged.
                if ((null != loc_account))
                {
                    a.account = loc_account;
                }
                continue;
            }
            if (2 == num)
            {
                if ((null == a))
                {
                    S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.String loc_session = b.ReadString();
                if ((null != loc_session))
                {
                    a.session = loc_session;
                }
                continue;
            }
            if (3 == num)
            {
                if ((null == a))
                {
                    S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                // Reading an enum field returns the raw varint. Only 1 and 2 are accepted, and
                // everything else raises an enum exception instead of being stored.
                int loc_value = b.ReadInt32();
                if (((int)(1) == loc_value))
                {
                    loc_channel = S1.GameChannel.Self;
                }
                else
                {
                    if (((int)(2) == loc_value))
                    {
                        loc_channel = S1.GameChannel.XiaoMi;
                    }
                    else
                    {
                        b.ThrowEnumException(typeof(S1.GameChannel), loc_value);
                    }
                }
                a.channel = loc_channel;
                continue;
            }
            if (4 == num)
            {
                if ((null == a))
                {
                    S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.String loc_imei = b.ReadString();
                if ((null != loc_imei))
                {
                    a.imei = loc_imei;
                }
                continue;
            }
            if (5 == num)
            {
                if ((null == a))
                {
                    S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.String loc_equModel = b.ReadString();
                if ((null != loc_equModel))
                {
                    a.equModel = loc_equModel;
                }
                continue;
            }
            // A field number not handled above is kept as extension data on the message, so a
            // later Write can emit it again unchanged.
            if ((null == a))
            {
                S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            // This stores the raw bytes of the unknown field. It needs a non-null message, which
            // is why one is created just before.
            b.AppendExtensionData(a);
        }
        // An empty stream still yields an instance, so callers never receive null. A message with
        // every field at its default therefore decodes to a fresh object.
        if ((null == a))
        {
            S1.CSAccountLogin loc_a = new S1.CSAccountLogin();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSArenaChallenge a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSArenaChallenge))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSArenaChallenge), a.GetType());
        }
        System.Int64 c = a.ranking;
        // Zero is the omitted default. A ranking of 0 is therefore not sent, and it decodes as the
        // field's initial value.
        if (((0 != ((System.Int64)(c)))))
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt64(c, b);
        }
        System.String d = a.id;
        if (((null == d)))
        {
        }
        else
        {
            if (!(("" == d)))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoWriter.WriteString(d, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static S1.CSArenaChallenge Read(S1.CSArenaChallenge a, ProtoReader b)
    {
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if (1 == num)
            {
                if ((null == a))
                {
                    S1.CSArenaChallenge loc_a = new S1.CSArenaChallenge();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.Int64 loc_ranking = b.ReadInt64();
                a.ranking = loc_ranking;
                continue;
            }
            if (2 == num)
            {
                if ((null == a))
                {
                    S1.CSArenaChallenge loc_a = new S1.CSArenaChallenge();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.String loc_id = b.ReadString();
                if ((null != loc_id))
                {
                    a.id = loc_id;
                }
                continue;
            }
            if ((null == a))
            {
                S1.CSArenaChallenge loc_a = new S1.CSArenaChallenge();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            b.AppendExtensionData(a);
        }
        if ((null == a))
        {
            S1.CSArenaChallenge loc_a = new S1.CSArenaChallenge();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSArenaChallengeResult a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSArenaChallengeResult))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSArenaChallengeResult), a.GetType());
        }
        System.Boolean c = a.result;
        // Only true is written. False costs no bytes and is read back as the default.
        if ((false != c))
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteBoolean(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static S1.CSArenaChallengeResult Read(S1.CSArenaChallengeResult a, ProtoReader b)
    {
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if (1 == num)
            {
                if ((null == a))
                {
                    S1.CSArenaChallengeResult loc_a = new S1.CSArenaChallengeResult();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.Boolean loc_result = b.ReadBoolean();
                a.result = loc_result;
                continue;
            }
            if ((null == a))
            {
                S1.CSArenaChallengeResult loc_a = new S1.CSArenaChallengeResult();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            b.AppendExtensionData(a);
        }
        if ((null == a))
        {
            S1.CSArenaChallengeResult loc_a = new S1.CSArenaChallengeResult();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSArenaRandomNewChallenger a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSArenaRandomNewChallenger))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSArenaRandomNewChallenger), a.GetType());
        }
        // With no known fields, the only output is any extension data captured when the message
        // was read. A freshly built instance writes zero bytes.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// The message has no known fields. Every field that arrives is kept as extension data so it
    /// can be written back out.
    /// </summary>
    private static S1.CSArenaRandomNewChallenger Read(S1.CSArenaRandomNewChallenger a, ProtoReader b)
    {
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if ((null == a))
            {
                S1.CSArenaRandomNewChallenger loc_a = new S1.CSArenaRandomNewChallenger();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            b.AppendExtensionData(a);
        }
        if ((null == a))
        {
            S1.CSArenaRandomNewChallenger loc_a = new S1.CSArenaRandomNewChallenger();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSBagIncrease a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSBagIncrease))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBagIncrease), a.GetType());
        }
        System.Int32 c = a.type;
        // Zero is not sent. A type of 0 round-trips only if the new instance also starts at 0.
        if (((0 != c)))
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    private static S1.CSBagIncrease Read(S1.CSBagIncrease a, ProtoReader b)
    {
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if (1 == num)
            {
                if ((null == a))
                {
                    S1.CSBagIncrease loc_a = new S1.CSBagIncrease();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.Int32 loc_type = b.ReadInt32();
                a.type = loc_type;
                continue;
            }
            if ((null == a))
            {
                S1.CSBagIncrease loc_a = new S1.CSBagIncrease();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            b.AppendExtensionData(a);
        }
        if ((null == a))
        {
            S1.CSBagIncrease loc_a = new S1.CSBagIncrease();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSBattleStart a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSBattleStart))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBattleStart), a.GetType());
        }
        System.Int32 c = a.id;
        if (((0 != c)))
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
        }
        S1.StageType d = a.type;
        // TOWER is treated as the default and is left off the wire. A reader that finds no field 2
        // keeps the enum's default value instead. Both sides rely on that default meaning TOWER,
        // so changing which value is omitted changes how old messages decode.
        if (((S1.StageType.Normal != d)))
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            // Wire numbers start at 1 (TOWER=1, RAID=2, TITAN=3) and are independent of the enum's
            // own numeric values. Any value not listed throws rather than writing an unknown
            // number.
            if ((S1.StageType.Normal == d))
            {
                ProtoWriter.WriteInt32(((int)(1)), b);
            }
            else
            {
                if ((S1.StageType.LegionInvasion == d))
                {
                    ProtoWriter.WriteInt32(((int)(2)), b);
                }
                else
                {
                    if ((S1.StageType.Titan == d))
                    {
                        ProtoWriter.WriteInt32(((int)(3)), b);
                    }
                    else
                    {
                        ProtoWriter.ThrowEnumException(b, d);
                    }
                }
            }
        }
        // A null list writes nothing, and so does an empty list. A reader cannot distinguish the
        // two.
        System.Collections.Generic.List<S1.KIVIStruct> e = a.skills;
        if (((null == e)))
        {
        }
        else
        {
            System.Collections.Generic.List<S1.KIVIStruct>.Enumerator enumerator0 = e.GetEnumerator();
            while (enumerator0.MoveNext())
            {
                S1.KIVIStruct val = enumerator0.Current;
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                // Field 3 is repeated as separate length-delimited entries, one per skill.
                // StartSubItem and EndSubItem reserve the length prefix and fill it in once the
                // nested body has been written.
                SubItemToken loc_token = ProtoWriter.StartSubItem(val, b);
                Write(val, b);
                ProtoWriter.EndSubItem(loc_token, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// The fields can arrive in any order, and a field that repeats is applied again. For scalars
    /// the last occurrence wins.
    /// </summary>
    private static S1.CSBattleStart Read(S1.CSBattleStart a, ProtoReader b)
    {
        S1.StageType loc_type = default(S1.StageType);
        int num;
        while (0 < (num = b.ReadFieldHeader()))
        {
            if (1 == num)
            {
                if ((null == a))
                {
                    S1.CSBattleStart loc_a = new S1.CSBattleStart();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                System.Int32 loc_id = b.ReadInt32();
                a.id = loc_id;
                continue;
            }
            if (2 == num)
            {
                if ((null == a))
                {
                    S1.CSBattleStart loc_a = new S1.CSBattleStart();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                int loc_value = b.ReadInt32();
                if (((int)(1) == loc_value))
                {
                    loc_type = S1.StageType.Normal;
                }
                else
                {
                    if (((int)(2) == loc_value))
                    {
                        loc_type = S1.StageType.LegionInvasion;
                    }
                    else
                    {
                        if (((int)(3) == loc_value))
                        {
                            loc_type = S1.StageType.Titan;
                        }
                        else
                        {
                            b.ThrowEnumException(typeof(S1.StageType), loc_value);
                        }
                    }
                }
                a.type = loc_type;
                continue;
            }
            if (3 == num)
            {
                if ((null == a))
                {
                    S1.CSBattleStart loc_a = new S1.CSBattleStart();
                    ProtoReader.NoteObject(loc_a, b);
                    a = loc_a;
                }
                // Entries are appended to any list already present on a merged instance rather
                // than replacing it.
                System.Collections.Generic.List<S1.KIVIStruct> newListVal = a.skills;
                if ((null == newListVal))
                {
                    newListVal = new System.Collections.Generic.List<S1.KIVIStruct>();
                }
                // Repeated entries of field 3 usually sit next to each other on the wire.
                // TryReadFieldHeader consumes the next header only if it carries the same field
                // number, so a run of skills is read in one pass. Any other header is left for the
                // outer loop.
                int diffField = b.FieldNumber;
                do
                {
                    System.Collections.Generic.List<S1.KIVIStruct> list = newListVal;
                    // Each skill is a length-prefixed sub-message. StartSubItem limits reading to
                    // that length, and EndSubItem checks that the whole length was consumed before
                    // the next header is read.
                    SubItemToken loc_sub = ProtoReader.StartSubItem(b);
                    // Passing null makes the nested reader create a fresh KIVIStruct for every
                    // entry, so items never merge into one another.
                    S1.KIVIStruct loc_val = Read((S1.KIVIStruct)null, b);
                    ProtoReader.EndSubItem(loc_sub, b);
                    list.Add(loc_val);
                }
                while (b.TryReadFieldHeader(diffField));
                continue;
            }
            if ((null == a))
            {
                S1.CSBattleStart loc_a = new S1.CSBattleStart();
                ProtoReader.NoteObject(loc_a, b);
                a = loc_a;
            }
            b.AppendExtensionData(a);
        }
        if ((null == a))
        {
            S1.CSBattleStart loc_a = new S1.CSBattleStart();
            ProtoReader.NoteObject(loc_a, b);
            a = loc_a;
        }
        return a;
    }
    private static void Write(S1.CSBuyArenaChallengeTimes a, ProtoWriter b)
    {
        if (((object)(a.GetType()) != (object)(typeof(S1.CSBuyArenaChallengeTimes))))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyArenaChallengeTimes), a.GetType());
        }
        // Like CSArenaRandomNewChallenger, this message has no known fields and writes only
        // preserved extension data.
        ProtoWriter.AppendExtensionData(a, b);
    }
}
