/*
 * Declares integer ids for CS and SC message kinds and decodes a wrapped DownMessage into typed S1
 * objects grouped by payload id. GetInstance reads the wrapper from the stream and copies its id
 * and order. It then walks the parallel dataId and data lists, decoding each byte array into the
 * S1 class matched by its id and filing the result in a per-instance dictionary of id to list.
 * Callers pull typed lists back with Get<T>, or take the raw dictionary from getDic. All decoding
 * and encoding goes through one static serializer shared by every instance.
 */
using ProtoBuf;
using S1;
using System.Collections.Generic;
using System.IO;
public sealed class Opcode
{
    /// <summary>
    /// Maps a payload id to every object decoded for it, in the order the ids appear in the
    /// DownMessage. Only GetInstance fills it, and an id holds several entries when it repeats.
    /// </summary>
    private Dictionary<int, List<object>> dic = new Dictionary<int, List<object>>();
    /// <summary>
    /// CS ids run consecutively from 10000 to 10071. None of them has a case in GetInstance's
    /// switch, so a payload tagged with one would be stored there as null.
    /// </summary>
    public const int CSAccountLogin = 10000;
    public const int CSCreatePlayer = 10001;
    public const int CSPlayerLogin = 10002;
    public const int CSBattleStart = 10003;
    public const int CSRoundEnd = 10004;
    public const int CSBagIncrease = 10005;
    public const int CSIntensifyAll = 10006;
    public const int CSIntensify = 10007;
    public const int CSEquip = 10008;
    public const int CSUnEquip = 10009;
    public const int CSPlayerList = 10010;
    public const int CSLearSKill = 10011;
    public const int CSUseSkillSet = 10012;
    public const int CSSellItem = 10013;
    public const int CSSellItemByQuality = 10014;
    public const int CSReceiveStageRewards = 10015;
    public const int CSDelPlayer = 10016;
    public const int CSPlayerAutoBattle = 10017;
    public const int CSEquipRecast = 10018;
    public const int CSEquipClear = 10019;
    public const int CSEquipUpGrade = 10020;
    public const int CSGemSynthetic = 10021;
    public const int CSGemInlayToEquip = 10022;
    public const int CSGemDemount = 10023;
    public const int CSEquipPunch = 10024;
    public const int CSEquipResolve = 10025;
    public const int CSResetLegionInvasion = 10026;
    public const int CSReceiveLegionInvasion = 10027;
    public const int CSReceiveTitanReward = 10028;
    public const int CSBuyMarketItem = 10029;
    public const int CSResetMarket = 10030;
    public const int CSUseItem = 10031;
    public const int CSHeartbeat = 10032;
    public const int CSReadMail = 10033;
    public const int CSReceiveAttachments = 10034;
    public const int CSReceiveAllAttachments = 10035;
    public const int CSDelAllMail = 10036;
    public const int CSDelMail = 10037;
    public const int CSMoveItem = 10038;
    public const int CSCompleteTask = 10039;
    public const int CSCompleteAchievement = 10040;
    public const int CSBuyItemFromItemShop = 10041;
    public const int CSBuyItemFromNormalShop = 10042;
    public const int CSLearSKillUseDiamond = 10043;
    public const int CSRequestLevelRanking = 10044;
    public const int CSRequestPowerRanking = 10045;
    public const int CSRequestPassStageRanking = 10046;
    public const int CSPlayerGuide = 10047;
    public const int CSGoldExchange = 10048;
    public const int CSGoldExchangeAll = 10049;
    public const int CSOpenArena = 10050;
    public const int CSArenaChallenge = 10051;
    public const int CSBuyArenaChallengeTimes = 10052;
    public const int CSArenaRandomNewChallenger = 10053;
    public const int CSCleanArenaChallengeCD = 10054;
    public const int CSArenaChallengeResult = 10055;
    public const int CSRequestArenaRanking = 10056;
    public const int CSSignIn = 10057;
    public const int CSSetArenaSkills = 10058;
    public const int CSMedalUpgrade = 10059;
    public const int CSRecharge = 10060;
    public const int CSReceiveFirstRechargeReward = 10061;
    public const int CSReceiveSevenDaysReward = 10062;
    public const int CSPlayerRecover = 10063;
    public const int CSPackUp = 10064;
    public const int CSReceiveAccumulatedRechargeReward = 10065;
    public const int CSBuyGrowthFund = 10066;
    public const int CSReceiveGrowthFund = 10067;
    public const int CSBuyCard = 10068;
    public const int CSReceiveCardRebate = 10069;
    public const int CSCheckResource = 10070;
    public const int CSUseGiftCode = 10071;
    /// <summary>
    /// SC ids run consecutively from 20000 to 20061. A payload is decoded only if its id has a
    /// matching case in GetInstance; adding an id here without a case leaves its entries null.
    /// </summary>
    public const int SCErrorMessage = 20000;
    public const int SCGameSession = 20001;
    public const int SCAccountData = 20002;
    public const int SCPlayerData = 20003;
    public const int SCServerList = 20004;
    public const int SCLastLoginServer = 20005;
    public const int SCPlayerAutoBattle = 20006;
    public const int SCPlayerGold = 20007;
    public const int SCPlayerDiamond = 20008;
    public const int SCPlayerSkill = 20009;
    public const int SCPlayerSkillPositoin = 20010;
    public const int SCPlayerStageData = 20011;
    public const int SCOffLineBattleData = 20012;
    public const int SCPlayerEquip = 20013;
    public const int SCPlayerItem = 20014;
    public const int SCPlayerContainerData = 20015;
    public const int SCPlayerContainerSpaceData = 20016;
    public const int SCBattleStarData = 20017;
    public const int SCPlayerBody = 20018;
    public const int SCPlayerInServerData = 20019;
    public const int SCPlayerItemPosition = 20020;
    public const int SCPlayerAttribute = 20021;
    public const int SCPlayerExp = 20022;
    public const int SCPlayerLegionInvasion = 20023;
    public const int SCPlayerTitan = 20024;
    public const int SCPlayerMarket = 20025;
    public const int SCBattleStarSuccess = 20026;
    public const int SCRoundEndSuccess = 20027;
    public const int SCServerTime = 20028;
    public const int SCAccountSession = 20029;
    public const int SCShowItem = 20030;
    public const int SCPlayerGameTime = 20031;
    public const int SCPlayerMail = 20032;
    public const int SCPlayerMailOperate = 20033;
    public const int SCNotification = 20034;
    public const int SCPlayerTask = 20035;
    public const int SCPlayerAchievement = 20036;
    public const int SCPlayerAchievementStatus = 20037;
    public const int SCPlayerShop = 20038;
    public const int SCPlayerOffLineTime = 20039;
    public const int SCLevelRanking = 20040;
    public const int SCPowerRanking = 20041;
    public const int SCPassStageRanking = 20042;
    public const int SCPlayerGuide = 20043;
    public const int SCPlayerGoldExchange = 20044;
    public const int SCPlayerArenaData = 20045;
    public const int SCArenaDataDetail = 20046;
    public const int SCArenaData = 20047;
    public const int SCArenaBattleData = 20048;
    public const int SCArenaRanking = 20049;
    public const int SCPlayerArenaNotice = 20050;
    public const int SCArenaReward = 20051;
    public const int SCSignInData = 20052;
    public const int SCPlayerMedal = 20053;
    public const int SCPlayerVip = 20054;
    public const int SCAnnouncement = 20055;
    public const int SCPlayerActivityData = 20056;
    public const int SCPlayerCard = 20057;
    public const int SCPlayerStageResult = 20058;
    public const int SCResource = 20059;
    public const int SCVersionData = 20060;
    public const int SCGiftCode = 20061;
    /// <summary>
    /// The constructor is private and only GetInstance calls it, so every instance's dic is filled
    /// from a decoded DownMessage.
    /// </summary>
    private Opcode()
    {
    }
    /// <summary>
    /// Static, so one serializer object is shared by all instances and by both Deserialize and
    /// Serialize.
    /// </summary>
    private static S1Serializer opcodeSerializer = new S1Serializer();
    /// <summary>
    /// Set from DownMessage.id, the wrapper's own id, which is distinct from the per-payload ids
    /// used as keys in dic.
    /// </summary>
    public int MessageId { get; private set; }
    /// <summary>
    /// Copied unchanged from DownMessage.order; nothing in this class sorts or compares by it.
    /// </summary>
    public long Order { get; private set; }
    /// <summary>
    /// Builds a fresh list on each call, so callers may change it without touching dic, and an
    /// absent id gives an empty list, never null. Each stored object is cast with as, so an entry
    /// of another type, or a null stored for an undecoded id, appears as a null element; the count
    /// always matches the stored count. Example: after ids 20007, 20014, 20007,
    /// Get&lt;S1.SCPlayerGold&gt;(20007) returns two objects and Get&lt;S1.SCPlayerItem&gt;(20007)
    /// returns two nulls.
    /// </summary>
    public List<T> Get<T>(int id) where T : class
    {
        List<T> list = new List<T>();
        if (dic.ContainsKey(id))
        {
            foreach (var item in dic[id])
            {
                list.Add(item as T);
            }
        }
        return list;
    }
    public static Opcode GetInstance(MemoryStream memoryStream)
    {
        // Each call starts a new instance with an empty dic, so payloads from separate messages
        // never mix.
        Opcode o = new Opcode();
        // The outer stream holds the DownMessage wrapper; its data entries are themselves
        // serialized payloads, decoded one by one below.
        DownMessage m = Deserialize<DownMessage>(memoryStream);
        o.MessageId = m.id;
        o.Order = m.order;
        // dataId and data are parallel lists: the id at index i describes the bytes at index i.
        // The loop is bounded by dataId.Count, so data needs at least as many entries or indexing
        // it fails.
        for (int i = 0; i < m.dataId.Count; i++)
        {
            int key = m.dataId[i];
            byte[] protoBytes = m.data[i];
            object message = null;
            // Each payload gets its own stream over its byte array, disposed once that payload is
            // decoded and before the next is read.
            using (MemoryStream stream = new MemoryStream(protoBytes))
            {
                // Selects the S1 class by payload id; case order has no effect. An id with no case
                // falls through with message still null.
                switch (key)
                {
                    case SCPlayerContainerSpaceData:
                        message = Deserialize<S1.SCPlayerContainerSpaceData>(stream);
                        break;
                    case SCPlayerContainerData:
                        message = Deserialize<S1.SCPlayerContainerData>(stream);
                        break;
                    case SCResource:
                        message = Deserialize<S1.SCResource>(stream);
                        break;
                    case SCPlayerItem:
                        message = Deserialize<S1.SCPlayerItem>(stream);
                        break;
                    case SCPlayerStageResult:
                        message = Deserialize<S1.SCPlayerStageResult>(stream);
                        break;
                    case SCPlayerEquip:
                        message = Deserialize<S1.SCPlayerEquip>(stream);
                        break;
                    case SCPlayerCard:
                        message = Deserialize<S1.SCPlayerCard>(stream);
                        break;
                    case SCOffLineBattleData:
                        message = Deserialize<S1.SCOffLineBattleData>(stream);
                        break;
                    case SCPlayerActivityData:
                        message = Deserialize<S1.SCPlayerActivityData>(stream);
                        break;
                    case SCPlayerStageData:
                        message = Deserialize<S1.SCPlayerStageData>(stream);
                        break;
                    case SCAnnouncement:
                        message = Deserialize<S1.SCAnnouncement>(stream);
                        break;
                    case SCPlayerSkillPositoin:
                        message = Deserialize<S1.SCPlayerSkillPositoin>(stream);
                        break;
                    case SCPlayerVip:
                        message = Deserialize<S1.SCPlayerVip>(stream);
                        break;
                    case SCPlayerMedal:
                        message = Deserialize<S1.SCPlayerMedal>(stream);
                        break;
                    case SCPlayerInServerData:
                        message = Deserialize<S1.SCPlayerInServerData>(stream);
                        break;
                    case SCPlayerBody:
                        message = Deserialize<S1.SCPlayerBody>(stream);
                        break;
                    case SCBattleStarData:
                        message = Deserialize<S1.SCBattleStarData>(stream);
                        break;
                    case SCSignInData:
                        message = Deserialize<S1.SCSignInData>(stream);
                        break;
                    case SCArenaReward:
                        message = Deserialize<S1.SCArenaReward>(stream);
                        break;
                    case SCPlayerArenaNotice:
                        message = Deserialize<S1.SCPlayerArenaNotice>(stream);
                        break;
                    case SCRoundEndSuccess:
                        message = Deserialize<S1.SCRoundEndSuccess>(stream);
                        break;
                    case SCBattleStarSuccess:
                        message = Deserialize<S1.SCBattleStarSuccess>(stream);
                        break;
                    case SCPlayerMarket:
                        message = Deserialize<S1.SCPlayerMarket>(stream);
                        break;
                    case SCPlayerTitan:
                        message = Deserialize<S1.SCPlayerTitan>(stream);
                        break;
                    case SCPlayerLegionInvasion:
                        message = Deserialize<S1.SCPlayerLegionInvasion>(stream);
                        break;
                    case SCPlayerExp:
                        message = Deserialize<S1.SCPlayerExp>(stream);
                        break;
                    case SCPlayerAttribute:
                        message = Deserialize<S1.SCPlayerAttribute>(stream);
                        break;
                    case SCPlayerItemPosition:
                        message = Deserialize<S1.SCPlayerItemPosition>(stream);
                        break;
                    case SCAccountSession:
                        message = Deserialize<S1.SCAccountSession>(stream);
                        break;
                    case SCServerTime:
                        message = Deserialize<S1.SCServerTime>(stream);
                        break;
                    case SCGiftCode:
                        message = Deserialize<S1.SCGiftCode>(stream);
                        break;
                    case SCVersionData:
                        message = Deserialize<S1.SCVersionData>(stream);
                        break;
                    case SCPlayerShop:
                        message = Deserialize<S1.SCPlayerShop>(stream);
                        break;
                    case SCPlayerAchievementStatus:
                        message = Deserialize<S1.SCPlayerAchievementStatus>(stream);
                        break;
                    case SCPlayerAchievement:
                        message = Deserialize<S1.SCPlayerAchievement>(stream);
                        break;
                    case SCPlayerTask:
                        message = Deserialize<S1.SCPlayerTask>(stream);
                        break;
                    case SCNotification:
                        message = Deserialize<S1.SCNotification>(stream);
                        break;
                    case SCPlayerMailOperate:
                        message = Deserialize<S1.SCPlayerMailOperate>(stream);
                        break;
                    case SCPlayerMail:
                        message = Deserialize<S1.SCPlayerMail>(stream);
                        break;
                    case SCPlayerGameTime:
                        message = Deserialize<S1.SCPlayerGameTime>(stream);
                        break;
                    case SCPlayerOffLineTime:
                        message = Deserialize<S1.SCPlayerOffLineTime>(stream);
                        break;
                    case SCShowItem:
                        message = Deserialize<S1.SCShowItem>(stream);
                        break;
                    case SCLastLoginServer:
                        message = Deserialize<S1.SCLastLoginServer>(stream);
                        break;
                    case SCArenaRanking:
                        message = Deserialize<S1.SCArenaRanking>(stream);
                        break;
                    case SCServerList:
                        message = Deserialize<S1.SCServerList>(stream);
                        break;
                    case SCArenaBattleData:
                        message = Deserialize<S1.SCArenaBattleData>(stream);
                        break;
                    case SCPlayerData:
                        message = Deserialize<S1.SCPlayerData>(stream);
                        break;
                    case SCArenaData:
                        message = Deserialize<S1.SCArenaData>(stream);
                        break;
                    case SCAccountData:
                        message = Deserialize<S1.SCAccountData>(stream);
                        break;
                    case SCArenaDataDetail:
                        message = Deserialize<S1.SCArenaDataDetail>(stream);
                        break;
                    case SCGameSession:
                        message = Deserialize<S1.SCGameSession>(stream);
                        break;
                    case SCPlayerArenaData:
                        message = Deserialize<S1.SCPlayerArenaData>(stream);
                        break;
                    // An error payload is decoded and stored like any other entry. Nothing here
                    // inspects it or stops the loop, so callers must look for it with Get.
                    case SCErrorMessage:
                        message = Deserialize<S1.SCErrorMessage>(stream);
                        break;
                    case SCPlayerGoldExchange:
                        message = Deserialize<S1.SCPlayerGoldExchange>(stream);
                        break;
                    case SCPlayerGuide:
                        message = Deserialize<S1.SCPlayerGuide>(stream);
                        break;
                    case SCPassStageRanking:
                        message = Deserialize<S1.SCPassStageRanking>(stream);
                        break;
                    case SCPlayerSkill:
                        message = Deserialize<S1.SCPlayerSkill>(stream);
                        break;
                    case SCPlayerDiamond:
                        message = Deserialize<S1.SCPlayerDiamond>(stream);
                        break;
                    case SCPlayerGold:
                        message = Deserialize<S1.SCPlayerGold>(stream);
                        break;
                    case SCPlayerAutoBattle:
                        message = Deserialize<S1.SCPlayerAutoBattle>(stream);
                        break;
                    case SCPowerRanking:
                        message = Deserialize<S1.SCPowerRanking>(stream);
                        break;
                    case SCLevelRanking:
                        message = Deserialize<S1.SCLevelRanking>(stream);
                        break;
                }
            }
            // The list for an id is created the first time that id is seen. Later payloads with
            // the same id are appended in arrival order, so duplicates are kept rather than
            // replaced.
            if (!o.dic.ContainsKey(key))
            {
                o.dic.Add(key, new List<object>());
            }
            // The entry is added even when message is null, so each dataId entry yields exactly
            // one stored item. Example: dataId 20007, 20014, 20007 gives dic {20007: [gold, gold],
            // 20014: [item]}.
            o.dic[key].Add(message);
        }
        return o;
    }
    /// <summary>
    /// Casts with as, so if the serializer yields an object of another type the result is null
    /// rather than an exception. The class constraint on T is what permits the as cast.
    /// </summary>
    public static T Deserialize<T>(MemoryStream stream) where T : class
    {
        return opcodeSerializer.Deserialize(stream, null, typeof(T)) as T;
    }
    /// <summary>
    /// Writes o into m through the shared serializer; no message id or wrapper is added here, and
    /// nothing in Opcode calls this.
    /// </summary>
    public static void Serialize(MemoryStream m, object o)
    {
        opcodeSerializer.Serialize(m, o);
    }
    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made by the caller show up in later Get
    /// calls on this instance. Its entries are untyped objects and may be null.
    /// </summary>
    public Dictionary<int, List<object>> getDic()
    {
        return dic;
    }
}
