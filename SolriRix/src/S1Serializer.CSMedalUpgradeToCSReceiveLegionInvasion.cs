/*
 * Serializes a set of S1 request messages to and from the protobuf wire format with protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each message type has a Write that emits only non-default
 * fields under fixed field numbers, and a Read that loops over field headers and fills a message,
 * creating one if none was passed in. Any field number a Read does not recognise is stored as
 * extension data on the message, and every Write appends that data back. This lets unknown fields
 * survive a read-then-write cycle. Enum fields map ContainerType members to the wire values 1 to 3
 * explicitly. The repeated sellItems list is handed element by element to the KIVBStruct overloads
 * inside sub-item brackets.
 */
using ProtoBuf.Meta;
public sealed partial class S1Serializer : TypeModel
{
    /// <summary>
    /// Decodes a CSLearSKillUseDiamond whose only known field is 1, a varint stored in id. A
    /// non-null message argument is filled in place, so fields merge into an existing instance. A
    /// null argument makes a new one. Example: the bytes 08 07 are header 0x08 (field 1, varint)
    /// and value 7, so id becomes 7.
    /// </summary>
    private static S1.CSLearSKillUseDiamond Read(S1.CSLearSKillUseDiamond message, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends the
        // loop. Otherwise it returns the next field number in stream order, so a field sent twice
        // is seen twice and the later value wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        // The instance is built lazily on the first field. NoteObject registers it
                        // with the reader straight away, before any of its contents are read.
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSLearSKillUseDiamond(), reader);
                        }
                        int value = reader.ReadInt32();
                        message.id = value;
                        // continue skips the extension-data step after the switch. That step is
                        // reached only for field numbers the switch does not handle.
                        continue;
                    }
            }
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSLearSKillUseDiamond(), reader);
            }
            // The unrecognised field is kept on the message instead of being dropped, so a later
            // Write of the same object re-emits it.
            reader.AppendExtensionData(message);
        }
        // An empty payload with no fields still produces a fresh registered instance, so callers
        // never get null back from this method.
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSLearSKillUseDiamond(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSMedalUpgrade has no known fields, so writing it means the type check plus re-emitting any
    /// extension data it picked up when read.
    /// </summary>
    private static void Write(S1.CSMedalUpgrade message, ProtoBuf.ProtoWriter writer)
    {
        // This compares the exact runtime type, so an instance of any subclass throws through
        // ThrowUnexpectedSubtype instead of being written as the base type.
        if (((object)message).GetType() != typeof(S1.CSMedalUpgrade))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSMedalUpgrade), ((object)message).GetType());
        }
        // Extension data collected by Read is appended after the known fields. Without this,
        // fields the model does not know would be lost on a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Because CSMedalUpgrade declares no fields, every field in the stream takes the
    /// extension-data path.
    /// </summary>
    private static S1.CSMedalUpgrade Read(S1.CSMedalUpgrade message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMedalUpgrade(), reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMedalUpgrade(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSMoveItem as field 1 (id, string), field 2 (number, varint) and field 3 (source,
    /// enum varint), in that order. Each is skipped when it holds its default.
    /// </summary>
    private static void Write(S1.CSMoveItem message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSMoveItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSMoveItem), ((object)message).GetType());
        }
        string id = message.id;
        // Null and empty are both left out, so the wire cannot tell them apart. A reader then
        // leaves id at whatever the target instance already holds.
        if (id != null && id != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        int number = message.number;
        // Zero is omitted. A value of 5 writes header 0x10 (field 2, varint) then 0x05. Under the
        // standard int32 encoding, a negative number takes ten bytes.
        if (number != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        }
        S1.ContainerType source = message.source;
        // Whichever ContainerType member has the underlying value 1 counts as the default and is
        // not written at all. The switch below handles the remaining members.
        if (source != (S1.ContainerType)1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Members are turned into wire numbers by name rather than by casting. The wire values
            // stay 1, 2 and 3 whatever the enum's own numbers are. Example: Store writes header
            // 0x18 (field 3, varint) then 0x02.
            switch (source)
            {
                case S1.ContainerType.Bag:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case S1.ContainerType.Store:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case S1.ContainerType.Body:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // A value that is none of the three named members, such as an integer cast to
                    // the enum, throws here. The header has already been written at that point.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, source);
                    break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads CSMoveItem. The order of the case labels is irrelevant, and fields may arrive in any
    /// order. Every case breaks back to the loop. Only the default case, not a post-switch step,
    /// routes unknown numbers to extension data.
    /// </summary>
    private static S1.CSMoveItem Read(S1.CSMoveItem message, ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded enum between steps. It is reassigned on every field 3 before being
        // stored, so this initial default never reaches the message on its own.
        S1.ContainerType source = default(S1.ContainerType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMoveItem(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 3:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMoveItem(), reader);
                        }
                        int value = reader.ReadInt32();
                        // This is the reverse of the mapping in Write: wire 1, 2, 3 become Bag,
                        // Store, Body. Any other number, such as 4, throws through
                        // ThrowEnumException instead of storing an undefined member.
                        switch (value)
                        {
                            case 1:
                                source = S1.ContainerType.Bag;
                                break;
                            case 2:
                                source = S1.ContainerType.Store;
                                break;
                            case 3:
                                source = S1.ContainerType.Body;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(S1.ContainerType), value);
                                break;
                        }
                        message.source = source;
                        break;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMoveItem(), reader);
                        }
                        int value = reader.ReadInt32();
                        message.number = value;
                        break;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMoveItem(), reader);
                        }
                        string value = reader.ReadString();
                        // A null read result leaves the existing id alone rather than clearing it.
                        if (value != null)
                        {
                            message.id = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSMoveItem(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSOpenArena carries no declared fields. Only the exact-type check and the pass-through of
    /// extension data apply.
    /// </summary>
    private static void Write(S1.CSOpenArena message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSOpenArena))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSOpenArena), ((object)message).GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// All fields of CSOpenArena go to extension data, and an empty stream still returns a new
    /// instance.
    /// </summary>
    private static S1.CSOpenArena Read(S1.CSOpenArena message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSOpenArena(), reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSOpenArena(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPackUp's single enum field type as field 1. It uses the same member-to-wire mapping
    /// and default skip as CSMoveItem.source.
    /// </summary>
    private static void Write(S1.CSPackUp message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPackUp))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPackUp), ((object)message).GetType());
        }
        S1.ContainerType type = message.type;
        // The member with underlying value 1 is the unwritten default, so a message holding it
        // serialises to extension data only, possibly zero bytes.
        if (type != (S1.ContainerType)1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (type)
            {
                case S1.ContainerType.Bag:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case S1.ContainerType.Store:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case S1.ContainerType.Body:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    // Any unnamed enum value throws after the field 1 header has been emitted.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads CSPackUp. Field 1 is decoded into a ContainerType, and every other field number is
    /// kept as extension data.
    /// </summary>
    private static S1.CSPackUp Read(S1.CSPackUp message, ProtoBuf.ProtoReader reader)
    {
        // This local is reassigned on each field 1 before being stored on the message.
        S1.ContainerType type = default(S1.ContainerType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPackUp(), reader);
                        }
                        reader.AppendExtensionData(message);
                        break;
                    }
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPackUp(), reader);
                        }
                        int value = reader.ReadInt32();
                        // Wire 1 becomes Bag, 2 becomes Store and 3 becomes Body. Example: header
                        // 0x08 with value 0x03 sets type to Body. Value 0 or 5 throws.
                        switch (value)
                        {
                            case 1:
                                type = S1.ContainerType.Bag;
                                break;
                            case 2:
                                type = S1.ContainerType.Store;
                                break;
                            case 3:
                                type = S1.ContainerType.Body;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(S1.ContainerType), value);
                                break;
                        }
                        message.type = type;
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPackUp(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPlayerAutoBattle as field 1 (useSkill, bool) followed by field 2 (sellItems, one
    /// length-delimited entry per list element).
    /// </summary>
    private static void Write(S1.CSPlayerAutoBattle message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPlayerAutoBattle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPlayerAutoBattle), ((object)message).GetType());
        }
        bool useSkill = message.useSkill;
        // false is omitted. true writes header 0x08 then the byte 0x01.
        if (useSkill)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(useSkill, writer);
        }
        System.Collections.Generic.List<S1.KIVBStruct> sellItems = message.sellItems;
        // A null list and an empty list both produce no field 2 bytes, so a reader cannot tell
        // them apart.
        if (sellItems != null)
        {
            System.Collections.Generic.List<S1.KIVBStruct> t = sellItems;
            // Each element gets its own field 2 header. This is the unpacked repeated layout, so
            // three items mean three headers, each with its own length-prefixed body.
            foreach (S1.KIVBStruct item in t)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited body for this element, and EndSubItem
                // closes it once the element is written. The two calls must pair, in this order,
                // for every element.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Delegates the element's fields to the KIVBStruct overload of Write inside the
                // open sub-item.
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads CSPlayerAutoBattle: field 1 into useSkill, field 2 as repeated KIVBStruct elements.
    /// Any other field is kept as extension data after the switch.
    /// </summary>
    private static S1.CSPlayerAutoBattle Read(S1.CSPlayerAutoBattle message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerAutoBattle(), reader);
                        }
                        bool useSkill = reader.ReadBoolean();
                        message.useSkill = useSkill;
                        // continue bypasses the extension-data step below.
                        continue;
                    }
                case 2:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerAutoBattle(), reader);
                        }
                        System.Collections.Generic.List<S1.KIVBStruct> result = message.sellItems;
                        if (result == null)
                        {
                            System.Collections.Generic.List<S1.KIVBStruct> newList = new System.Collections.Generic.List<S1.KIVBStruct>();
                            result = newList;
                        }
                        // Captures the current field number (2 here) so the inner loop runs only
                        // while the following headers carry the same number.
                        fieldNumber = reader.FieldNumber;
                        // Reads a consecutive run of elements in one pass. Each element is
                        // bracketed by StartSubItem and EndSubItem, and Read is called with null,
                        // so each element is a new KIVBStruct. Example: three back-to-back field 2
                        // entries cause three Adds before control returns to the outer loop.
                        do
                        {
                            System.Collections.Generic.List<S1.KIVBStruct> items = result;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            S1.KIVBStruct item = Read((S1.KIVBStruct)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerAutoBattle(), reader);
            }
            // Reached only when the field number is neither 1 nor 2, since both handled cases
            // continue.
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerAutoBattle(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPlayerGuide's single int field value as field 1, omitting it when zero.
    /// </summary>
    private static void Write(S1.CSPlayerGuide message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPlayerGuide))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPlayerGuide), ((object)message).GetType());
        }
        int value = message.value;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into value. Repeated occurrences overwrite, so the last one wins, and other
    /// numbers go to extension data.
    /// </summary>
    private static S1.CSPlayerGuide Read(S1.CSPlayerGuide message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerGuide(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerGuide(), reader);
                        }
                        int value = reader.ReadInt32();
                        message.value = value;
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerGuide(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPlayerList's serverId as field 1, a length-delimited string, skipping it when null
    /// or empty.
    /// </summary>
    private static void Write(S1.CSPlayerList message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPlayerList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPlayerList), ((object)message).GetType());
        }
        string serverId = message.serverId;
        if (serverId != null && serverId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(serverId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 as serverId. A null read result keeps any existing value, and other fields are
    /// retained as extension data.
    /// </summary>
    private static S1.CSPlayerList Read(S1.CSPlayerList message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerList(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerList(), reader);
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            message.serverId = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerList(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPlayerLogin's playerId as field 1. An empty or null playerId produces no bytes
    /// beyond any extension data.
    /// </summary>
    private static void Write(S1.CSPlayerLogin message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPlayerLogin))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPlayerLogin), ((object)message).GetType());
        }
        string playerId = message.playerId;
        if (playerId != null && playerId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(playerId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads CSPlayerLogin. Field 1 fills playerId, and a message with no fields still yields a
    /// registered, empty instance.
    /// </summary>
    private static S1.CSPlayerLogin Read(S1.CSPlayerLogin message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerLogin(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerLogin(), reader);
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            message.playerId = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerLogin(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSPlayerRecover's id as field 1, using the same null-or-empty skip as the other
    /// string fields here.
    /// </summary>
    private static void Write(S1.CSPlayerRecover message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSPlayerRecover))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSPlayerRecover), ((object)message).GetType());
        }
        string id = message.id;
        if (id != null && id != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into id. Merging into a non-null message overwrites id only when field 1 is
    /// present and non-null.
    /// </summary>
    private static S1.CSPlayerRecover Read(S1.CSPlayerRecover message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerRecover(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerRecover(), reader);
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            message.id = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSPlayerRecover(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSReadMail's id string as field 1, with header byte 0x0A (field 1, length-delimited).
    /// </summary>
    private static void Write(S1.CSReadMail message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReadMail))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReadMail), ((object)message).GetType());
        }
        string id = message.id;
        if (id != null && id != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads CSReadMail. Field 1 becomes id, and anything else is kept for re-emission by Write.
    /// </summary>
    private static S1.CSReadMail Read(S1.CSReadMail message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReadMail(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReadMail(), reader);
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            message.id = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReadMail(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSReceiveAccumulatedRechargeReward's rewardId as a field 1 varint, omitted when zero.
    /// </summary>
    private static void Write(S1.CSReceiveAccumulatedRechargeReward message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveAccumulatedRechargeReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveAccumulatedRechargeReward), ((object)message).GetType());
        }
        int rewardId = message.rewardId;
        if (rewardId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into rewardId. A missing field leaves rewardId as the instance already had it.
    /// </summary>
    private static S1.CSReceiveAccumulatedRechargeReward Read(S1.CSReceiveAccumulatedRechargeReward message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAccumulatedRechargeReward(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAccumulatedRechargeReward(), reader);
                        }
                        int value = reader.ReadInt32();
                        message.rewardId = value;
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAccumulatedRechargeReward(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSReceiveAllAttachments has no declared fields, so only the exact-type check and extension
    /// data apply.
    /// </summary>
    private static void Write(S1.CSReceiveAllAttachments message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveAllAttachments))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveAllAttachments), ((object)message).GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every field is treated as unknown and stored as extension data.
    /// </summary>
    private static S1.CSReceiveAllAttachments Read(S1.CSReceiveAllAttachments message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAllAttachments(), reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAllAttachments(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSReceiveAttachments' id string as field 1, skipped when null or empty.
    /// </summary>
    private static void Write(S1.CSReceiveAttachments message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveAttachments))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveAttachments), ((object)message).GetType());
        }
        string id = message.id;
        if (id != null && id != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into id, keeping the existing value when the read string is null.
    /// </summary>
    private static S1.CSReceiveAttachments Read(S1.CSReceiveAttachments message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAttachments(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 1:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAttachments(), reader);
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            message.id = value;
                        }
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveAttachments(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSReceiveCardRebate writes cardId under field number 2, not 1, with header byte 0x10, and
    /// omits it when zero. Nothing is ever written as field 1.
    /// </summary>
    private static void Write(S1.CSReceiveCardRebate message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveCardRebate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveCardRebate), ((object)message).GetType());
        }
        int cardId = message.cardId;
        if (cardId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(cardId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Only field 2 is recognised. A field 1 arriving here is kept as extension data rather than
    /// read into cardId.
    /// </summary>
    private static S1.CSReceiveCardRebate Read(S1.CSReceiveCardRebate message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (message == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveCardRebate(), reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
                case 2:
                    {
                        if (message == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveCardRebate(), reader);
                        }
                        int value = reader.ReadInt32();
                        message.cardId = value;
                        break;
                    }
            }
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveCardRebate(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSReceiveFirstRechargeReward carries no declared fields. Writing it emits only stored
    /// extension data.
    /// </summary>
    private static void Write(S1.CSReceiveFirstRechargeReward message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveFirstRechargeReward))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveFirstRechargeReward), ((object)message).GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// All incoming fields become extension data, and an empty payload returns a new instance.
    /// </summary>
    private static S1.CSReceiveFirstRechargeReward Read(S1.CSReceiveFirstRechargeReward message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveFirstRechargeReward(), reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveFirstRechargeReward(), reader);
        }
        return message;
    }
    /// <summary>
    /// CSReceiveGrowthFund has no declared fields, so only the type check and extension
    /// pass-through run.
    /// </summary>
    private static void Write(S1.CSReceiveGrowthFund message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveGrowthFund))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveGrowthFund), ((object)message).GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Every field is kept as extension data, and the loop exists only to collect it.
    /// </summary>
    private static S1.CSReceiveGrowthFund Read(S1.CSReceiveGrowthFund message, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveGrowthFund(), reader);
            }
            reader.AppendExtensionData(message);
        }
        if (message == null)
        {
            ProtoBuf.ProtoReader.NoteObject(message = new S1.CSReceiveGrowthFund(), reader);
        }
        return message;
    }
    /// <summary>
    /// Writes CSReceiveLegionInvasion's single int field stargeid as field 1, then any extension
    /// data.
    /// </summary>
    private static void Write(S1.CSReceiveLegionInvasion message, ProtoBuf.ProtoWriter writer)
    {
        if (((object)message).GetType() != typeof(S1.CSReceiveLegionInvasion))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.CSReceiveLegionInvasion), ((object)message).GetType());
        }
        int stargeid = message.stargeid;
        // Zero is the default and is skipped. A value of 3 writes header 0x08 then 0x03.
        if (stargeid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(stargeid, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
