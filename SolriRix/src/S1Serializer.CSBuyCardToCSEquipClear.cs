/*
 * Converts a set of client request messages to and from protobuf wire format using static Read and
 * Write methods keyed by message type, inside a partial TypeModel. Each Write rejects derived
 * types, skips fields holding 0, false, null or empty strings, or the enum member the code treats
 * as the default, and ends by appending unknown fields kept from an earlier read. Each Read loops
 * over field headers until the reader reports the end of the message. It creates the target object
 * on the first field and registers it with NoteObject, fills known fields and sends unknown ones
 * to extension storage. Enum fields are mapped between members and fixed wire numbers in both
 * directions, and unmapped values throw.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class S1Serializer : TypeModel {
    private static S1.CSBuyArenaChallengeTimes Read(S1.CSBuyArenaChallengeTimes @this, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop; positive
        // values are field numbers.
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (@this == null) { var nue = new S1.CSBuyArenaChallengeTimes(); ProtoReader.NoteObject(nue, reader); @this = nue; }
            switch (num) {
                default:
                    // Reads the current field's value into the object's extension storage, so the
                    // field is consumed and kept for a later Write.
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        // Only reached with @this still null when the input carried no fields at all; the new
        // object is registered with the reader just like the lazily created ones.
        if (@this == null) { var nue = new S1.CSBuyArenaChallengeTimes(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes cardId as field 1 varint when nonzero, then any extension data. Example: cardId 5
    /// gives 0x08 0x05, where 0x08 is field number 1 shifted left three bits with wire type 0;
    /// cardId 0 writes nothing for the field.
    /// </summary>
    private static void Write(S1.CSBuyCard @this, ProtoWriter writer) {
        // Only the exact type is accepted; a derived instance throws through
        // ThrowUnexpectedSubtype instead of being written with this layout.
        if (@this.GetType() != typeof(S1.CSBuyCard)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyCard), @this.GetType()); }
        int nue = @this.cardId;
        // A zero value is skipped, so 0 and an absent field read back the same way.
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Under standard protobuf int32 encoding, a negative value such as -1 takes ten varint
            // bytes after the tag.
            ProtoWriter.WriteInt32(nue, writer);
        }
        // Unknown fields gathered by an earlier Read are written after the known ones, so they
        // survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    private static S1.CSBuyCard Read(S1.CSBuyCard @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // The instance is created only once a field arrives and is registered via
                    // NoteObject before its members are read.
                    if (@this == null) { var nue = new S1.CSBuyCard(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.cardId = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSBuyCard(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        // A null @this and an empty input still produce a new, registered instance, so callers
        // never get null back.
        if (@this == null) { var nue = new S1.CSBuyCard(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Has no known fields, so the output is only the preserved extension data; a freshly
    /// constructed instance writes zero bytes.
    /// </summary>
    private static void Write(S1.CSBuyGrowthFund @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSBuyGrowthFund)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyGrowthFund), @this.GetType()); }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    private static S1.CSBuyGrowthFund Read(S1.CSBuyGrowthFund @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (@this == null) { var nue = new S1.CSBuyGrowthFund(); ProtoReader.NoteObject(nue, reader); @this = nue; }
            switch (num) {
                default:
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSBuyGrowthFund(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes id as field 1 varint when nonzero; the bytes are laid out like the CSBuyCard writer,
    /// so the caller must know which type to read.
    /// </summary>
    private static void Write(S1.CSBuyItemFromItemShop @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSBuyItemFromItemShop)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyItemFromItemShop), @this.GetType()); }
        int nue = @this.id;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id; any other field number is kept as extension data instead of causing
    /// an error.
    /// </summary>
    private static S1.CSBuyItemFromItemShop Read(S1.CSBuyItemFromItemShop @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSBuyItemFromItemShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSBuyItemFromItemShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSBuyItemFromItemShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes id as field 1 varint when nonzero, followed by extension data; id 0 produces only the
    /// extension bytes.
    /// </summary>
    private static void Write(S1.CSBuyItemFromNormalShop @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSBuyItemFromNormalShop)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyItemFromNormalShop), @this.GetType()); }
        int nue = @this.id;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id with the last occurrence winning, and stores other field numbers as
    /// extension data.
    /// </summary>
    private static S1.CSBuyItemFromNormalShop Read(S1.CSBuyItemFromNormalShop @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSBuyItemFromNormalShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSBuyItemFromNormalShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSBuyItemFromNormalShop(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes type as field 1 and position as field 2, each only when non-default. BlackMarket is
    /// treated as the default and left out, so a reader that sees no field 1 does not set type from
    /// the stream.
    /// </summary>
    private static void Write(S1.CSBuyMarketItem @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSBuyMarketItem)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSBuyMarketItem), @this.GetType()); }
        S1.MarketType nue = @this.type;
        // Example: Shop passes this check and writes 0x08 then 0x02; BlackMarket writes nothing
        // for field 1.
        if (nue != S1.MarketType.BlackMarket) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Members are translated to fixed wire numbers rather than written by their underlying
            // value, so the bytes depend on this mapping and not on the enum's numeric values.
            switch (nue) {
                case S1.MarketType.BlackMarket:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case S1.MarketType.Shop:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    // A value outside the mapped members, such as one cast from an arbitrary int,
                    // throws; the field header has already been written at that point.
                    ProtoWriter.ThrowEnumException(writer, nue);
                    break;
            }
        }
        // Example: position 3 appends 0x10 0x03, the tag for field 2 with wire type 0.
        int nue2 = @this.position;
        if (nue2 != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue2, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 as a wire number and maps it back to MarketType, and reads field 2 into
    /// position; fields may arrive in either order.
    /// </summary>
    private static S1.CSBuyMarketItem Read(S1.CSBuyMarketItem @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSBuyMarketItem(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    S1.MarketType nue3;
                    // Wire numbers 1 and 2 are the only accepted ones; a 0 or a 3 reaches the
                    // default branch and throws.
                    switch (nue2) {
                        case 1: nue3 = S1.MarketType.BlackMarket; break;
                        case 2: nue3 = S1.MarketType.Shop; break;
                        // The assignment after ThrowEnumException only satisfies definite
                        // assignment of nue3, since that call throws.
                        default: reader.ThrowEnumException(typeof(S1.MarketType), nue2); nue3 = default(S1.MarketType); break;
                    }
                    @this.type = nue3;
                    break;
                case 2:
                    if (@this == null) { var nue = new S1.CSBuyMarketItem(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue4 = reader.ReadInt32();
                    @this.position = nue4;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSBuyMarketItem(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSBuyMarketItem(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes clientVersion as field 1 and resourceVersion as field 2, both varints, and channel as
    /// field 3, a length-delimited string, each only when non-default.
    /// </summary>
    private static void Write(S1.CSCheckResource @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSCheckResource)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSCheckResource), @this.GetType()); }
        int nue = @this.clientVersion;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        int nue2 = @this.resourceVersion;
        if (nue2 != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue2, writer);
        }
        string nue3 = @this.channel;
        // Null and empty strings are both skipped, so a reader cannot tell them apart. Example:
        // channel "ab" writes 0x1A, then length 0x02, then its two UTF-8 bytes.
        if (nue3 != default(string) && nue3 != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(nue3, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads the three fields in any order into the matching members and sends other field numbers
    /// to extension data.
    /// </summary>
    private static S1.CSCheckResource Read(S1.CSCheckResource @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSCheckResource(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.clientVersion = nue2;
                    break;
                case 2:
                    if (@this == null) { var nue = new S1.CSCheckResource(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue3 = reader.ReadInt32();
                    @this.resourceVersion = nue3;
                    break;
                case 3:
                    if (@this == null) { var nue = new S1.CSCheckResource(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue4 = reader.ReadString();
                    // A null result leaves the current value of channel in place.
                    if (nue4 != null) @this.channel = nue4;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSCheckResource(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSCheckResource(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Has no known fields, so only extension data is written.
    /// </summary>
    private static void Write(S1.CSCleanArenaChallengeCD @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSCleanArenaChallengeCD)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSCleanArenaChallengeCD), @this.GetType()); }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    private static S1.CSCleanArenaChallengeCD Read(S1.CSCleanArenaChallengeCD @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (@this == null) { var nue = new S1.CSCleanArenaChallengeCD(); ProtoReader.NoteObject(nue, reader); @this = nue; }
            switch (num) {
                default:
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSCleanArenaChallengeCD(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes id as field 1 varint when nonzero, then extension data.
    /// </summary>
    private static void Write(S1.CSCompleteAchievement @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSCompleteAchievement)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSCompleteAchievement), @this.GetType()); }
        int nue = @this.id;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id and keeps other field numbers as extension data.
    /// </summary>
    private static S1.CSCompleteAchievement Read(S1.CSCompleteAchievement @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSCompleteAchievement(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSCompleteAchievement(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSCompleteAchievement(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes id as field 1 varint when nonzero, then extension data; id 7 gives 0x08 0x07.
    /// </summary>
    private static void Write(S1.CSCompleteTask @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSCompleteTask)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSCompleteTask), @this.GetType()); }
        int nue = @this.id;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id, with later duplicates overwriting earlier ones, and keeps other
    /// fields as extension data.
    /// </summary>
    private static S1.CSCompleteTask Read(S1.CSCompleteTask @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSCompleteTask(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSCompleteTask(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSCompleteTask(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes career as field 1 varint and name as field 2 string. Example: career 2 and name "x"
    /// give 0x08 0x02 0x12 0x01 followed by the one byte of "x".
    /// </summary>
    private static void Write(S1.CSCreatePlayer @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSCreatePlayer)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSCreatePlayer), @this.GetType()); }
        int nue = @this.career;
        if (nue != default(int)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue, writer);
        }
        string nue2 = @this.name;
        // An empty or null name writes nothing, so the reader sees no field 2 and leaves name as
        // it was.
        if (nue2 != default(string) && nue2 != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(nue2, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Fields may arrive in any order; each case creates the instance if needed and sets only its
    /// own member.
    /// </summary>
    private static S1.CSCreatePlayer Read(S1.CSCreatePlayer @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSCreatePlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue2 = reader.ReadInt32();
                    @this.career = nue2;
                    break;
                case 2:
                    if (@this == null) { var nue = new S1.CSCreatePlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue3 = reader.ReadString();
                    // A null string from the reader is not assigned, so name keeps its current
                    // value.
                    if (nue3 != null) @this.name = nue3;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSCreatePlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSCreatePlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Has no known fields, so output is only the preserved extension data.
    /// </summary>
    private static void Write(S1.CSDelAllMail @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSDelAllMail)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSDelAllMail), @this.GetType()); }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Every field goes to extension data, and an empty input still returns a new instance.
    /// </summary>
    private static S1.CSDelAllMail Read(S1.CSDelAllMail @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (@this == null) { var nue = new S1.CSDelAllMail(); ProtoReader.NoteObject(nue, reader); @this = nue; }
            switch (num) {
                default:
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSDelAllMail(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// id is a string here, written as field 1 with wire type String (tag 0x0A) and a length
    /// prefix, only when non-empty.
    /// </summary>
    private static void Write(S1.CSDelMail @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSDelMail)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSDelMail), @this.GetType()); }
        string nue = @this.id;
        if (nue != default(string) && nue != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 with ReadString and assigns id only when the result is non-null.
    /// </summary>
    private static S1.CSDelMail Read(S1.CSDelMail @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSDelMail(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue2 = reader.ReadString();
                    if (nue2 != null) @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSDelMail(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSDelMail(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes the string id as field 1 with a length prefix when non-empty, then extension data.
    /// </summary>
    private static void Write(S1.CSDelPlayer @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSDelPlayer)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSDelPlayer), @this.GetType()); }
        string nue = @this.id;
        if (nue != default(string) && nue != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id when non-null and keeps other field numbers as extension data.
    /// </summary>
    private static S1.CSDelPlayer Read(S1.CSDelPlayer @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSDelPlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue2 = reader.ReadString();
                    if (nue2 != null) @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSDelPlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSDelPlayer(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes the string id as field 1 when it is neither null nor empty, then extension data.
    /// </summary>
    private static void Write(S1.CSEquip @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSEquip)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSEquip), @this.GetType()); }
        string nue = @this.id;
        if (nue != default(string) && nue != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nue, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    /// <summary>
    /// Reads field 1 into id when non-null; any other field is stored as extension data.
    /// </summary>
    private static S1.CSEquip Read(S1.CSEquip @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSEquip(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue2 = reader.ReadString();
                    if (nue2 != null) @this.id = nue2;
                    break;
                default:
                    if (@this == null) { var nue = new S1.CSEquip(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        if (@this == null) { var nue = new S1.CSEquip(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
    /// <summary>
    /// Writes five fields in number order: itemInstanceId as string field 1, attributeId as field
    /// 2, isSkill as field 3, type as field 4 through the ContainerType wire mapping, and advanced
    /// as field 5. Each is skipped at its default and followed by extension data.
    /// </summary>
    private static void Write(S1.CSEquipClear @this, ProtoWriter writer) {
        if (@this.GetType() != typeof(S1.CSEquipClear)) { TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSEquipClear), @this.GetType()); }
        string nue = @this.itemInstanceId;
        // Null or empty instance ids are left out entirely rather than written as zero-length
        // strings.
        if (nue != default(string) && nue != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(nue, writer);
        }
        int nue2 = @this.attributeId;
        // Example: attributeId 9 writes 0x10 0x09; 0 writes nothing.
        if (nue2 != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nue2, writer);
        }
        bool nue3 = @this.isSkill;
        // false is skipped; true writes tag 0x18 then 0x01.
        if (nue3 != default(bool)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(nue3, writer);
        }
        S1.ContainerType nue4 = @this.type;
        // Bag is treated as the default and left out; Store and Body write 2 and 3, so Body gives
        // 0x20 0x03.
        if (nue4 != S1.ContainerType.Bag) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (nue4) {
                case S1.ContainerType.Bag:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case S1.ContainerType.Store:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case S1.ContainerType.Body:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // An unmapped ContainerType value throws after the field 4 header has already
                    // gone out.
                    ProtoWriter.ThrowEnumException(writer, nue4);
                    break;
            }
        }
        bool nue5 = @this.advanced;
        // true appends 0x28 0x01, the tag for field 5 with wire type 0; false adds nothing.
        if (nue5 != default(bool)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(nue5, writer);
        }
        ProtoWriter.AppendExtensionData(@this, writer);
    }
    private static S1.CSEquipClear Read(S1.CSEquipClear @this, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    string nue2 = reader.ReadString();
                    // A null string from the reader leaves itemInstanceId unchanged.
                    if (nue2 != null) @this.itemInstanceId = nue2;
                    break;
                case 2:
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue3 = reader.ReadInt32();
                    @this.attributeId = nue3;
                    break;
                case 3:
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    bool nue4 = reader.ReadBoolean();
                    @this.isSkill = nue4;
                    break;
                case 4:
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    int nue5 = reader.ReadInt32();
                    S1.ContainerType nue6;
                    // Wire numbers 1, 2 and 3 map to Bag, Store and Body; anything else throws
                    // through ThrowEnumException, and the default assignment only satisfies
                    // definite assignment.
                    switch (nue5) {
                        case 1: nue6 = S1.ContainerType.Bag; break;
                        case 2: nue6 = S1.ContainerType.Store; break;
                        case 3: nue6 = S1.ContainerType.Body; break;
                        default: reader.ThrowEnumException(typeof(S1.ContainerType), nue5); nue6 = default(S1.ContainerType); break;
                    }
                    @this.type = nue6;
                    break;
                case 5:
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    bool nue7 = reader.ReadBoolean();
                    @this.advanced = nue7;
                    break;
                default:
                    // Field numbers above 5, or any unmapped number, are kept as extension data
                    // and written back by the matching Write.
                    if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
                    reader.AppendExtensionData(@this);
                    break;
            }
        }
        // A null @this with no fields in the input still yields a new, registered instance.
        if (@this == null) { var nue = new S1.CSEquipClear(); ProtoReader.NoteObject(nue, reader); @this = nue; }
        return @this;
    }
}
