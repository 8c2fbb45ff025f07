/*
 * Converts a set of request message types to and from the protobuf wire format with protobuf-net,
 * through one Write and one Read overload per type in a partial TypeModel. Each Write first
 * rejects subclasses. It then emits only fields holding non-default values, each as a field header
 * followed by its value, and ends with any preserved unknown fields. Each Read loops over field
 * headers until the reader reports the end of the message. It creates the target object on the
 * first field and copies known fields into it. Unrecognised fields go into extension data, so they
 * survive a later Write of the same object.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class S1Serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one message into _this, or into a new object when _this is null. The result is never
    /// null, even for an empty payload. Field 1 goes to stargeid, and any other field number is
    /// kept as extension data.
    /// </summary>
    private static S1.CSReceiveLegionInvasion Read(S1.CSReceiveLegionInvasion _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // length-limited sub-item, and that ends the loop; positive values are field numbers in
        // whatever order the sender used.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is only created when a field actually arrives, and NoteObject
                        // registers it with the reader straight away, before any field is set, so
                        // reference tracking sees the same instance the fields are written into.
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveLegionInvasion();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        // A varint-encoded int32; if the same field number appears twice, the
                        // later value overwrites the earlier one.
                        int r = source.ReadInt32();
                        _this.stargeid = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveLegionInvasion();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        // Unknown field numbers are stored on the object instead of being dropped,
                        // so re-serialising it through the matching Write passes them on
                        // unchanged.
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        // Reached when the payload had no fields at all; an empty message still yields a fresh,
        // registered object rather than null.
        if (_this == null)
        {
            _this = new S1.CSReceiveLegionInvasion();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Throws for any subclass instance, because only the fields declared on this exact type are
    /// written and a subclass's extra state would be silently lost.
    /// </summary>
    private static void Write(S1.CSReceiveSevenDaysReward _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSReceiveSevenDaysReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveSevenDaysReward), _this.GetType());
        {
            int val = _this.day;
            // Zero is treated as the default and not sent. For example, day = 7 writes the header
            // byte 0x08 (field 1 shifted left 3, wire type 0) and then 0x07, while day = 0 writes
            // nothing for this field.
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // Preserved unknown fields are appended after all known fields, so the output contains
        // everything the object was read from.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Mirror of the Write above: field 1 fills day. When the field is absent, day keeps the value
    /// it had on entry or on construction, which is how a zero that was never sent comes back.
    /// </summary>
    private static S1.CSReceiveSevenDaysReward Read(S1.CSReceiveSevenDaysReward _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveSevenDaysReward();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.day = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveSevenDaysReward();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSReceiveSevenDaysReward();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Same single-int pattern as the seven-day reward: id is sent as field 1 only when it is
    /// non-zero.
    /// </summary>
    private static void Write(S1.CSReceiveStageRewards _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSReceiveStageRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveStageRewards), _this.GetType());
        {
            // A negative id is still non-zero and goes through WriteInt32, which under the
            // protobuf int32 encoding takes ten bytes on the wire.
            int val = _this.id;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 into id; any other field number is kept as extension data.
    /// </summary>
    private static S1.CSReceiveStageRewards Read(S1.CSReceiveStageRewards _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveStageRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.id = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveStageRewards();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSReceiveStageRewards();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// The enum is sent as its plain numeric value in field 1. Only the four members 1 to 4 can be
    /// written.
    /// </summary>
    private static void Write(S1.CSReceiveTitanReward _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSReceiveTitanReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveTitanReward), _this.GetType());
        {
            S1.TitanRewardType val = _this.type;
            // Member 1 counts as the default here, not 0, so it is never sent. A receiver that
            // gets no field 1 keeps whatever value the object starts with, so both sides must
            // agree that 1 is the default.
            if (val != (S1.TitanRewardType)1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Each known member is mapped to its number explicitly. Any other value, including
                // 0 or a number cast into the enum, goes to ThrowEnumException instead of being
                // written raw.
                switch (val)
                {
                    case (S1.TitanRewardType)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case (S1.TitanRewardType)2: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    case (S1.TitanRewardType)3: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                    case (S1.TitanRewardType)4: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 as an int32 and maps it back to the enum, accepting only the numbers 1 to 4.
    /// </summary>
    private static S1.CSReceiveTitanReward Read(S1.CSReceiveTitanReward _this, global::ProtoBuf.ProtoReader source)
    {
        // val starts at the enum's numeric zero, but it is only stored into the object after a
        // wire value has matched a known member.
        S1.TitanRewardType val = default(S1.TitanRewardType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveTitanReward();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int tmp = source.ReadInt32();
                        // For example, a wire value of 3 becomes member 3 and is stored, while a
                        // wire value of 0 or 9 matches no case and reaches ThrowEnumException.
                        switch (tmp)
                        {
                            case (int)(S1.TitanRewardType)1: val = (S1.TitanRewardType)1; break;
                            case (int)(S1.TitanRewardType)2: val = (S1.TitanRewardType)2; break;
                            case (int)(S1.TitanRewardType)3: val = (S1.TitanRewardType)3; break;
                            case (int)(S1.TitanRewardType)4: val = (S1.TitanRewardType)4; break;
                            default: source.ThrowEnumException(typeof(S1.TitanRewardType), tmp); break;
                        }
                        // Only runs when field 1 was present, so a missing field never overwrites
                        // type with the local default.
                        _this.type = val;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSReceiveTitanReward();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSReceiveTitanReward();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends the non-zero id as varint field 1, followed by any extension data.
    /// </summary>
    private static void Write(S1.CSRecharge _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRecharge)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRecharge), _this.GetType());
        {
            int val = _this.id;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 into id; any other field number is kept as extension data.
    /// </summary>
    private static S1.CSRecharge Read(S1.CSRecharge _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRecharge();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.id = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRecharge();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRecharge();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// The type declares no fields, so after the subtype check the only output is any preserved
    /// extension data; an empty instance encodes as zero bytes.
    /// </summary>
    private static void Write(S1.CSRequestArenaRanking _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRequestArenaRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRequestArenaRanking), _this.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// There is no case for a known field, so every incoming field number falls to the default
    /// branch and is kept as extension data.
    /// </summary>
    private static S1.CSRequestArenaRanking Read(S1.CSRequestArenaRanking _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRequestArenaRanking();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRequestArenaRanking();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Fieldless message: after the subtype check, only extension data is written.
    /// </summary>
    private static void Write(S1.CSRequestLevelRanking _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRequestLevelRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRequestLevelRanking), _this.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Every field is unknown to this type and is kept as extension data; an empty payload still
    /// returns a new object.
    /// </summary>
    private static S1.CSRequestLevelRanking Read(S1.CSRequestLevelRanking _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRequestLevelRanking();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRequestLevelRanking();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Fieldless message: after the subtype check, only extension data is written.
    /// </summary>
    private static void Write(S1.CSRequestPassStageRanking _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRequestPassStageRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRequestPassStageRanking), _this.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Every field goes to extension data, and the object is created on first use or at the end if
    /// none arrived.
    /// </summary>
    private static S1.CSRequestPassStageRanking Read(S1.CSRequestPassStageRanking _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRequestPassStageRanking();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRequestPassStageRanking();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Fieldless message: after the subtype check, only extension data is written.
    /// </summary>
    private static void Write(S1.CSRequestPowerRanking _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRequestPowerRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRequestPowerRanking), _this.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Every field goes to extension data; the result is always a non-null object.
    /// </summary>
    private static S1.CSRequestPowerRanking Read(S1.CSRequestPowerRanking _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRequestPowerRanking();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRequestPowerRanking();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends id as field 1 only when it is non-zero, then any extension data.
    /// </summary>
    private static void Write(S1.CSResetLegionInvasion _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSResetLegionInvasion)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSResetLegionInvasion), _this.GetType());
        {
            int val = _this.id;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 into id and keeps other fields as extension data.
    /// </summary>
    private static S1.CSResetLegionInvasion Read(S1.CSResetLegionInvasion _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSResetLegionInvasion();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.id = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSResetLegionInvasion();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSResetLegionInvasion();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Same enum scheme as the titan reward, with only the members 1 and 2 allowed.
    /// </summary>
    private static void Write(S1.CSResetMarket _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSResetMarket)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSResetMarket), _this.GetType());
        {
            S1.MarketType val = _this.type;
            // Member 1 is the default and is not sent; any value other than 1 or 2 reaches
            // ThrowEnumException.
            if (val != (S1.MarketType)1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case (S1.MarketType)1: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                    case (S1.MarketType)2: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    private static S1.CSResetMarket Read(S1.CSResetMarket _this, global::ProtoBuf.ProtoReader source)
    {
        // Wire value 1 or 2 becomes the matching member, and any other number reaches
        // ThrowEnumException. type is only assigned when field 1 is present.
        S1.MarketType val = default(S1.MarketType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSResetMarket();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int tmp = source.ReadInt32();
                        switch (tmp)
                        {
                            case (int)(S1.MarketType)1: val = (S1.MarketType)1; break;
                            case (int)(S1.MarketType)2: val = (S1.MarketType)2; break;
                            default: source.ThrowEnumException(typeof(S1.MarketType), tmp); break;
                        }
                        _this.type = val;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSResetMarket();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSResetMarket();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Writes four int fields, numbered 1 to 4. Each one has its own block so that the name val can
    /// be reused, and each is skipped when it is zero.
    /// </summary>
    private static void Write(S1.CSRoundEnd _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSRoundEnd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSRoundEnd), _this.GetType());
        {
            int val = _this.id;
            // For example, id = 2, roundId = 0, pauseTime = 5 and killMonsterNumber = 1 give 08
            // 02, then 18 05, then 20 01. Field 2 is missing entirely, and the reader leaves
            // roundId at its starting value.
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = _this.roundId;
            if (val != 0)
            {
                // The header for field 2 with wire type 0 is the single byte 0x10, that is 2
                // shifted left 3.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = _this.pauseTime;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = _this.killMonsterNumber;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Fields are matched by number, not position, so a sender may emit them in any order. Every
    /// case creates and registers the object if it does not exist yet, because any of them may be
    /// the first field.
    /// </summary>
    private static S1.CSRoundEnd Read(S1.CSRoundEnd _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRoundEnd();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.id = r;
                        break;
                    }
                case 2:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRoundEnd();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.roundId = r;
                        break;
                    }
                case 3:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRoundEnd();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.pauseTime = r;
                        break;
                    }
                case 4:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRoundEnd();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.killMonsterNumber = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSRoundEnd();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSRoundEnd();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends the string id as length-delimited field 1, then the int number as field 2, skipping
    /// each when it holds its default.
    /// </summary>
    private static void Write(S1.CSSellItem _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSSellItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSSellItem), _this.GetType());
        {
            string val = _this.id;
            // Null and the empty string are both left out. The receiver therefore cannot tell them
            // apart, and id keeps its starting value in both cases.
            if (val != null && val != "")
            {
                // Wire type 2 (String) means a length prefix followed by the UTF-8 bytes, so for
                // example "ab" is written as 0A 02 61 62.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = _this.number;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    private static S1.CSSellItem Read(S1.CSSellItem _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSellItem();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        // The null check keeps a null from the reader from replacing an existing
                        // id; a present but empty string is still assigned.
                        string tmp = source.ReadString();
                        if (tmp != null)
                        {
                            _this.id = tmp;
                        }
                        break;
                    }
                case 2:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSellItem();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.number = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSellItem();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSSellItem();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends quality as field 1 only when it is non-zero, then any extension data.
    /// </summary>
    private static void Write(S1.CSSellItemByQuality _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSSellItemByQuality)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSSellItemByQuality), _this.GetType());
        {
            int val = _this.quality;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 into quality and keeps other fields as extension data.
    /// </summary>
    private static S1.CSSellItemByQuality Read(S1.CSSellItemByQuality _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSellItemByQuality();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.quality = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSellItemByQuality();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSSellItemByQuality();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Writes the slots list as a repeated field 1 of embedded messages; a null list writes nothing
    /// for it.
    /// </summary>
    private static void Write(S1.CSSetArenaSkills _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSSetArenaSkills)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSSetArenaSkills), _this.GetType());
        {
            List<S1.KIVIStruct> val = _this.slots;
            if (val != null)
            {
                // Each element gets its own header rather than one packed block, so an empty list
                // and a null list produce the same bytes.
                foreach (S1.KIVIStruct subItem in val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem wrap each element in a length prefix, so the
                    // receiver knows where one element ends and the next begins.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    // Dispatches to the KIVIStruct overload of Write, which encodes the element's
                    // own fields inside the length-limited region.
                    Write(subItem,dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads repeated field 1 into a list of KIVIStruct elements, taking one embedded message per
    /// occurrence.
    /// </summary>
    private static S1.CSSetArenaSkills Read(S1.CSSetArenaSkills _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSetArenaSkills();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        List<S1.KIVIStruct> __list_slots = _this.slots;
                        if (__list_slots == null)
                        {
                            __list_slots = new List<S1.KIVIStruct>();
                        }
                        // The current field number is kept so the loop below can check whether the
                        // next header is another entry of the same field.
                        int field = source.FieldNumber;
                        // do-while is used because the header that led into this case already
                        // belongs to the first element; TryReadFieldHeader then only consumes the
                        // next header when it carries the same field number and otherwise leaves
                        // it for the outer loop.
                        do
                        {
                            List<S1.KIVIStruct> __target = __list_slots;
                            // StartSubItem limits the reader to this element's length, so the
                            // nested Read stops at its end. Passing null makes that Read create a
                            // fresh element each time.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::S1.KIVIStruct tmp = Read((global::S1.KIVIStruct)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __target.Add(tmp);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSetArenaSkills();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSSetArenaSkills();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Fieldless message: after the subtype check, only extension data is written.
    /// </summary>
    private static void Write(S1.CSSignIn _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSSignIn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSSignIn), _this.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Every field goes to extension data; an empty payload still returns a new object.
    /// </summary>
    private static S1.CSSignIn Read(S1.CSSignIn _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSSignIn();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSSignIn();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends position as field 1 only when it is non-zero, then any extension data.
    /// </summary>
    private static void Write(S1.CSUnEquip _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSUnEquip)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSUnEquip), _this.GetType());
        {
            int val = _this.position;
            if (val != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
    /// <summary>
    /// Reads field 1 into position and keeps other fields as extension data.
    /// </summary>
    private static S1.CSUnEquip Read(S1.CSUnEquip _this, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSUnEquip();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        int r = source.ReadInt32();
                        _this.position = r;
                        break;
                    }
                default:
                    {
                        if (_this == null)
                        {
                            _this = new S1.CSUnEquip();
                            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
                        }
                        source.AppendExtensionData(_this);
                        break;
                    }
            }
        }
        if (_this == null)
        {
            _this = new S1.CSUnEquip();
            global::ProtoBuf.ProtoReader.NoteObject(_this, source);
        }
        return _this;
    }
    /// <summary>
    /// Sends code as length-delimited field 1 unless it is null or empty, then any extension data.
    /// </summary>
    private static void Write(S1.CSUseGiftCode _this, global::ProtoBuf.ProtoWriter dest)
    {
        if (_this.GetType() != typeof(S1.CSUseGiftCode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSUseGiftCode), _this.GetType());
        {
            string val = _this.code;
            // An empty code and a null code both produce no field, so the message body is just the
            // extension data, or zero bytes if there is none.
            if (val != null && val != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(_this, dest);
    }
}
