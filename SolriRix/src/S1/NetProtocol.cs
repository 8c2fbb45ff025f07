/*
 * Defines protobuf-net message contracts: plain classes whose public properties are mapped, by the
 * numbered ProtoMember attributes, to fields of a protocol buffers wire message. The classes hold
 * no logic beyond getters and setters; the protobuf-net serializer reads the attributes to encode
 * and decode them. Scalar fields are read and written through properties. Repeated fields are
 * exposed as get-only lists that the serializer fills in place, and several messages nest lists of
 * KIVIStruct, KIVBStruct or KIVSStruct entries. Every class also implements IExtensible, so fields
 * it does not declare survive a decode and re-encode.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using ProtoBuf;
using System.Timers;
using System.ComponentModel;

namespace S1
{
    /// <summary>
    /// Ranking row message with five optional fields numbered 1 to 5. The field numbers, not the
    /// property names, identify each value on the wire, so renumbering or reusing a number breaks
    /// compatibility with the peer that encodes or decodes it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCLevelRanking")]
    public class SCLevelRanking : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each initializer matches the DefaultValue on its property. protobuf-net skips writing a
        /// value equal to that default, and a decoded object keeps its initializer for any absent
        /// field, so the two must stay equal for a skipped value to read back unchanged.
        /// </summary>
        private int _order = default(int);
        private string _id = "";
        private string _name = "";
        private int _level = default(int);
        private int _medal = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint. For example, order = 3 encodes as the key byte
        /// 0x08 (field 1 shifted left three bits, wire type 0) followed by 0x03. A negative value
        /// such as -1 is sign-extended to 64 bits and takes ten bytes, while order = 0 equals the
        /// default and is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }
        /// <summary>
        /// Strings use length-delimited encoding. For example, id "ab" is written as key 0x12
        /// (field 2, wire type 2), then length 0x02, then the two UTF-8 bytes. An empty string
        /// equals the DefaultValue and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        /// <summary>
        /// Holds wire fields that this contract does not declare, so they can be written back out
        /// on re-serialization. The object stays null until GetExtensionObject is called with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that hands the backing field by reference to
        /// Extensible.GetExtensionObject. The library creates and stores the extension object there
        /// only when createIfMissing is true, and otherwise returns whatever is already held, which
        /// may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single-field message carrying a NotificationType value in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCNotification")]
    public class SCNotification : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The enum starts at BagFreeSpaceNotEnough, the same member named in DefaultValue. A
        /// message whose type is that member therefore writes no field 1, and the receiver recovers
        /// it from this initializer.
        /// </summary>
        private NotificationType _type = NotificationType.BagFreeSpaceNotEnough;
        /// <summary>
        /// The enum is sent as its underlying integer in a varint. A peer decoding a number that no
        /// NotificationType member declares may fail or keep the raw number, depending on the
        /// serializer's enum handling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(NotificationType.BagFreeSpaceNotEnough)]
        public NotificationType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message grouping counters, level change, equipment lists, stage data and an offline time
    /// into one payload. Fields 5 and 6 are repeated; all others are optional scalars.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCOffLineBattleData")]
    public class SCOffLineBattleData : global::ProtoBuf.IExtensible
    {
        private int _killMonsterNumber = default(int);
        private int _exp = default(int);
        private int _oldLevel = default(int);
        private int _newLevel = default(int);
        /// <summary>
        /// Both equipment lists are readonly and created here, so they are never null. The
        /// properties below have no setter, so protobuf-net adds decoded entries into these same
        /// instances instead of replacing them.
        /// </summary>
        private readonly List<KIVIStruct> _equips = new List<KIVIStruct>();
        private readonly List<KIVIStruct> _sellEquips = new List<KIVIStruct>();
        private int _gemNumber = default(int);
        private int _stageId = default(int);
        private int _times = default(int);
        private int _gold = default(int);
        private long _offLineTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"killMonsterNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int killMonsterNumber
        {
            get { return _killMonsterNumber; }
            set { _killMonsterNumber = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"oldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int oldLevel
        {
            get { return _oldLevel; }
            set { _oldLevel = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int newLevel
        {
            get { return _newLevel; }
            set { _newLevel = value; }
        }
        /// <summary>
        /// Each KIVIStruct in the list is written as its own length-delimited submessage tagged
        /// with field 5, in list order. An empty list writes nothing and decodes back to an empty
        /// list, not null. Decoding into an instance that already holds entries appends after them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> equips
        {
            get { return _equips; }
        }

        /// <summary>
        /// Same repeated layout as equips, under field 6; the two lists are independent and may
        /// hold different counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"sellEquips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> sellEquips
        {
            get { return _sellEquips; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"gemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int gemNumber
        {
            get { return _gemNumber; }
            set { _gemNumber = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        /// <summary>
        /// A long encoded as a varint. Values up to 127 fit in one byte after the key, larger
        /// values grow by one byte per seven bits, and zero is omitted as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"offLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long offLineTime
        {
            get { return _offLineTime; }
            set { _offLineTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ranking row keyed to a stage, with a long time value in field 5 where SCLevelRanking carries
    /// an int level in field 4. Fields 1 to 3 share numbers and names with SCLevelRanking, while
    /// medal sits at 6 here but at 5 there.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPassStageRanking")]
    public class SCPassStageRanking : global::ProtoBuf.IExtensible
    {
        private int _order = default(int);
        private string _id = "";
        private string _name = "";
        private int _stageId = default(int);
        /// <summary>
        /// Kept as long so values beyond the int range survive the varint round trip.
        /// </summary>
        private long _time = default(long);
        private int _medal = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pair of integers, type in field 1 and value in field 2, both defaulting to zero and omitted
    /// when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerAchievement")]
    public class SCPlayerAchievement : global::ProtoBuf.IExtensible
    {
        private int _type = default(int);
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            // Inside this setter the identifier value is the implicit setter parameter, not the
            // property of the same name, so the assignment stores the incoming value and does not
            // recurse.
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an integer id with a finished flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerAchievementStatus")]
    public class SCPlayerAchievementStatus : global::ProtoBuf.IExtensible
    {
        private int _id = default(int);
        private bool _finished = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A bool is written as a varint 0 or 1. Since false is the default, only a true flag adds
        /// bytes (key 0x10 then 0x01), and a missing field reads back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"finished", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool finished
        {
            get { return _finished; }
            set { _finished = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message mixing a string, two long times, two repeated integer lists and a level integer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerActivityData")]
    public class SCPlayerActivityData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carried as a string, unlike the long time fields below, so any parsing of its contents
        /// is up to the receiver.
        /// </summary>
        private string _openServerTime = "";
        private long _receivedFirstRechargeTime = default(long);
        /// <summary>
        /// Readonly integer lists exposed through get-only properties, so the serializer fills them
        /// in place and they are never null.
        /// </summary>
        private readonly List<int> _receviedSevenDaysReward = new List<int>();
        private readonly List<int> _receviedRechargeReward = new List<int>();
        private long _buyGrowthFundTime = default(long);
        private int _receivedGrowthFundLevel = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"openServerTime", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string openServerTime
        {
            get { return _openServerTime; }
            set { _openServerTime = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receivedFirstRechargeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long receivedFirstRechargeTime
        {
            get { return _receivedFirstRechargeTime; }
            set { _receivedFirstRechargeTime = value; }
        }
        /// <summary>
        /// The attribute does not set IsPacked, so each integer is written with its own key. For
        /// example, the list [1, 2] encodes as 0x18 0x01 0x18 0x02 for field 3. Order is preserved
        /// and duplicates are kept as separate entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"receviedSevenDaysReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> receviedSevenDaysReward
        {
            get { return _receviedSevenDaysReward; }
        }

        /// <summary>
        /// Same unpacked repeated layout as field 3, under field 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"receviedRechargeReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> receviedRechargeReward
        {
            get { return _receviedRechargeReward; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"buyGrowthFundTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long buyGrowthFundTime
        {
            get { return _buyGrowthFundTime; }
            set { _buyGrowthFundTime = value; }
        }
        /// <summary>
        /// Zero is the default and is not sent, so a receiver cannot tell an explicit zero from an
        /// absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"receivedGrowthFundLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int receivedGrowthFundLevel
        {
            get { return _receivedGrowthFundLevel; }
            set { _receivedGrowthFundLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Arena state: two long rankings, two integer counters, a long time and a repeated skills
    /// list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerArenaData")]
    public class SCPlayerArenaData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both rankings are long varints. Zero equals the default and is omitted, so a zero
        /// ranking and an absent one decode the same way.
        /// </summary>
        private long _ranking = default(long);
        private long _maxRanking = default(long);
        private int _battleTimes = default(int);
        private int _buyTimes = default(int);
        private long _lastChallengeTime = default(long);
        /// <summary>
        /// Readonly and never null; decoded KIVIStruct entries are added to this instance through
        /// the get-only skills property.
        /// </summary>
        private readonly List<KIVIStruct> _skills = new List<KIVIStruct>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"maxRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long maxRanking
        {
            get { return _maxRanking; }
            set { _maxRanking = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battleTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int battleTimes
        {
            get { return _battleTimes; }
            set { _battleTimes = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"buyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int buyTimes
        {
            get { return _buyTimes; }
            set { _buyTimes = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"lastChallengeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long lastChallengeTime
        {
            get { return _lastChallengeTime; }
            set { _lastChallengeTime = value; }
        }
        /// <summary>
        /// Repeated submessages under field 6, one length-delimited entry per skill, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> skills
        {
            get { return _skills; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Arena notice message with two string identifiers (id in field 1, playerId in field 6), a
    /// name, a long time, an ArenaNoticeType result and a long ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerArenaNotice")]
    public class SCPlayerArenaNotice : global::ProtoBuf.IExtensible
    {
        private string _id = "";
        private string _name = "";
        private long _time = default(long);
        /// <summary>
        /// Starts at ChallengeSuccess, matching the DefaultValue on result, so a ChallengeSuccess
        /// notice omits field 4 and the receiver restores it from this initializer.
        /// </summary>
        private ArenaNoticeType _result = ArenaNoticeType.ChallengeSuccess;
        private long _ranking = default(long);
        private string _playerId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// The enum travels as its underlying integer in a varint, like the other enum field in
        /// this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(ArenaNoticeType.ChallengeSuccess)]
        public ArenaNoticeType result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }
        /// <summary>
        /// Independent of id in field 1. Both are optional strings defaulting to empty, so either
        /// may be absent while the other is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message with two repeated KIVIStruct lists, an integer fighting capacity and a repeated
    /// integer list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerAttribute")]
    public class SCPlayerAttribute : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three lists are readonly and created here; only fightingCapacity has a setter, so
        /// callers and the serializer change the lists by adding to them.
        /// </summary>
        private readonly List<KIVIStruct> _attributes = new List<KIVIStruct>();
        private readonly List<KIVIStruct> _skills = new List<KIVIStruct>();
        private int _fightingCapacity = default(int);
        private readonly List<int> _specialSkill = new List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> attributes
        {
            get { return _attributes; }
        }

        /// <summary>
        /// Field 2 holds a different list from attributes in field 1, even though both carry
        /// KIVIStruct entries; decoding keeps them apart by field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> skills
        {
            get { return _skills; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fightingCapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int fightingCapacity
        {
            get { return _fightingCapacity; }
            set { _fightingCapacity = value; }
        }
        /// <summary>
        /// Unpacked repeated integers: one key plus one varint per element, so a list of n small
        /// values costs about 2n bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"specialSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> specialSkill
        {
            get { return _specialSkill; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message pairing a useSkill flag with a repeated list of KIVBStruct entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerAutoBattle")]
    public class SCPlayerAutoBattle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// False by default and omitted when false, so only a true setting puts field 1 on the
        /// wire.
        /// </summary>
        private bool _useSkill = false;
        private readonly List<KIVBStruct> _sellItems = new List<KIVBStruct>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"useSkill", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool useSkill
        {
            get { return _useSkill; }
            set { _useSkill = value; }
        }
        /// <summary>
        /// Each KIVBStruct is a length-delimited submessage under field 2. An empty list sends
        /// nothing and decodes to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"sellItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVBStruct> sellItems
        {
            get { return _sellItems; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one repeated KIVIStruct list in field 1. With no entries the message body is empty,
    /// yet the decoded object still has a non-null list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerBody")]
    public class SCPlayerBody : global::ProtoBuf.IExtensible
    {
        private readonly List<KIVIStruct> _intensify = new List<KIVIStruct>();
        [global::ProtoBuf.ProtoMember(1, Name = @"intensify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVIStruct> intensify
        {
            get { return _intensify; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message holding two repeated lists of KIVSStruct entries in fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerCard")]
    public class SCPlayerCard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both lists are readonly and never null; decoding appends to them, so reusing an instance
        /// for a second decode leaves the earlier entries in front of the new ones.
        /// </summary>
        private readonly List<KIVSStruct> _cardCutTime = new List<KIVSStruct>();
        private readonly List<KIVSStruct> _receivedTime = new List<KIVSStruct>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cardCutTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVSStruct> cardCutTime
        {
            get { return _cardCutTime; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"receivedTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<KIVSStruct> receivedTime
        {
            get { return _receivedTime; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message pairing an integer type with a repeated list of strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerContainerData")]
    public class SCPlayerContainerData : global::ProtoBuf.IExtensible
    {
        private int _type = default(int);
        /// <summary>
        /// Each string is its own length-delimited entry under field 2, so order and duplicates are
        /// preserved. An empty string element is still written, as key plus a zero length.
        /// </summary>
        private readonly List<string> _items = new List<string>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional integers. Each is omitted when zero, so a zero and an absent field decode
    /// alike.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerContainerSpaceData")]
    public class SCPlayerContainerSpaceData : global::ProtoBuf.IExtensible
    {
        private int _type = default(int);
        private int _space = default(int);
        private int _enlargeTimes = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int space
        {
            get { return _space; }
            set { _space = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enlargeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int enlargeTimes
        {
            get { return _enlargeTimes; }
            set { _enlargeTimes = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Player record message whose only required field is id; the other seven fields are optional
    /// with defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCPlayerData")]
    public class SCPlayerData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so a new instance starts with id null, while name starts as an empty
        /// string.
        /// </summary>
        private string _id;
        private string _name = "";
        private int _career = default(int);
        private long _lastLoginTime = default(long);
        private int _status = default(int);
        private long _delTime = default(long);
        private int _level = default(int);
        private long _registerTime = default(long);
        /// <summary>
        /// IsRequired = true makes protobuf-net always write field 1 when serializing, even when
        /// the value matches a default. A message lacking field 1 does not meet the contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long lastLoginTime
        {
            get { return _lastLoginTime; }
            set { _lastLoginTime = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// A long varint with zero as the omitted default, so a zero value and a missing field
        /// decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"delTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long delTime
        {
            get { return _delTime; }
            set { _delTime = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"registerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long registerTime
        {
            get { return _registerTime; }
            set { _registerTime = value; }
        }

        /// <summary>
        /// Same extension holder as in the other messages: unknown fields from a newer peer are
        /// kept here and written back when this object is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
