/*
 * Encodes and decodes a group of request messages from the S1 namespace for the S1Serializer type
 * model, working directly with protobuf-net's ProtoWriter and ProtoReader. Each Write method
 * refuses derived types, writes only the members that differ from their defaults, and then writes
 * back any unknown fields kept on the message. Each Read method takes field headers one at a time
 * until the reader reports the end of the message. It creates and registers the target instance
 * the first time it needs one, stores known field numbers in members, and keeps unknown numbers as
 * extension data. ContainerType travels as the wire integers 1, 2 and 3 for Bag, Store and Body in
 * both directions, and any other value is reported through ThrowEnumException. A message
 * round-trips only while its Write and Read pair agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using S1;

public sealed partial class S1Serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Encodes a CSEquipPunch as field 1 (equipId, length-delimited string) and field 2 (type,
    /// varint), leaving out each one that holds its default, then appends retained unknown fields.
    /// For example, equipId "ab" with type Store gives the bytes 0A 02 61 62 10 02: tag 1 with wire
    /// type 2, length 2, the two characters, then tag 2 with wire type 0 and the value 2.
    /// </summary>
    private static void Write(global::S1.CSEquipPunch message, global::ProtoBuf.ProtoWriter writer)
    {
        // The type must match exactly, so an instance of a derived class is refused instead of
        // being written with only this layout.
        if (message.GetType() != typeof(global::S1.CSEquipPunch))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSEquipPunch), message.GetType());
        }
        string equipId = message.equipId;
        // Null and empty strings are both left out, so the reader cannot tell them apart: decoding
        // such a message leaves equipId at whatever the target instance already held.
        if (equipId == null)
        {
        }
        else
        {
            if (!(equipId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(equipId, writer);
            }
            else
            {
            }
        }
        global::S1.ContainerType type = message.type;
        // Bag counts as the default and is not written. The reader then never assigns type, so Bag
        // survives a round trip only through the value the receiving instance already has.
        if (type != global::S1.ContainerType.Bag)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::S1.ContainerType value = type;
            // The enum is mapped case by case to fixed wire numbers instead of being cast, so what
            // goes on the wire does not depend on the enum's underlying values. Any value outside
            // the three named members falls to the default branch.
            switch (value)
            {
                // ThrowEnumException reports the unmapped value through the writer, and the break
                // after it runs only if that call returns.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                // This case is not reached here, because the check above already filters out Bag.
                case global::S1.ContainerType.Bag:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::S1.ContainerType.Store:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::S1.ContainerType.Body:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
            }
        }
        else
        {
        }
        // Replays the unrecognised fields that Read stored on the message through IExtensible.
        // Because of this, fields this code does not know about survive a read followed by a
        // write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
    
    /// <summary>
    /// Decodes into message, which is either an existing instance to merge into or null. Fields
    /// missing from the stream leave the target unchanged, and a repeated occurrence of a field
    /// overwrites the earlier value.
    /// </summary>
    private static global::S1.CSEquipPunch Read(global::S1.CSEquipPunch message, global::ProtoBuf.ProtoReader reader)
    {
        // Declared outside the loop, so it carries the most recently decoded container type from
        // one iteration to the next.
        global::S1.ContainerType containerType = default (global::S1.ContainerType);
        int field;
        // ReadFieldHeader returns the next field number, or zero or less at the end of the current
        // message, which stops the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    // The instance is created lazily when the first field arrives. NoteObject
                    // registers it with the reader so reference-tracked data can point back to it.
                    if (message == null)
                    {
                        global::S1.CSEquipPunch instance = new global::S1.CSEquipPunch();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // Unknown field numbers are copied into the message's extension data instead
                    // of being discarded, and Write's AppendExtensionData replays that data.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSEquipPunch instance = new global::S1.CSEquipPunch();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    int number = reader.ReadInt32();
                    // Maps wire numbers back: 1 to Bag, 2 to Store, 3 to Body. A value such as 7
                    // is not stored; it goes to ThrowEnumException.
                    switch (number)
                    {
                        default:
                            reader.ThrowEnumException(typeof (global::S1.ContainerType), number);
                            break;
                        case 1:
                            containerType = global::S1.ContainerType.Bag;
                            break;
                        case 2:
                            containerType = global::S1.ContainerType.Store;
                            break;
                        case 3:
                            containerType = global::S1.ContainerType.Body;
                            break;
                    }                    
                    global::S1.ContainerType type = containerType;
                    message.type = type;
                }                
            }
            else
            {                
                if (message == null)
                {
                    global::S1.CSEquipPunch instance = new global::S1.CSEquipPunch();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // A null result is not assigned, so equipId keeps its previous value. The continue
                // only moves on to the next header, which the loop would do anyway.
                string equipId = reader.ReadString();
                if (equipId != null)
                {
                    message.equipId = equipId;
                    continue;
                }
            }
        }
        // A stream with no fields at all still produces a new, registered instance when none was
        // passed in, so this method never returns null.
        if (message == null)
        {
            global::S1.CSEquipPunch instance = new global::S1.CSEquipPunch();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes four fields: 1 itemInstanceId as a string, 2 attributeId as a varint, 3 isSkill as a
    /// varint boolean, and 4 type with the 1–3 container mapping. Each field is left out at its
    /// default: null or empty, 0, false, or Bag.
    /// </summary>
    private static void Write(global::S1.CSEquipRecast message, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check comes before any bytes are written, so a refused message leaves
        // nothing partial in the writer from this method.
        if (message.GetType() != typeof(global::S1.CSEquipRecast))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSEquipRecast), message.GetType());
        }

        string itemInstanceId = message.itemInstanceId;
        if (itemInstanceId == null)
        {
        }
        else
        {
            if (!(itemInstanceId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemInstanceId, writer);
            }
            else
            {
            }
        }
        int attributeId = message.attributeId;
        // Zero is not written. Negative values go through WriteInt32 as ordinary protobuf int32
        // varints, which take ten bytes each; -1, for example, becomes ten bytes after the tag.
        if (attributeId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(attributeId, writer);
        }
        else
        {
        }
        bool isSkill = message.isSkill;
        // Only true is written, as tag 3 followed by varint 1 (bytes 18 01). False leaves the
        // field absent, and the reader then keeps the instance's existing value.
        if (isSkill)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isSkill, writer);
        }
        else
        {
        }
        global::S1.ContainerType type = message.type;
        // In this message the container type is field 4, not field 2 as in the punch and gem
        // messages; the wire values 1–3 are the same.
        if (type != global::S1.ContainerType.Bag)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::S1.ContainerType value = type;
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                case global::S1.ContainerType.Bag:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::S1.ContainerType.Store:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::S1.ContainerType.Body:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
            }
        }
        else
        {
        }
        // Unknown fields are appended after the known ones, so their original position among the
        // known fields is not kept.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Dispatches field numbers 1 to 4 through nested checks and creates the instance lazily in
    /// each branch; any other number is kept as extension data.
    /// </summary>
    private static global::S1.CSEquipRecast Read(global::S1.CSEquipRecast message, global::ProtoBuf.ProtoReader reader)
    {
        // Keeps the last decoded container type between iterations, as in the punch reader.
        global::S1.ContainerType containerType = default (global::S1.ContainerType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                // number is shared by the attributeId and container-type branches; only one of
                // them runs for each header.
                int number;
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (message == null)
                            {
                                global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                message = instance;
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                        }
                        else
                        {
                            if (message == null)
                            {
                                global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                message = instance;
                            }
                            // An attributeId sent by an older peer under field 4 would be rejected
                            // here unless it happens to be 1, 2 or 3, because field 4 is always
                            // read as a container type.
                            number = reader.ReadInt32();
                            switch (number)
                            {
                                default:
                                    reader.ThrowEnumException(typeof (global::S1.ContainerType), number);
                                    break;
                                case 1:
                                    containerType = global::S1.ContainerType.Bag;
                                    break;
                                case 2:
                                    containerType = global::S1.ContainerType.Store;
                                    break;
                                case 3:
                                    containerType = global::S1.ContainerType.Body;
                                    break;
                            }
                            global::S1.ContainerType type = containerType;
                            message.type = type;
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            message = instance;
                        }
                        // ReadBoolean decodes the varint, so the 1 that Write emits for true comes
                        // back as true.
                        bool isSkill = reader.ReadBoolean();
                        message.isSkill = isSkill;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    number = reader.ReadInt32();
                    message.attributeId = number;
                }
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // A null string is ignored here, and itemInstanceId keeps what it held before.
                text = reader.ReadString();
                if (text != null)
                {
                    message.itemInstanceId = text;
                }
            }
        }
        // Covers an empty stream, so a non-null message is always returned.
        if (message == null)
        {
            global::S1.CSEquipRecast instance = new global::S1.CSEquipRecast();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes itemIds as repeated field 1, with a header and a string for each element in list
    /// order and no packing. The list "a", "b" gives 0A 01 61 0A 01 62. A null list and an empty
    /// list both write nothing.
    /// </summary>
    private static void Write(global::S1.CSEquipResolve message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSEquipResolve))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSEquipResolve), message.GetType());
        }

        List<string> itemIds = message.itemIds;
        if (itemIds == null)
        {
        }
        else
        {
            // The list is enumerated directly, so it must not be changed while it is being
            // written.
            List<string> list = itemIds;
            foreach (string itemId in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemId, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Each group of field 1 entries is read in one pass of the inner loop. Entries split apart by
    /// other fields are picked up again by the outer loop.
    /// </summary>
    private static global::S1.CSEquipResolve Read(global::S1.CSEquipResolve message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    global::S1.CSEquipResolve instance = new global::S1.CSEquipResolve();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSEquipResolve instance = new global::S1.CSEquipResolve();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // The list is taken from the message when it has one; otherwise a new list is
                // started for the strings decoded in this group.
                List<string> itemIds = message.itemIds;
                if (itemIds == null)
                {
                    itemIds = new List<string>();
                }
                // The current field number is saved so TryReadFieldHeader consumes the next header
                // only if it repeats the same field. Any other header is left for the outer loop's
                // ReadFieldHeader.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // When the message already has a list, decoded strings go after its existing
                    // entries, so merging into a filled instance adds to the list instead of
                    // replacing it.
                    itemIds.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null)
        {
            global::S1.CSEquipResolve instance = new global::S1.CSEquipResolve();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes itemInstanceId as field 1 and saveAttribute as field 2. saveAttribute is written
    /// only when it is true, as bytes 10 01, and the string only when it is non-empty.
    /// </summary>
    private static void Write(global::S1.CSEquipUpGrade message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSEquipUpGrade))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSEquipUpGrade), message.GetType());
        }

        string itemInstanceId = message.itemInstanceId;
        if (itemInstanceId == null)
        {
        }
        else
        {
            if (!(itemInstanceId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemInstanceId, writer);
            }
            else
            {
            }
        }
        bool saveAttribute = message.saveAttribute;
        if (saveAttribute)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(saveAttribute, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads field 1 into itemInstanceId and field 2 into saveAttribute; other numbers are kept as
    /// extension data.
    /// </summary>
    private static global::S1.CSEquipUpGrade Read(global::S1.CSEquipUpGrade message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                if (field != 2)
                {
                    if (message == null)
                    {
                        global::S1.CSEquipUpGrade instance = new global::S1.CSEquipUpGrade();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSEquipUpGrade instance = new global::S1.CSEquipUpGrade();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    // A later field 2 overwrites an earlier one, so only the last boolean in the
                    // stream counts.
                    bool saveAttribute = reader.ReadBoolean();
                    message.saveAttribute = saveAttribute;
                }
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSEquipUpGrade instance = new global::S1.CSEquipUpGrade();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // Null strings are skipped, which keeps the member's existing value.
                text = reader.ReadString();
                if (text != null)
                {
                    message.itemInstanceId = text;
                }
            }
        }
        // Supplies a registered instance when the stream held no fields and none was passed in.
        if (message == null)
        {
            global::S1.CSEquipUpGrade instance = new global::S1.CSEquipUpGrade();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes equipId (field 1), the container type (field 2) and position (field 3). For example,
    /// equipId null, type Body and position 4 give 10 03 18 04.
    /// </summary>
    private static void Write(global::S1.CSGemDemount message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSGemDemount))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSGemDemount), message.GetType());
        }

        string equipId = message.equipId;
        if (equipId == null)
        {
        }
        else
        {
            if (!(equipId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(equipId, writer);
            }
            else
            {
            }
        }
        global::S1.ContainerType type = message.type;
        if (type != global::S1.ContainerType.Bag)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::S1.ContainerType value = type;
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                case global::S1.ContainerType.Bag:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::S1.ContainerType.Store:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::S1.ContainerType.Body:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
            }
        }
        else
        {
        }
        int position = message.position;
        // Position zero is left out, so a reader cannot tell zero from absent and keeps the
        // target's existing position.
        if (position != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(position, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Mirrors the layout written above: 1 is a string, 2 is a mapped enum, 3 is an int32; any
    /// other number goes to extension data.
    /// </summary>
    private static global::S1.CSGemDemount Read(global::S1.CSGemDemount message, global::ProtoBuf.ProtoReader reader)
    {
        global::S1.ContainerType containerType = default (global::S1.ContainerType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                int number;
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (message == null)
                        {
                            global::S1.CSGemDemount instance = new global::S1.CSGemDemount();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            message = instance;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                    }
                    else
                    {
                        if (message == null)
                        {
                            global::S1.CSGemDemount instance = new global::S1.CSGemDemount();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            message = instance;
                        }
                        // number is reused for position here and for the raw enum value in the
                        // field 2 branch.
                        number = reader.ReadInt32();
                        message.position = number;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSGemDemount instance = new global::S1.CSGemDemount();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    number = reader.ReadInt32();
                    // Wire values 1–3 become Bag, Store and Body; any other value is reported
                    // through ThrowEnumException and never stored.
                    switch (number)
                    {
                        default:
                            reader.ThrowEnumException(typeof (global::S1.ContainerType), number);
                            break;
                        case 1:
                            containerType = global::S1.ContainerType.Bag;
                            break;
                        case 2:
                            containerType = global::S1.ContainerType.Store;
                            break;
                        case 3:
                            containerType = global::S1.ContainerType.Body;
                            break;
                    }
                    global::S1.ContainerType type = containerType;
                    message.type = type;
                }
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSGemDemount instance = new global::S1.CSGemDemount();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // A null string leaves equipId unchanged.
                text = reader.ReadString();
                if (text != null)
                {
                    message.equipId = text;
                }
            }
        }
        // An empty stream still returns a registered instance.
        if (message == null)
        {
            global::S1.CSGemDemount instance = new global::S1.CSGemDemount();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes equipId (1), type (2), gemId (3) and position (4), each left out at its default. For
    /// example, equipId null, type Bag, gemId 5 and position 2 give 18 05 20 02, since type and
    /// equipId are both skipped.
    /// </summary>
    private static void Write(global::S1.CSGemInlayToEquip message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSGemInlayToEquip))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSGemInlayToEquip), message.GetType());
        }

        string equipId = message.equipId;
        if (equipId == null)
        {
        }
        else
        {
            if (!(equipId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(equipId, writer);
            }
            else
            {
            }
        }
        global::S1.ContainerType type = message.type;
        if (type != global::S1.ContainerType.Bag)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::S1.ContainerType value = type;
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                case global::S1.ContainerType.Bag:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::S1.ContainerType.Store:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::S1.ContainerType.Body:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
            }
        }
        else
        {
        }
        int gemId = message.gemId;
        // A gemId of 0 is not written, and the reader then keeps the target's current gemId.
        if (gemId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(gemId, writer);
        }
        else
        {
        }
        int position = message.position;
        if (position != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(position, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4 in the same numbering as the writer. Field order in the stream does not
    /// matter, because each header is dispatched on its own.
    /// </summary>
    private static global::S1.CSGemInlayToEquip Read(global::S1.CSGemInlayToEquip message, global::ProtoBuf.ProtoReader reader)
    {
        global::S1.ContainerType containerType = default (global::S1.ContainerType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                int number;
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (message == null)
                            {
                                global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                message = instance;
                            }
                            reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                        }
                        else
                        {
                            if (message == null)
                            {
                                global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                                message = instance;
                            }
                            // Field 4 is position here; a later occurrence replaces an earlier
                            // one.
                            number = reader.ReadInt32();
                            message.position = number;
                        }
                    }
                    else
                    {
                        if (message == null)
                        {
                            global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                            message = instance;
                        }
                        // Field 3 is gemId, stored as the raw int32 without any range check.
                        number = reader.ReadInt32();
                        message.gemId = number;
                    }
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    number = reader.ReadInt32();
                    // Uses the same 1–3 to Bag, Store, Body mapping as the other readers in this
                    // file; any other value goes to ThrowEnumException.
                    switch (number)
                    {
                        default:
                            reader.ThrowEnumException(typeof (global::S1.ContainerType), number);
                            break;
                        case 1:
                            containerType = global::S1.ContainerType.Bag;
                            break;
                        case 2:
                            containerType = global::S1.ContainerType.Store;
                            break;
                        case 3:
                            containerType = global::S1.ContainerType.Body;
                            break;
                    }
                    global::S1.ContainerType type = containerType;
                    message.type = type;
                }
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // Only a non-null string replaces equipId.
                text = reader.ReadString();
                if (text != null)
                {
                    message.equipId = text;
                }
            }
        }
        // Guarantees a registered instance even when no header was read.
        if (message == null)
        {
            global::S1.CSGemInlayToEquip instance = new global::S1.CSGemInlayToEquip();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes itemId under field 1 and times under field 3; field number 2 is not used. For
    /// example, itemId 300 and times 1 give 08 AC 02 18 01, where AC 02 is the varint form of 300.
    /// </summary>
    private static void Write(global::S1.CSGemSynthetic message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSGemSynthetic))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSGemSynthetic), message.GetType());
        }

        int itemId = message.itemId;
        if (itemId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
        }
        else
        {
        }
        int times = message.times;
        if (times != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Field numbers 1 and 3 go to itemId and times. A field 2 from the stream is not a member
    /// here; it is kept as extension data and written back by Write.
    /// </summary>
    private static global::S1.CSGemSynthetic Read(global::S1.CSGemSynthetic message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field != 1)
            {
                // Any number other than 1 or 3, field 2 included, goes to the extension-data
                // branch.
                if (field != 3)
                {
                    if (message == null)
                    {
                        global::S1.CSGemSynthetic instance = new global::S1.CSGemSynthetic();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
                }
                else
                {
                    if (message == null)
                    {
                        global::S1.CSGemSynthetic instance = new global::S1.CSGemSynthetic();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        message = instance;
                    }
                    number = reader.ReadInt32();
                    message.times = number;
                }
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSGemSynthetic instance = new global::S1.CSGemSynthetic();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // itemId is taken as a raw int32, so negative values are accepted and stored
                // unchanged.
                number = reader.ReadInt32();
                message.itemId = number;
            }
        }
        // An empty stream yields a fresh registered instance.
        if (message == null)
        {
            global::S1.CSGemSynthetic instance = new global::S1.CSGemSynthetic();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// CSGoldExchange has no fields written here, so its output is only the retained extension
    /// data; a message with nothing retained encodes to zero bytes.
    /// </summary>
    private static void Write(global::S1.CSGoldExchange message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSGoldExchange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSGoldExchange), message.GetType());
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Every header, whatever its number, is stored as extension data. The instance is still
    /// created on the first header, or after the loop when there are none.
    /// </summary>
    private static global::S1.CSGoldExchange Read(global::S1.CSGoldExchange message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                global::S1.CSGoldExchange instance = new global::S1.CSGoldExchange();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
        }
        if (message == null)
        {
            global::S1.CSGoldExchange instance = new global::S1.CSGoldExchange();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Like CSGoldExchange, the output is made up only of appended extension data.
    /// </summary>
    private static void Write(global::S1.CSGoldExchangeAll message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSGoldExchangeAll))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSGoldExchangeAll), message.GetType());
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// With no known fields, the loop only moves each incoming field into extension data, one
    /// header at a time.
    /// </summary>
    private static global::S1.CSGoldExchangeAll Read(global::S1.CSGoldExchangeAll message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                global::S1.CSGoldExchangeAll instance = new global::S1.CSGoldExchangeAll();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
        }
        // A zero-length payload, which is what an empty message encodes to, returns a new instance
        // here.
        if (message == null)
        {
            global::S1.CSGoldExchangeAll instance = new global::S1.CSGoldExchangeAll();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// The encoded form carries no fields of its own, so a CSHeartbeat with nothing retained is
    /// written as an empty payload.
    /// </summary>
    private static void Write(global::S1.CSHeartbeat message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSHeartbeat))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSHeartbeat), message.GetType());
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Any fields that arrive are kept as extension data, so a heartbeat that gains fields later
    /// can still be decoded and written back unchanged.
    /// </summary>
    private static global::S1.CSHeartbeat Read(global::S1.CSHeartbeat message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (message == null)
            {
                global::S1.CSHeartbeat instance = new global::S1.CSHeartbeat();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                message = instance;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
        }
        if (message == null)
        {
            global::S1.CSHeartbeat instance = new global::S1.CSHeartbeat();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Encodes position as field 1 when it is non-zero; position 3, for example, gives 08 03.
    /// </summary>
    private static void Write(global::S1.CSIntensify message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSIntensify))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSIntensify), message.GetType());
        }

        int position = message.position;
        if (position != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(position, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads field 1 into position and keeps every other number as extension data.
    /// </summary>
    private static global::S1.CSIntensify Read(global::S1.CSIntensify message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    global::S1.CSIntensify instance = new global::S1.CSIntensify();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSIntensify instance = new global::S1.CSIntensify();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // The last field 1 in the stream wins when it appears more than once.
                int position = reader.ReadInt32();
                message.position = position;
            }
        }
        if (message == null)
        {
            global::S1.CSIntensify instance = new global::S1.CSIntensify();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes id as field 1 varint when non-zero; id 0 produces no bytes apart from extension data.
    /// </summary>
    private static void Write(global::S1.CSIntensifyAll message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSIntensifyAll))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSIntensifyAll), message.GetType());
        }

        int id = message.id;
        if (id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Field 1 fills id; other numbers are kept for Write to replay.
    /// </summary>
    private static global::S1.CSIntensifyAll Read(global::S1.CSIntensifyAll message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    global::S1.CSIntensifyAll instance = new global::S1.CSIntensifyAll();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSIntensifyAll instance = new global::S1.CSIntensifyAll();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // id is stored as read, including negative values that arrive as ten-byte varints.
                int id = reader.ReadInt32();
                message.id = id;
            }
        }
        if (message == null)
        {
            global::S1.CSIntensifyAll instance = new global::S1.CSIntensifyAll();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Writes id as field 1 when non-zero; id 12, for example, gives 08 0C.
    /// </summary>
    private static void Write(global::S1.CSLearSKill message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSLearSKill))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSLearSKill), message.GetType());
        }

        int id = message.id;
        if (id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        else
        {
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Same single-field decoding as the intensify readers, with field 1 going into id.
    /// </summary>
    private static global::S1.CSLearSKill Read(global::S1.CSLearSKill message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (message == null)
                {
                    global::S1.CSLearSKill instance = new global::S1.CSLearSKill();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)message);
            }
            else
            {
                if (message == null)
                {
                    global::S1.CSLearSKill instance = new global::S1.CSLearSKill();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    message = instance;
                }
                // The value overwrites any id already on a merged instance.
                int id = reader.ReadInt32();
                message.id = id;
            }
        }
        // Returns a fresh registered instance when the stream is empty.
        if (message == null)
        {
            global::S1.CSLearSKill instance = new global::S1.CSLearSKill();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            message = instance;
        }
        return message;
    }

    /// <summary>
    /// Uses the same layout as CSLearSKill, with id in field 1, so both types encode the same id to
    /// identical bytes. The bytes alone cannot tell these two messages apart.
    /// </summary>
    private static void Write(global::S1.CSLearSKillUseDiamond message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != typeof(global::S1.CSLearSKillUseDiamond))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.CSLearSKillUseDiamond), message.GetType());
        }

        // Only a non-zero id is written; id 1, for example, gives 08 01.
        int id = message.id;
        if (id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
        else
        {
        }
        // Retained unknown fields follow field 1, as in every other Write method in this file.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)message, writer);
    }
}
