/*
 * Converts several S1 message types between objects and protocol buffer bytes for the S1Serializer
 * model. Most types have a static Write and a static Read. SCPlayerTitan has only a Read here, and
 * the SkillSlots enum has only a Write. Write rejects any runtime subclass, skips fields left at
 * zero, null or empty, emits fields in ascending field number, and ends by appending stored
 * extension data. Read pulls field headers until the reader reports the end, creates the target on
 * first use and registers it with NoteObject, and routes unknown fields into extension data.
 * SCVersionData nests SCResource entries by calling the SCResource Write and Read inside sub-item
 * tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class S1Serializer : TypeModel
{
    
/// <summary>
/// Fills obj from the reader, or builds a new SCPlayerTitan when obj is null. It handles fields 1
/// to 4 (int64, bool, bool, int32) and returns the populated instance.
/// </summary>
private static global::S1.SCPlayerTitan Read(global::S1.SCPlayerTitan obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
    // sub-item, so the loop stops there. Each positive result is the field number that selects a
    // case below.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                // The instance is created only when the first field arrives, so every case repeats
                // this block. NoteObject registers the new object with the reader before any of
                // its fields are read, which lets reference tracking see it.
                if (obj == null)
                {
                    
                    global::S1.SCPlayerTitan sCPlayerTitan = new global::S1.SCPlayerTitan();
                    ProtoReader.NoteObject(sCPlayerTitan, reader);
                    obj = sCPlayerTitan;
                }
                // Field 1 is read as a 64-bit integer and overwrites any value already on obj. A
                // repeated field 1 therefore leaves the last value.
                long lastResetTime = reader.ReadInt64();
                obj.lastResetTime = lastResetTime;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerTitan sCPlayerTitan2 = new global::S1.SCPlayerTitan();
                    ProtoReader.NoteObject(sCPlayerTitan2, reader);
                    obj = sCPlayerTitan2;
                }
                // A boolean field is carried as a varint, and ReadBoolean turns it into true or
                // false.
                bool win = reader.ReadBoolean();
                obj.win = win;
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerTitan sCPlayerTitan4 = new global::S1.SCPlayerTitan();
                    ProtoReader.NoteObject(sCPlayerTitan4, reader);
                    obj = sCPlayerTitan4;
                }
                bool normalReward = reader.ReadBoolean();
                obj.normalReward = normalReward;
                continue;
            case 4:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerTitan sCPlayerTitan3 = new global::S1.SCPlayerTitan();
                    ProtoReader.NoteObject(sCPlayerTitan3, reader);
                    obj = sCPlayerTitan3;
                }
                // Field 4 is read as a 32-bit integer. Each case ends with continue, so the
                // extension code after the switch is never reached for a known field.
                int vipReward = reader.ReadInt32();
                obj.vipReward = vipReward;
                continue;
        }
        // Control reaches this point only for field numbers that no case handles. The object may
        // still be null if an unknown field is the first one in the message.
        if (obj == null)
        {
            
            global::S1.SCPlayerTitan sCPlayerTitan6 = new global::S1.SCPlayerTitan();
            ProtoReader.NoteObject(sCPlayerTitan6, reader);
            obj = sCPlayerTitan6;
        }
        // The unknown field's data is stored on obj rather than dropped.
        // ProtoWriter.AppendExtensionData in a Write method can then emit it again.
        reader.AppendExtensionData(obj);
    }
    // A message with no fields never enters the loop body. This block still returns a fresh
    // registered instance, so the method never returns null.
    if (obj == null)
    {
        
        global::S1.SCPlayerTitan sCPlayerTitan5 = new global::S1.SCPlayerTitan();
        ProtoReader.NoteObject(sCPlayerTitan5, reader);
        obj = sCPlayerTitan5;
    }
    return obj;
}

/// <summary>
/// Writes an SCPlayerVip. diamond and level go out as varints in fields 1 and 2, and each history
/// entry goes out as its own field 3.
/// </summary>
private static void Write(global::S1.SCPlayerVip obj, ProtoBuf.ProtoWriter writer)
{
    
    // Only the exact type is accepted. A derived object throws before any bytes are written,
    // because this method knows only the base type's fields.
    if (obj.GetType() != typeof(global::S1.SCPlayerVip))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerVip), obj.GetType());
    }
    int diamond;
    // A zero value is not written at all, so a reader leaves the field at its default. For
    // example, diamond = 150 gives tag byte 8 ((1 << 3) | 0) followed by the varint bytes 0x96
    // 0x01.
    if ((diamond = obj.diamond) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(diamond, writer);
    }
    int level;
    if ((level = obj.level) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteInt32 on a varint sign-extends negative values. A negative level therefore takes
        // ten bytes on the wire.
        ProtoWriter.WriteInt32(level, writer);
    }
    // A null history writes nothing. An empty list also writes nothing, because the loop body
    // never runs.
    if (obj.history != null)
    {
        
        // Entries are written unpacked, with a header before each value. For example, history [5,
        // 7] becomes 24, 5, 24, 7, where 24 is (3 << 3) | 0.
        foreach (int num in obj.history)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
    }
    // Extension data goes after all known fields. Unknown fields captured by Read are therefore
    // written back at the end of the message.
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCPlayerVip. Fields 1 and 2 are read as int32, and field 3 accepts both the
/// unpacked and the packed list layout.
/// </summary>
private static global::S1.SCPlayerVip Read(global::S1.SCPlayerVip obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerVip sCPlayerVip = new global::S1.SCPlayerVip();
                    ProtoReader.NoteObject(sCPlayerVip, reader);
                    obj = sCPlayerVip;
                }
                int diamond = reader.ReadInt32();
                obj.diamond = diamond;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerVip sCPlayerVip2 = new global::S1.SCPlayerVip();
                    ProtoReader.NoteObject(sCPlayerVip2, reader);
                    obj = sCPlayerVip2;
                }
                int level = reader.ReadInt32();
                obj.level = level;
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCPlayerVip sCPlayerVip3 = new global::S1.SCPlayerVip();
                    ProtoReader.NoteObject(sCPlayerVip3, reader);
                    obj = sCPlayerVip3;
                }
                // The collection that receives the values is the list already on obj. When that
                // list is null, a new empty list is used instead.
                List<int> history = obj.history;
                if (history == null)
                {
                    
                    history = new List<int>();
                }
                // Any wire type other than String means the unpacked layout. The do-while first
                // reads the value whose header was already consumed. TryReadFieldHeader then
                // consumes the next header only if it is field 3 again, so a run of adjacent
                // entries is read in one pass.
                if (reader.WireType != WireType.String)
                {
                    
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        history.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                
                // The packed layout is one length-delimited block of varints. StartSubItem limits
                // the reader to that block, and HasSubValue stays true while bytes remain. For
                // example, 26, 2, 5, 7 yields the values 5 and 7, where 26 is (3 << 3) | 2 and 2
                // is the block length.
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                while (ProtoReader.HasSubValue(WireType.Variant, reader))
                {
                    
                    history.Add(reader.ReadInt32());
                }
                // EndSubItem pairs with the token from StartSubItem and restores the outer
                // message's limit. Without it, later fields would be read against the block's end.
                ProtoReader.EndSubItem(subItemToken, reader);
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCPlayerVip sCPlayerVip4 = new global::S1.SCPlayerVip();
            ProtoReader.NoteObject(sCPlayerVip4, reader);
            obj = sCPlayerVip4;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCPlayerVip sCPlayerVip5 = new global::S1.SCPlayerVip();
        ProtoReader.NoteObject(sCPlayerVip5, reader);
        obj = sCPlayerVip5;
    }
    return obj;
}

/// <summary>
/// Writes an SCPowerRanking. order, power and medal go out as varints in fields 1, 4 and 5, and id
/// and name as strings in fields 2 and 3.
/// </summary>
private static void Write(global::S1.SCPowerRanking obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCPowerRanking))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPowerRanking), obj.GetType());
    }
    int order;
    if ((order = obj.order) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(order, writer);
    }
    string id;
    // Both null and the empty string are skipped, so a reader cannot tell the two apart. A
    // non-empty id is written with tag 18 ((2 << 3) | 2), then its byte length, then its UTF-8
    // bytes.
    if ((id = obj.id) != null && id != "")
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(id, writer);
    }
    string name;
    if ((name = obj.name) != null && name != "")
    {
        
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
    }
    int power;
    if ((power = obj.power) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(power, writer);
    }
    int medal;
    if ((medal = obj.medal) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(medal, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCPowerRanking from fields 1 to 5. Unknown numbers go to extension data.
/// </summary>
private static global::S1.SCPowerRanking Read(global::S1.SCPowerRanking obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCPowerRanking sCPowerRanking = new global::S1.SCPowerRanking();
                    ProtoReader.NoteObject(sCPowerRanking, reader);
                    obj = sCPowerRanking;
                }
                int order = reader.ReadInt32();
                obj.order = order;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCPowerRanking sCPowerRanking2 = new global::S1.SCPowerRanking();
                    ProtoReader.NoteObject(sCPowerRanking2, reader);
                    obj = sCPowerRanking2;
                }
                // The string is assigned only when ReadString gives a non-null value. Otherwise
                // the value already on obj stays in place.
                string id = reader.ReadString();
                if (id != null)
                {
                    
                    obj.id = id;
                }
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCPowerRanking sCPowerRanking3 = new global::S1.SCPowerRanking();
                    ProtoReader.NoteObject(sCPowerRanking3, reader);
                    obj = sCPowerRanking3;
                }
                string name = reader.ReadString();
                if (name != null)
                {
                    
                    obj.name = name;
                }
                continue;
            case 4:
                if (obj == null)
                {
                    
                    global::S1.SCPowerRanking sCPowerRanking5 = new global::S1.SCPowerRanking();
                    ProtoReader.NoteObject(sCPowerRanking5, reader);
                    obj = sCPowerRanking5;
                }
                int power = reader.ReadInt32();
                obj.power = power;
                continue;
            case 5:
                if (obj == null)
                {
                    
                    global::S1.SCPowerRanking sCPowerRanking4 = new global::S1.SCPowerRanking();
                    ProtoReader.NoteObject(sCPowerRanking4, reader);
                    obj = sCPowerRanking4;
                }
                int medal = reader.ReadInt32();
                obj.medal = medal;
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCPowerRanking sCPowerRanking6 = new global::S1.SCPowerRanking();
            ProtoReader.NoteObject(sCPowerRanking6, reader);
            obj = sCPowerRanking6;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCPowerRanking sCPowerRanking7 = new global::S1.SCPowerRanking();
        ProtoReader.NoteObject(sCPowerRanking7, reader);
        obj = sCPowerRanking7;
    }
    return obj;
}

/// <summary>
/// Writes an SCResource: name and md5 as strings in fields 1 and 2, and size as a 64-bit varint in
/// field 3. SCVersionData's Write also calls it for each entry in its resources list.
/// </summary>
private static void Write(global::S1.SCResource obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCResource))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCResource), obj.GetType());
    }
    string name;
    if ((name = obj.name) != null && name != "")
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
    }
    string md;
    if ((md = obj.md5) != null && md != "")
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(md, writer);
    }
    long size;
    // size is compared with 0L and skipped when zero. Any other value, including a negative one,
    // is written with WriteInt64.
    if ((size = obj.size) != 0L)
    {
        
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(size, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCResource. SCVersionData's Read calls it with a null obj, so each list
/// entry gets its own new instance registered through NoteObject.
/// </summary>
private static global::S1.SCResource Read(global::S1.SCResource obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCResource sCResource = new global::S1.SCResource();
                    ProtoReader.NoteObject(sCResource, reader);
                    obj = sCResource;
                }
                string name = reader.ReadString();
                if (name != null)
                {
                    
                    obj.name = name;
                }
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCResource sCResource2 = new global::S1.SCResource();
                    ProtoReader.NoteObject(sCResource2, reader);
                    obj = sCResource2;
                }
                string md = reader.ReadString();
                if (md != null)
                {
                    
                    obj.md5 = md;
                }
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCResource sCResource3 = new global::S1.SCResource();
                    ProtoReader.NoteObject(sCResource3, reader);
                    obj = sCResource3;
                }
                long size = reader.ReadInt64();
                obj.size = size;
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCResource sCResource4 = new global::S1.SCResource();
            ProtoReader.NoteObject(sCResource4, reader);
            obj = sCResource4;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCResource sCResource5 = new global::S1.SCResource();
        ProtoReader.NoteObject(sCResource5, reader);
        obj = sCResource5;
    }
    return obj;
}

/// <summary>
/// Writes an SCRoundEndSuccess, whose single known field is id as a varint in field 1.
/// </summary>
private static void Write(global::S1.SCRoundEndSuccess obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCRoundEndSuccess))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCRoundEndSuccess), obj.GetType());
    }
    int id;
    if ((id = obj.id) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Reads an SCRoundEndSuccess. With only one known field, an if/else takes the place of the switch
/// used elsewhere.
/// </summary>
private static global::S1.SCRoundEndSuccess Read(global::S1.SCRoundEndSuccess obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        // Field 1 sets id. Every other field number goes to the else branch and is kept as
        // extension data.
        if (num == 1)
        {
            
            if (obj == null)
            {
                
                global::S1.SCRoundEndSuccess sCRoundEndSuccess = new global::S1.SCRoundEndSuccess();
                ProtoReader.NoteObject(sCRoundEndSuccess, reader);
                obj = sCRoundEndSuccess;
            }
            int id = reader.ReadInt32();
            obj.id = id;
        }
        else
        {
            if (obj == null)
            {
                
                global::S1.SCRoundEndSuccess sCRoundEndSuccess2 = new global::S1.SCRoundEndSuccess();
                ProtoReader.NoteObject(sCRoundEndSuccess2, reader);
                obj = sCRoundEndSuccess2;
            }
            reader.AppendExtensionData(obj);
        }
    }
    if (obj == null)
    {
        
        global::S1.SCRoundEndSuccess sCRoundEndSuccess3 = new global::S1.SCRoundEndSuccess();
        ProtoReader.NoteObject(sCRoundEndSuccess3, reader);
        obj = sCRoundEndSuccess3;
    }
    return obj;
}

/// <summary>
/// Writes an SCServerList: id and status as varints in fields 1 and 4, and name and url as strings
/// in fields 2 and 3.
/// </summary>
private static void Write(global::S1.SCServerList obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCServerList))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCServerList), obj.GetType());
    }
    int id;
    if ((id = obj.id) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
    }
    string text;
    // The name value is held in the local text. As with the other strings, it is written only when
    // it is neither null nor empty.
    if ((text = obj.name) != null && text != "")
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(text, writer);
    }
    string url;
    if ((url = obj.url) != null && url != "")
    {
        
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(url, writer);
    }
    int status;
    if ((status = obj.status) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(status, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCServerList from fields 1 to 4. The string fields keep their existing value
/// when ReadString gives null.
/// </summary>
private static global::S1.SCServerList Read(global::S1.SCServerList obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCServerList sCServerList = new global::S1.SCServerList();
                    ProtoReader.NoteObject(sCServerList, reader);
                    obj = sCServerList;
                }
                int id = reader.ReadInt32();
                obj.id = id;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCServerList sCServerList2 = new global::S1.SCServerList();
                    ProtoReader.NoteObject(sCServerList2, reader);
                    obj = sCServerList2;
                }
                string name = reader.ReadString();
                if (name != null)
                {
                    
                    obj.name = name;
                }
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCServerList sCServerList3 = new global::S1.SCServerList();
                    ProtoReader.NoteObject(sCServerList3, reader);
                    obj = sCServerList3;
                }
                string url = reader.ReadString();
                if (url != null)
                {
                    
                    obj.url = url;
                }
                continue;
            case 4:
                if (obj == null)
                {
                    
                    global::S1.SCServerList sCServerList4 = new global::S1.SCServerList();
                    ProtoReader.NoteObject(sCServerList4, reader);
                    obj = sCServerList4;
                }
                int status = reader.ReadInt32();
                obj.status = status;
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCServerList sCServerList5 = new global::S1.SCServerList();
            ProtoReader.NoteObject(sCServerList5, reader);
            obj = sCServerList5;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCServerList sCServerList6 = new global::S1.SCServerList();
        ProtoReader.NoteObject(sCServerList6, reader);
        obj = sCServerList6;
    }
    return obj;
}

/// <summary>
/// Writes an SCServerTime: time as a 64-bit varint in field 1 and offset as a 32-bit varint in
/// field 2. Each is skipped when zero.
/// </summary>
private static void Write(global::S1.SCServerTime obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCServerTime))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCServerTime), obj.GetType());
    }
    long time;
    if ((time = obj.time) != 0L)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(time, writer);
    }
    int offset;
    if ((offset = obj.offset) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(offset, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCServerTime. Field 1 is read with ReadInt64 and field 2 with ReadInt32,
/// matching the widths Write uses.
/// </summary>
private static global::S1.SCServerTime Read(global::S1.SCServerTime obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCServerTime sCServerTime = new global::S1.SCServerTime();
                    ProtoReader.NoteObject(sCServerTime, reader);
                    obj = sCServerTime;
                }
                long time = reader.ReadInt64();
                obj.time = time;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCServerTime sCServerTime2 = new global::S1.SCServerTime();
                    ProtoReader.NoteObject(sCServerTime2, reader);
                    obj = sCServerTime2;
                }
                int offset = reader.ReadInt32();
                obj.offset = offset;
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCServerTime sCServerTime3 = new global::S1.SCServerTime();
            ProtoReader.NoteObject(sCServerTime3, reader);
            obj = sCServerTime3;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCServerTime sCServerTime4 = new global::S1.SCServerTime();
        ProtoReader.NoteObject(sCServerTime4, reader);
        obj = sCServerTime4;
    }
    return obj;
}

/// <summary>
/// Writes an SCShowItem: id and number as varints in fields 1 and 2, and instanceId as a string in
/// field 3.
/// </summary>
private static void Write(global::S1.SCShowItem obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCShowItem))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCShowItem), obj.GetType());
    }
    int id;
    if ((id = obj.id) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
    }
    int num;
    // The local num holds obj.number. It is written only when nonzero, so a count of 0 never
    // reaches the wire.
    if ((num = obj.number) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
    }
    string instanceId;
    if ((instanceId = obj.instanceId) != null && instanceId != "")
    {
        
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(instanceId, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCShowItem from fields 1 to 3. Unknown field numbers are kept as extension
/// data.
/// </summary>
private static global::S1.SCShowItem Read(global::S1.SCShowItem obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCShowItem sCShowItem = new global::S1.SCShowItem();
                    ProtoReader.NoteObject(sCShowItem, reader);
                    obj = sCShowItem;
                }
                int id = reader.ReadInt32();
                obj.id = id;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCShowItem sCShowItem2 = new global::S1.SCShowItem();
                    ProtoReader.NoteObject(sCShowItem2, reader);
                    obj = sCShowItem2;
                }
                int number = reader.ReadInt32();
                obj.number = number;
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCShowItem sCShowItem3 = new global::S1.SCShowItem();
                    ProtoReader.NoteObject(sCShowItem3, reader);
                    obj = sCShowItem3;
                }
                string instanceId = reader.ReadString();
                if (instanceId != null)
                {
                    
                    obj.instanceId = instanceId;
                }
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCShowItem sCShowItem4 = new global::S1.SCShowItem();
            ProtoReader.NoteObject(sCShowItem4, reader);
            obj = sCShowItem4;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCShowItem sCShowItem5 = new global::S1.SCShowItem();
        ProtoReader.NoteObject(sCShowItem5, reader);
        obj = sCShowItem5;
    }
    return obj;
}

/// <summary>
/// Writes an SCSignInData: day as a 32-bit varint in field 1 and receivedTime as a 64-bit varint in
/// field 2.
/// </summary>
private static void Write(global::S1.SCSignInData obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCSignInData))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCSignInData), obj.GetType());
    }
    int day;
    if ((day = obj.day) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(day, writer);
    }
    long receivedTime;
    if ((receivedTime = obj.receivedTime) != 0L)
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(receivedTime, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCSignInData. The widths used here, ReadInt32 for field 1 and ReadInt64 for
/// field 2, mirror its Write.
/// </summary>
private static global::S1.SCSignInData Read(global::S1.SCSignInData obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCSignInData sCSignInData = new global::S1.SCSignInData();
                    ProtoReader.NoteObject(sCSignInData, reader);
                    obj = sCSignInData;
                }
                int day = reader.ReadInt32();
                obj.day = day;
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCSignInData sCSignInData2 = new global::S1.SCSignInData();
                    ProtoReader.NoteObject(sCSignInData2, reader);
                    obj = sCSignInData2;
                }
                long receivedTime = reader.ReadInt64();
                obj.receivedTime = receivedTime;
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCSignInData sCSignInData3 = new global::S1.SCSignInData();
            ProtoReader.NoteObject(sCSignInData3, reader);
            obj = sCSignInData3;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCSignInData sCSignInData4 = new global::S1.SCSignInData();
        ProtoReader.NoteObject(sCSignInData4, reader);
        obj = sCSignInData4;
    }
    return obj;
}

/// <summary>
/// Writes an SCVersionData. Fields 1 and 6 are strings, fields 2 to 5 are int32 varints, and field
/// 7 repeats once per SCResource entry.
/// </summary>
private static void Write(global::S1.SCVersionData obj, ProtoBuf.ProtoWriter writer)
{
    
    if (obj.GetType() != typeof(global::S1.SCVersionData))
    {
        
        TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCVersionData), obj.GetType());
    }
    string url;
    if ((url = obj.url) != null && url != "")
    {
        
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(url, writer);
    }
    int version;
    // The four integer fields in 2 to 5 are each tested on their own. Only the nonzero ones are
    // written, so any subset can appear.
    if ((version = obj.projectVersion) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version, writer);
    }
    int version2;
    if ((version2 = obj.serverVersion) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version2, writer);
    }
    int version3;
    if ((version3 = obj.clientVersion) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version3, writer);
    }
    int version4;
    if ((version4 = obj.resourceVersion) != 0)
    {
        
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version4, writer);
    }
    string clientUrl;
    if ((clientUrl = obj.clientUrl) != null && clientUrl != "")
    {
        
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(clientUrl, writer);
    }
    // A null resources list writes no field 7 at all. An empty list does the same, since its loop
    // body never runs.
    if (obj.resources != null)
    {
        
        foreach (global::S1.SCResource scresource in obj.resources)
        {
            // Each entry is written as a length-delimited field 7, with tag byte 58 ((7 << 3) |
            // 2). A list of three entries therefore gives three separate field 7 records.
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            // The token from StartSubItem frames the entry so its length prefix matches the bytes
            // that the nested Write produces. EndSubItem must close that same token after the
            // nested call returns.
            SubItemToken token = ProtoWriter.StartSubItem(scresource, writer);
            // This resolves to the SCResource overload, which runs its own exact-type check and
            // appends that entry's own extension data.
            Write(scresource, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Fills or creates an SCVersionData from fields 1 to 7. Field 7 reads a run of nested SCResource
/// entries.
/// </summary>
private static global::S1.SCVersionData Read(global::S1.SCVersionData obj, ProtoBuf.ProtoReader reader)
{
    
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
        
        // text is shared by cases 1 and 6, which both read a string but assign it to different
        // fields.
        string text;
        switch (num)
        {
            case 1:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData, reader);
                    obj = sCVersionData;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    
                    obj.url = text;
                }
                continue;
            case 2:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData2 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData2, reader);
                    obj = sCVersionData2;
                }
                int version = reader.ReadInt32();
                obj.projectVersion = version;
                continue;
            case 3:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData3 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData3, reader);
                    obj = sCVersionData3;
                }
                int version2 = reader.ReadInt32();
                obj.serverVersion = version2;
                continue;
            case 4:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData4 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData4, reader);
                    obj = sCVersionData4;
                }
                int version3 = reader.ReadInt32();
                obj.clientVersion = version3;
                continue;
            case 5:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData6 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData6, reader);
                    obj = sCVersionData6;
                }
                int version4 = reader.ReadInt32();
                obj.resourceVersion = version4;
                continue;
            case 6:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData5 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData5, reader);
                    obj = sCVersionData5;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    
                    obj.clientUrl = text;
                }
                continue;
            case 7:
                if (obj == null)
                {
                    
                    global::S1.SCVersionData sCVersionData7 = new global::S1.SCVersionData();
                    ProtoReader.NoteObject(sCVersionData7, reader);
                    obj = sCVersionData7;
                }
                // The entries are added to the list already on obj. When that list is null, a new
                // empty list is used instead.
                List<global::S1.SCResource> list = obj.resources;
                if (list == null)
                {
                    
                    list = new List<global::S1.SCResource>();
                }
                // The current field number, 7, is captured so that TryReadFieldHeader continues
                // only over further field 7 headers.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // StartSubItem bounds the reader to this entry's length. The nested Read's
                    // ReadFieldHeader then returns 0 at the entry's end instead of reading on into
                    // SCVersionData's own fields.
                    SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                    // The cast picks the SCResource overload. Passing null makes that Read build a
                    // new instance for each entry.
                    global::S1.SCResource item = Read((global::S1.SCResource)null, reader);
                    // EndSubItem restores the outer limit before the next header is tried. Its
                    // token must be the one returned by StartSubItem just above.
                    ProtoReader.EndSubItem(subItemToken, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
        }
        if (obj == null)
        {
            
            global::S1.SCVersionData sCVersionData8 = new global::S1.SCVersionData();
            ProtoReader.NoteObject(sCVersionData8, reader);
            obj = sCVersionData8;
        }
        reader.AppendExtensionData(obj);
    }
    if (obj == null)
    {
        
        global::S1.SCVersionData sCVersionData9 = new global::S1.SCVersionData();
        ProtoReader.NoteObject(sCVersionData9, reader);
        obj = sCVersionData9;
    }
    return obj;
}

/// <summary>
/// Writes a SkillSlots value as field 1 with a fixed number per member, from 1 to 7. The numbers
/// come from this chain and not from the enum's own underlying values.
/// </summary>
private static void Write(global::S1.SkillSlots obj, ProtoBuf.ProtoWriter writer)
{
    // The header is written first, before any value is matched. Each branch below only supplies
    // the number that follows it.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // Members are checked in order, and the first match writes its number and returns. For
    // example, FZJN1 produces the bytes 8 and then 4.
    if (obj == global::S1.SkillSlots.TJJN1)
    {
        
        ProtoWriter.WriteInt32(1, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.BFJN1)
    {
        
        ProtoWriter.WriteInt32(2, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.BFJN2)
    {
        
        ProtoWriter.WriteInt32(3, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.FZJN1)
    {
        
        ProtoWriter.WriteInt32(4, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.TXJN1)
    {
        
        ProtoWriter.WriteInt32(5, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.TXJN2)
    {
        
        ProtoWriter.WriteInt32(6, writer);
        return;
    }
    if (obj == global::S1.SkillSlots.TXJN3)
    {
        
        ProtoWriter.WriteInt32(7, writer);
        return;
    }
    // Any value that matches none of the seven members, such as an unlisted number cast to
    // SkillSlots, reaches ThrowEnumException.
    ProtoWriter.ThrowEnumException(writer, obj);
}
}
