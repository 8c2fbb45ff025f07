/*
 * Protobuf-net read and write routines for a group of S1 message types and enums, kept on a
 * TypeModel subclass. Each message Write first checks the exact runtime type, then emits its
 * fields in ascending field-number order, mostly leaving out fields that hold a default value, and
 * finally appends any stored extension data. Each message Read loops over field headers until the
 * reader returns 0. It creates the target object only when it is first needed and registers it
 * through NoteObject before setting any field. Field numbers it does not handle go into extension
 * data. Nested messages (KIVIStruct inside CSUseSkillSet, SCPlayerData inside SCAccountData) are
 * framed with StartSubItem/EndSubItem and passed to the matching overload. Enum overloads map each
 * member to a fixed wire integer and send any other value to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using S1;

public sealed partial class S1Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a CSUseGiftCode from the current message or sub-item. It fills obj if the caller
    /// passes one and otherwise creates one when first needed. Input with no fields still returns a
    /// new, registered instance from the block after the loop.
    /// </summary>
    private static global::S1.CSUseGiftCode Read(global::S1.CSUseGiftCode obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the field number of the next field.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The instance is created only at the first field so that an instance passed
                    // in by the caller is reused. NoteObject records the new instance with the
                    // reader before any field is set on it.
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseGiftCode();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseGiftCode) typedObject;
                    }
                    // A null result leaves any existing code unchanged. An empty string read from
                    // the wire does replace it.
                    string code = reader.ReadString();
                    if (code != null)
                        obj.code = code;
                    break;
                // Any field number other than 1 is stored as extension data on the object, so the
                // Write overloads can emit it again through AppendExtensionData.
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseGiftCode();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseGiftCode) typedObject;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    break;
            }
        // Reached when the input held no fields at all, for example a zero-length sub-item. The
        // caller still gets a non-null instance.
        if (obj == null)
        {
            object typedObject = new global::S1.CSUseGiftCode();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.CSUseGiftCode) typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes CSUseItem: id as field 1, a length-delimited string, and number as field 2, a varint.
    /// A null or empty id and a zero number are left out, so a later Read leaves those members at
    /// whatever the new instance holds.
    /// </summary>
    private static void Write(global::S1.CSUseItem obj, ProtoWriter writer)
    {
        // Only the exact CSUseItem type is accepted. A derived instance is rejected before any
        // bytes are written.
        if (obj.GetType() != typeof(global::S1.CSUseItem)) ThrowUnexpectedSubtype(typeof(global::S1.CSUseItem), obj.GetType());
        string id = obj.id;
        if (id != null && id != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        int number = obj.number;
        if (number != 0)
        {
            // Int32 varints are sign-extended to 64 bits, so a negative number takes ten bytes on
            // the wire, while 1 takes a single byte.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(number, writer);
        }
        // Unknown fields captured by an earlier Read are written again after the known ones.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Reads CSUseItem fields 1 and 2 into obj, or into a new instance, and keeps any other field
    /// number as extension data.
    /// </summary>
    private static global::S1.CSUseItem Read(global::S1.CSUseItem obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseItem();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseItem) typedObject;
                    }
                    string id = reader.ReadString();
                    if (id != null)
                        obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseItem();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseItem) typedObject;
                    }
                    // Field 2 is assigned every time it appears, so a later occurrence overwrites
                    // an earlier one. For example, 2=5 followed by 2=7 leaves number at 7.
                    int number = reader.ReadInt32();
                    obj.number = number;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseItem();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseItem) typedObject;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.CSUseItem();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.CSUseItem) typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes each slot as its own field-1 entry holding a length-delimited KIVIStruct. A null or
    /// empty list writes nothing for field 1, and only extension data follows.
    /// </summary>
    private static void Write(global::S1.CSUseSkillSet obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.CSUseSkillSet)) ThrowUnexpectedSubtype(typeof(global::S1.CSUseSkillSet), obj.GetType());
        List<global::S1.KIVIStruct> slots = obj.slots;
        if (slots != null)
        {
            using (List<global::S1.KIVIStruct>.Enumerator enumerator = slots.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::S1.KIVIStruct subItem = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited frame. The nested Write must run
                    // between StartSubItem and EndSubItem so that the token can record the length
                    // of the bytes written inside the frame.
                    SubItemToken token = ProtoWriter.StartSubItem((object) subItem, writer);
                    // Overload resolution sends the element to the KIVIStruct writer further down.
                    S1Serializer.Write(subItem, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Reads CSUseSkillSet. Field 1 repeats once per slot, and each occurrence is a nested
    /// KIVIStruct sub-message.
    /// </summary>
    private static global::S1.CSUseSkillSet Read(global::S1.CSUseSkillSet obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseSkillSet();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseSkillSet) typedObject;
                    }
                    // If the object has no list yet, a local one is created, and the elements read
                    // below are added to that local list.
                    List<global::S1.KIVIStruct> slots = obj.slots;
                    if (slots == null)
                        slots = new List<global::S1.KIVIStruct>();
                    // The field number is saved so that consecutive field-1 entries are all
                    // consumed inside this do/while. TryReadFieldHeader advances only when the
                    // next header carries that same number.
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<global::S1.KIVIStruct> local1 = slots;
                        // Each element is a length-delimited sub-message. StartSubItem bounds the
                        // nested Read to that length, so its ReadFieldHeader loop returns 0 at the
                        // end of the element rather than at the end of the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a fresh KIVIStruct for each
                        // element instead of reusing one.
                        global::S1.KIVIStruct local2 = S1Serializer.Read((global::S1.KIVIStruct) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local1.Add(local2);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    // continue goes back to the outer while loop, which here has the same effect
                    // as break.
                    continue;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.CSUseSkillSet();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.CSUseSkillSet)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        }
        if (obj == null)
        {
            object typedObject = new global::S1.CSUseSkillSet();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.CSUseSkillSet)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes DownMessage fields 1 to 4. dataId is written as one varint header per element, not
    /// packed. data is written as one length-delimited entry per byte array. id and order are
    /// written only when non-zero.
    /// </summary>
    private static void Write(global::S1.DownMessage obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.DownMessage))
            ThrowUnexpectedSubtype(typeof(global::S1.DownMessage), obj.GetType());
        List<int> dataId = obj.dataId;
        if (dataId != null)
        {
            // Each int gets its own field-1 header. For example, the list [1, 2] is written as 08
            // 01 08 02.
            using (List<int>.Enumerator enumerator = dataId.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num, writer);
                }
            }
        }
        List<byte[]> data = obj.data;
        if (data != null)
        {
            using (List<byte[]>.Enumerator enumerator = data.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Each array is length-prefixed. An empty array still writes the header and a
                    // length of zero.
                    byte[] buffer = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteBytes(buffer, writer);
                }
            }
        }
        int id = obj.id;
        if (id != 0)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
        }
        // order is written as a 64-bit varint, and like id it is left out when it is zero.
        long order = obj.order;
        if (order != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(order, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
    /// <summary>
    /// Reads DownMessage. The repeated fields 1 and 2 may arrive as runs of entries, and each run
    /// is consumed in a single case.
    /// </summary>
    private static global::S1.DownMessage Read(global::S1.DownMessage obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.DownMessage();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.DownMessage) typedObject;
                    }
                    // When the object has no list, a local list is created and the values read in
                    // this case are added to it.
                    List<int> dataId = obj.dataId;
                    if (dataId == null)
                        dataId = new List<int>();
                    // Field 1 is accepted in both encodings. A String wire type means a packed
                    // block of varints. Any other wire type means each value comes under its own
                    // header. For example, the packed bytes 0A 03 01 02 03 produce the three
                    // entries 1, 2 and 3.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // HasSubValue returns true while bytes remain inside the packed block, so
                        // the loop stops exactly at the block's length.
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            dataId.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                        // break leaves the switch once the packed block is done, skipping the
                        // unpacked path below.
                        break;
                    }
                    // Unpacked path: the value under the current header is read first, then
                    // further headers with the same number are consumed by the loop.
                    int field1 = reader.FieldNumber;
                    do
                    {
                        dataId.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(field1));
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.DownMessage();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.DownMessage) typedObject;
                    }
                    List<byte[]> data = obj.data;
                    if (data == null)
                        data = new List<byte[]>();
                    int field2 = reader.FieldNumber;
                    do
                    {
                        // AppendBytes with null starts a new array for each entry, so every
                        // occurrence of field 2 becomes a separate element instead of being joined
                        // to the previous one.
                        data.Add(ProtoReader.AppendBytes((byte[]) null, reader));
                    }
                    while (reader.TryReadFieldHeader(field2));
                    break;
                case 3:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.DownMessage();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.DownMessage) typedObject;
                    }
                    // Field 3 is assigned each time it appears, so the last occurrence wins.
                    int id = reader.ReadInt32();
                    obj.id = id;
                    break;
                case 4:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.DownMessage();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.DownMessage) typedObject;
                    }
                    long order = reader.ReadInt64();
                    obj.order = order;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.DownMessage();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.DownMessage) typedObject;
                    }
                    reader.AppendExtensionData((IExtensible) obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.DownMessage();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.DownMessage) typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Enum writer. It emits field 1 as a varint holding the fixed wire value, Self as 1 and XiaoMi
    /// as 2. Any other value goes to ThrowEnumException after the header has already been written.
    /// </summary>
    private static void Write(global::S1.GameChannel obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case global::S1.GameChannel.Self:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::S1.GameChannel.XiaoMi:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)obj);
                break;
        }
    }
    /// <summary>
    /// Reads one varint and maps it back to a member. The obj argument is never consulted.
    /// </summary>
    private static global::S1.GameChannel Read(global::S1.GameChannel obj, ProtoReader reader)
    {
        // The local starts at the enum's zero value. Each mapped case replaces it before it is
        // returned.
        global::S1.GameChannel gameChannel = new global::S1.GameChannel();
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                gameChannel = global::S1.GameChannel.Self;
                break;
            case 2:
                gameChannel = global::S1.GameChannel.XiaoMi;
                break;
            // Only 1 and 2 are mapped. Every other value, including 0, goes to ThrowEnumException.
            default:
                reader.ThrowEnumException(typeof(global::S1.GameChannel), num);
                break;
        }
        return gameChannel;
    }
    /// <summary>
    /// Writes key as field 1, a varint, when non-zero. Writes value as field 2, a varint boolean,
    /// only when it is true.
    /// </summary>
    private static void Write(global::S1.KIVBStruct obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.KIVBStruct))
            ThrowUnexpectedSubtype(typeof(global::S1.KIVBStruct), obj.GetType());
        int key = obj.key;
        if (key != 0)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
        }
        bool flag = obj.value;
        // A false value is not written, so false and a missing field read back the same way.
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads KIVBStruct. Fields 1 and 2 are assigned each time they appear, and other numbers are
    /// kept as extension data.
    /// </summary>
    private static global::S1.KIVBStruct Read(global::S1.KIVBStruct obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVBStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVBStruct)typedObject;
                    }
                    int key = reader.ReadInt32();
                    obj.key = key;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVBStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVBStruct)typedObject;
                    }
                    // The boolean is read as a varint on field 2 and stored as-is, overwriting any
                    // earlier value.
                    bool flag = reader.ReadBoolean();
                    obj.value = flag;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVBStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVBStruct)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.KIVBStruct();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.KIVBStruct)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes a pair of Int32 values as fields 1 and 2, each left out when zero. For example, key 3
    /// with value 0 writes only 08 03, followed by any extension data.
    /// </summary>
    private static void Write(global::S1.KIVIStruct obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.KIVIStruct))
            ThrowUnexpectedSubtype(typeof(global::S1.KIVIStruct), obj.GetType());
        int key = obj.key;
        if (key != 0)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
        }
        int val = obj.value;
        if (val != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(val, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads KIVIStruct for the CSUseSkillSet reader and any other caller. A missing key or value
    /// leaves that member as the new instance has it.
    /// </summary>
    private static global::S1.KIVIStruct Read(global::S1.KIVIStruct obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVIStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVIStruct)typedObject;
                    }
                    int key = reader.ReadInt32();
                    obj.key = key;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVIStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVIStruct)typedObject;
                    }
                    // A later field-2 entry replaces the earlier value, so 2=4 followed by 2=9
                    // ends with 9.
                    int val = reader.ReadInt32();
                    obj.value = val;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVIStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVIStruct)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.KIVIStruct();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.KIVIStruct)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes an Int32 key as field 1 when it is non-zero, and a string value as field 2 when it is
    /// neither null nor empty.
    /// </summary>
    private static void Write(global::S1.KIVSStruct obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.KIVSStruct))
            ThrowUnexpectedSubtype(typeof(global::S1.KIVSStruct), obj.GetType());
        int key = obj.key;
        if (key != 0)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
        }
        string val = obj.value;
        // Null and empty strings are both skipped, so after a round trip they cannot be told
        // apart.
        if (val != null && val != "")
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(val, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads KIVSStruct into obj, or into a new instance if obj is null.
    /// </summary>
    private static global::S1.KIVSStruct Read(global::S1.KIVSStruct obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVSStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVSStruct)typedObject;
                    }
                    int key = reader.ReadInt32();
                    obj.key = key;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVSStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVSStruct)typedObject;
                    }
                    // A null result keeps the previous value. An empty string replaces it.
                    string val = reader.ReadString();
                    if (val != null)
                        obj.value = val;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.KIVSStruct();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.KIVSStruct)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.KIVSStruct();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.KIVSStruct)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// The MailType writer always writes the field-1 header. The wire values run from 0 to 4 in
    /// member order: NormalSystem, GM, ArenaPromotion, ArenaDailyRewards, GiftCode.
    /// </summary>
    private static void Write(global::S1.MailType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case global::S1.MailType.NormalSystem:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::S1.MailType.GM:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::S1.MailType.ArenaPromotion:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::S1.MailType.ArenaDailyRewards:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::S1.MailType.GiftCode:
                ProtoWriter.WriteInt32(4, writer);
                break;
            // Any value outside the five mapped members, for example a cast integer 7, goes to
            // ThrowEnumException after the header is already out.
            default:
                ProtoWriter.ThrowEnumException(writer, (object)obj);
                break;
        }
    }
    /// <summary>
    /// Reads a varint and maps 0 through 4 back to the members. Wire 0 decodes to NormalSystem,
    /// while 5 or a negative number goes to ThrowEnumException.
    /// </summary>
    private static global::S1.MailType Read(global::S1.MailType obj, ProtoReader reader)
    {
        global::S1.MailType mailType = new global::S1.MailType();
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                mailType = global::S1.MailType.NormalSystem;
                break;
            case 1:
                mailType = global::S1.MailType.GM;
                break;
            case 2:
                mailType = global::S1.MailType.ArenaPromotion;
                break;
            case 3:
                mailType = global::S1.MailType.ArenaDailyRewards;
                break;
            case 4:
                mailType = global::S1.MailType.GiftCode;
                break;
            default:
                reader.ThrowEnumException(typeof(global::S1.MailType), num);
                break;
        }
        return mailType;
    }
    /// <summary>
    /// Writes MainBody. msgId is always written as field 1, even when it is 0. The remaining fields
    /// each have their own rule for when they are left out.
    /// </summary>
    private static void Write(global::S1.MainBody obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.MainBody))
            ThrowUnexpectedSubtype(typeof(global::S1.MainBody), obj.GetType());
        int msgId = obj.msgId;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(msgId, writer);
        string id = obj.id;
        // Only null is skipped here, unlike token, so an empty id is still written as field 2 with
        // length 0.
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string token = obj.token;
        // token needs to be non-empty to be written as field 3.
        if (token != null && token != "")
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(token, writer);
        }
        byte[] body = obj.body;
        // body is written whenever it is non-null, so an empty array still produces a zero-length
        // field 4.
        if (body != null)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteBytes(body, writer);
        }
        // time and order are 64-bit varints, written as fields 5 and 6 only when non-zero.
        long time = obj.time;
        if (time != 0L)
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(time, writer);
        }
        long order = obj.order;
        if (order != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(order, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads MainBody fields 1 to 6. Strings and varints overwrite earlier values, while field 4 is
    /// appended.
    /// </summary>
    private static global::S1.MainBody Read(global::S1.MainBody obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    int msgId = reader.ReadInt32();
                    obj.msgId = msgId;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    string id = reader.ReadString();
                    if (id != null)
                        obj.id = id;
                    break;
                case 3:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    // A null token keeps the previous value. An empty string replaces it.
                    string token = reader.ReadString();
                    if (token != null)
                        obj.token = token;
                    break;
                case 4:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    // AppendBytes is given the current body, so repeated field-4 entries are
                    // joined onto it instead of replacing it. For example, 3 bytes followed by 2
                    // bytes give a 5-byte body. A body already present on an obj passed in by the
                    // caller is extended the same way.
                    byte[] body = ProtoReader.AppendBytes(obj.body, reader);
                    if (body != null)
                        obj.body = body;
                    break;
                case 5:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    // The time on field 5 is read as a 64-bit varint, and a later occurrence
                    // overwrites it.
                    long time = reader.ReadInt64();
                    obj.time = time;
                    break;
                case 6:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    long order = reader.ReadInt64();
                    obj.order = order;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.MainBody();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.MainBody)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        if (obj == null)
        {
            object typedObject = new global::S1.MainBody();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.MainBody)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes MarketType as a field-1 varint. BlackMarket is 1, Shop is 2, and any other value goes
    /// to ThrowEnumException after the header.
    /// </summary>
    private static void Write(global::S1.MarketType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Global is 1 and EvlaTec is 2. No value is mapped to 0, so 0 throws on read.
        switch (obj)
        {
            case global::S1.MarketType.BlackMarket:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::S1.MarketType.Shop:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)obj);
                break;
        }
    }
    /// <summary>
    /// Reads the varint and maps 1 to BlackMarket and 2 to Shop. Every other value goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::S1.MarketType Read(global::S1.MarketType obj, ProtoReader reader)
    {
        global::S1.MarketType marketType = new global::S1.MarketType();
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                marketType = global::S1.MarketType.BlackMarket;
                break;
            case 2:
                marketType = global::S1.MarketType.Shop;
                break;
            default:
                reader.ThrowEnumException(typeof(global::S1.MarketType), num);
                break;
        }
        return marketType;
    }
    /// <summary>
    /// NotificationType has a single mapped member, BagFreeSpaceNotEnough, which is written as 1.
    /// Every other value goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::S1.NotificationType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (obj == global::S1.NotificationType.BagFreeSpaceNotEnough)
            ProtoWriter.WriteInt32(1, writer);
        else
            ProtoWriter.ThrowEnumException(writer, (object)obj);
    }
    /// <summary>
    /// Reads a varint. Only 1 maps to BagFreeSpaceNotEnough, and any other value, including 0, goes
    /// to ThrowEnumException.
    /// </summary>
    private static global::S1.NotificationType Read(global::S1.NotificationType obj, ProtoReader reader)
    {
        global::S1.NotificationType notificationType = new global::S1.NotificationType();
        int num = reader.ReadInt32();
        switch (num)
        {
            case 1:
                notificationType = global::S1.NotificationType.BagFreeSpaceNotEnough;
                break;
            default:
                reader.ThrowEnumException(typeof(global::S1.NotificationType), num);
                break;
        }
        return notificationType;
    }
    /// <summary>
    /// Writes SCAccountData. Each player record becomes a length-delimited field-1 entry encoded by
    /// the SCPlayerData overload, and limit follows as field 2 when non-zero.
    /// </summary>
    private static void Write(global::S1.SCAccountData obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.SCAccountData))
            ThrowUnexpectedSubtype(typeof(global::S1.SCAccountData), obj.GetType());
        List<global::S1.SCPlayerData> datas = obj.datas;
        if (datas != null)
        {
            using (List<global::S1.SCPlayerData>.Enumerator enumerator = datas.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::S1.SCPlayerData subItem = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The nested Write must run between StartSubItem and EndSubItem so that the
                    // token can record the record's encoded length.
                    SubItemToken token = ProtoWriter.StartSubItem((object)subItem, writer);
                    S1Serializer.Write(subItem, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        int limit = obj.limit;
        if (limit != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(limit, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads SCAccountData. Runs of field-1 entries each hold a nested SCPlayerData, and field 2
    /// holds limit.
    /// </summary>
    private static global::S1.SCAccountData Read(global::S1.SCAccountData obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountData();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountData)typedObject;
                    }
                    // When datas is null, a local list is created, and the records read in this
                    // case are added to it.
                    List<global::S1.SCPlayerData> datas = obj.datas;
                    if (datas == null)
                        datas = new List<global::S1.SCPlayerData>();
                    // Consecutive field-1 headers are consumed by the do/while through
                    // TryReadFieldHeader. A different field number in between ends the run, and
                    // the outer loop picks it up.
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<global::S1.SCPlayerData> local1 = datas;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the SCPlayerData reader create a fresh record for
                        // each entry. StartSubItem limits it to that entry's bytes.
                        global::S1.SCPlayerData local2 = S1Serializer.Read((global::S1.SCPlayerData) null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        local1.Add(local2);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    continue;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountData();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountData)typedObject;
                    }
                    // limit is assigned each time field 2 appears, so the last value read wins.
                    int limit = reader.ReadInt32();
                    obj.limit = limit;
                    continue;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountData();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountData)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        }
        if (obj == null)
        {
            object typedObject = new global::S1.SCAccountData();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.SCAccountData)typedObject;
        }
        return obj;
    }
    /// <summary>
    /// Writes SCAccountSession. id and token are written only when non-empty, and time as a 64-bit
    /// varint only when non-zero. For example, a session with only time set writes field 3 alone,
    /// followed by any extension data.
    /// </summary>
    private static void Write(global::S1.SCAccountSession obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::S1.SCAccountSession))
            ThrowUnexpectedSubtype(typeof(global::S1.SCAccountSession), obj.GetType());
        string id = obj.id;
        if (id != null && id != "")
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string token = obj.token;
        if (token != null && token != "")
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(token, writer);
        }
        long time = obj.time;
        if (time != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(time, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads SCAccountSession fields 1 to 3 into obj, or into a new registered instance. Other
    /// field numbers are kept as extension data.
    /// </summary>
    private static global::S1.SCAccountSession Read(global::S1.SCAccountSession obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountSession();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountSession)typedObject;
                    }
                    // A null id leaves any existing value in place. An empty string replaces it.
                    string id = reader.ReadString();
                    if (id != null)
                        obj.id = id;
                    break;
                case 2:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountSession();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountSession)typedObject;
                    }
                    string token = reader.ReadString();
                    if (token != null)
                        obj.token = token;
                    break;
                case 3:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountSession();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountSession)typedObject;
                    }
                    // A later field-3 entry overwrites the earlier time.
                    long time = reader.ReadInt64();
                    obj.time = time;
                    break;
                default:
                    if (obj == null)
                    {
                        object typedObject = new global::S1.SCAccountSession();
                        ProtoReader.NoteObject(typedObject, reader);
                        obj = (global::S1.SCAccountSession)typedObject;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        // Input with no fields still produces a registered, non-null SCAccountSession.
        if (obj == null)
        {
            object typedObject = new global::S1.SCAccountSession();
            ProtoReader.NoteObject(typedObject, reader);
            obj = (global::S1.SCAccountSession)typedObject;
        }
        return obj;
    }
}
