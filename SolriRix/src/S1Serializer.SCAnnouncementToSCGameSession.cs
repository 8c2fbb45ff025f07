public sealed partial class S1Serializer : global::ProtoBuf.Meta.TypeModel {
    private static void Write(global::S1.SCAnnouncement instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A subclass instance throws here instead of being
        // written with only the members this method knows about.
        if ((object)instance.GetType() != typeof(global::S1.SCAnnouncement)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCAnnouncement), instance.GetType());
        var tmp = instance.content;
        if(tmp != null) {
        // Null and empty are treated alike and both write nothing, so a reader cannot tell them
        // apart. After reading, content keeps whatever value the new object's constructor gave it.
        if(tmp != "") {
        // The header byte is (1 << 3) | 2 = 0x0A, marking field 1 as length-delimited. The UTF-8
        // byte length and then the bytes follow it.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
}
        }
        // Writes the fields kept by an earlier Read's default case, placed after the known fields.
        // This lets unrecognised data survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads into the given instance, or into a new one when null. Fields found in the stream
    /// overwrite the instance's values, and fields not found leave them as they were.
    /// </summary>
    private static global::S1.SCAnnouncement Read(global::S1.SCAnnouncement instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
        // which ends the loop. Fields may arrive in any order, and a scalar field seen twice keeps
        // its last value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    // The object is created only when the first field arrives, and it is
                    // registered with the reader through NoteObject before any member is filled.
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCAnnouncement(), source);
                    {
                        string val = source.ReadString();
                        // A null result leaves the current content untouched.
                        if(val != null) instance.content = val;
                    }
                    break;
                default:
                    // Unrecognised field numbers are stored on the instance as extension data
                    // instead of being skipped. This pairs with AppendExtensionData in Write.
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCAnnouncement(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A message with no fields still yields a new object, so this method never returns null.
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCAnnouncement(), source);
        return instance;
    }
    /// <summary>
    /// Writes the two lists as repeated embedded messages, then the scalar fields in ascending
    /// field number, skipping each value that is zero or empty.
    /// </summary>
    private static void Write(global::S1.SCArenaBattleData instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCArenaBattleData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCArenaBattleData), instance.GetType());
        var tmp = instance.attributes;
        if(tmp != null)
        {
        // Each element becomes its own field-1 entry, and the list order is the order on the wire.
        // A null or empty list writes nothing at all.
        foreach(var i1 in tmp)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // StartSubItem reserves the length prefix and returns a token that EndSubItem needs to
        // fill it in. The nested Write must run between the two calls, and one element's pair must
        // close before the next one opens.
        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(i1, dest);
        // Overload resolution picks the KIVIStruct Write from the element's static type, so
        // nesting recurses through the matching method.
        Write(i1, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
}
        var tmp2 = instance.skills;
        if(tmp2 != null)
        {
        foreach(var i2 in tmp2)
        {
        // skills uses field 2 with the same length-delimited framing as attributes, so a reader
        // tells the two lists apart only by field number.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(i2, dest);
        Write(i2, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
}
        var tmp3= instance.career;
        // Zero is the implicit default and is not written. For example, career 5 emits header (3
        // << 3) | 0 = 0x18 and then byte 0x05. A negative Int32 is sign-extended to a 64-bit
        // varint and takes ten bytes.
        if((tmp3 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        }
        var tmp4= instance.level;
        if((tmp4 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        }
        var tmp5 = instance.name;
        if(tmp5 != null) {
        // An empty name is omitted like a null one. The header for field 5 as a string is (5 << 3)
        // | 2 = 0x2A.
        if(tmp5 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
}
        }
        var tmp6= instance.medal;
        if((tmp6 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
        }
        // Unknown data goes last, after field 6, which protobuf readers accept because field order
        // is not significant.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 6 in any order. The two list fields are read as runs of length-delimited
    /// KIVIStruct entries, scalars overwrite, and unknown numbers become extension data.
    /// </summary>
    private static global::S1.SCArenaBattleData Read(global::S1.SCArenaBattleData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    {
                        var tmp2 = instance.attributes ?? new System.Collections.Generic.List<global::S1.KIVIStruct>();
                        // The current field number is saved so the do/while can keep taking
                        // adjacent entries of the same list without going back to the outer
                        // switch.
                        int fieldNumber = source.FieldNumber;
                        // Each entry is a length-prefixed sub-item. StartSubItem bounds the nested
                        // Read to the entry's length, so the nested ReadFieldHeader returns zero
                        // at the entry's end. The null first argument makes the nested Read build
                        // a new KIVIStruct.
                        do { var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
tmp2.Add(Read((global::S1.KIVIStruct)null, source));
// TryReadFieldHeader consumes the next header only when it carries the same field number. Any
// other header is left for the outer loop, so entries split by other fields are read in separate
// passes through this case.
global::ProtoBuf.ProtoReader.EndSubItem(tok, source); } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 2:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    {
                        // Field 2 repeats the field-1 steps for skills, with its own saved field
                        // number.
                        var tmp2 = instance.skills ?? new System.Collections.Generic.List<global::S1.KIVIStruct>();
                        int fieldNumber = source.FieldNumber;
                        do { var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
tmp2.Add(Read((global::S1.KIVIStruct)null, source));
global::ProtoBuf.ProtoReader.EndSubItem(tok, source); } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 3:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    // The varint is read as Int32, which matches the WriteInt32 used for career.
                    instance.career = source.ReadInt32();
                    break;
                case 4:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    instance.level = source.ReadInt32();
                    break;
                case 5:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    {
                        string val = source.ReadString();
                        // As with the other string fields, only a non-null result replaces the
                        // stored name.
                        if(val != null) instance.name = val;
                    }
                    break;
                case 6:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    instance.medal = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaBattleData(), source);
        return instance;
    }
    /// <summary>
    /// Writes one repeated field: each SCArenaDataDetail in detail becomes its own length-delimited
    /// field-1 entry, nested through the SCArenaDataDetail Write below.
    /// </summary>
    private static void Write(global::S1.SCArenaData instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCArenaData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCArenaData), instance.GetType());
        var tmp = instance.detail;
        if(tmp != null)
        {
        foreach(var i1 in tmp)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // The token from StartSubItem must be passed to the matching EndSubItem after the nested
        // Write, so the length prefix covers exactly that element's bytes.
        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(i1, dest);
        Write(i1, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
}
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads runs of field-1 entries as SCArenaDataDetail sub-items. Every other field number is
    /// kept as extension data.
    /// </summary>
    private static global::S1.SCArenaData Read(global::S1.SCArenaData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaData(), source);
                    {
                        var tmp2 = instance.detail ?? new System.Collections.Generic.List<global::S1.SCArenaDataDetail>();
                        int fieldNumber = source.FieldNumber;
                        do { var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
// A null first argument makes the nested Read create each SCArenaDataDetail, so every entry starts
// from a new object.
tmp2.Add(Read((global::S1.SCArenaDataDetail)null, source));
global::ProtoBuf.ProtoReader.EndSubItem(tok, source); } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaData(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaData(), source);
        return instance;
    }
    /// <summary>
    /// Writes up to eight fields in ascending number. isPlayer is field 1 here, while
    /// SCArenaRanking places it at field 5, so the two layouts are not interchangeable even though
    /// they share member names.
    /// </summary>
    private static void Write(global::S1.SCArenaDataDetail instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCArenaDataDetail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCArenaDataDetail), instance.GetType());
        var tmp= instance.isPlayer;
        // Only true is written, as header 0x08 followed by varint 1. False is the omitted default.
        if(tmp)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
        }
        var tmp2 = instance.id;
        if(tmp2 != null) {
        if(tmp2 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
}
        }
        var tmp3= instance.ranking;
        // ranking is written as Int64, while career, power, level and medal use Int32. Both use
        // varint encoding; for example, ranking 300 encodes as header 0x18 and then bytes 0xAC
        // 0x02.
        if((tmp3 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp3, dest);
        }
        var tmp4= instance.career;
        if((tmp4 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        }
        var tmp5= instance.power;
        if((tmp5 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        var tmp6 = instance.name;
        if(tmp6 != null) {
        if(tmp6 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
}
        }
        var tmp7= instance.level;
        if((tmp7 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
        }
        var tmp8= instance.medal;
        if((tmp8 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the eight fields in any order, each with the same read type its Write used. Field 3
    /// must be read as Int64 to match the 64-bit ranking.
    /// </summary>
    private static global::S1.SCArenaDataDetail Read(global::S1.SCArenaDataDetail instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    instance.isPlayer = source.ReadBoolean();
                    break;
                case 2:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    {
                        string val = source.ReadString();
                        if(val != null) instance.id = val;
                    }
                    break;
                case 3:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    // Int64 here pairs with WriteInt64 in Write, so rankings beyond the Int32
                    // range are kept whole.
                    instance.ranking = source.ReadInt64();
                    break;
                case 4:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    instance.career = source.ReadInt32();
                    break;
                case 5:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    instance.power = source.ReadInt32();
                    break;
                case 6:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    {
                        string val = source.ReadString();
                        if(val != null) instance.name = val;
                    }
                    break;
                case 7:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    instance.level = source.ReadInt32();
                    break;
                case 8:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    instance.medal = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
                    // Unknown numbers, including fields a newer layout might add, are kept for the
                    // next Write instead of being lost.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaDataDetail(), source);
        return instance;
    }
    /// <summary>
    /// The field layout is order, id, name, power, isPlayer and medal at numbers 1 through 6. Each
    /// is skipped when zero, false, null or empty.
    /// </summary>
    private static void Write(global::S1.SCArenaRanking instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCArenaRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCArenaRanking), instance.GetType());
        var tmp= instance.order;
        if((tmp != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        var tmp2 = instance.id;
        if(tmp2 != null) {
        // For example, id "ab" writes header (2 << 3) | 2 = 0x12, then length 0x02, then the two
        // bytes.
        if(tmp2 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
}
        }
        var tmp3 = instance.name;
        if(tmp3 != null) {
        if(tmp3 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
}
        }
        var tmp4= instance.power;
        if((tmp4 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        }
        var tmp5= instance.isPlayer;
        // isPlayer is field 5 here, so a true value writes header (5 << 3) | 0 = 0x28 followed by
        // 0x01.
        if(tmp5)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp5, dest);
        }
        var tmp6= instance.medal;
        if((tmp6 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 6 in any order, using the read types Write used. Field numbers outside
    /// that range become extension data.
    /// </summary>
    private static global::S1.SCArenaRanking Read(global::S1.SCArenaRanking instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    instance.order = source.ReadInt32();
                    break;
                case 2:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    {
                        string val = source.ReadString();
                        if(val != null) instance.id = val;
                    }
                    break;
                case 3:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    {
                        string val = source.ReadString();
                        if(val != null) instance.name = val;
                    }
                    break;
                case 4:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    instance.power = source.ReadInt32();
                    break;
                case 5:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    instance.isPlayer = source.ReadBoolean();
                    break;
                case 6:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    instance.medal = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaRanking(), source);
        return instance;
    }
    /// <summary>
    /// Writes two Int64 rankings and an Int32 diamond count. A reward whose three values are all
    /// zero encodes nothing but its extension data.
    /// </summary>
    private static void Write(global::S1.SCArenaReward instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCArenaReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCArenaReward), instance.GetType());
        var tmp= instance.oldRanking;
        if((tmp != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // For example, oldRanking 12 and newRanking 7 produce 0x08 0x0C for field 1 and then 0x10
        // 0x07 for field 2.
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }
        var tmp2= instance.newRanking;
        if((tmp2 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp2, dest);
        }
        var tmp3= instance.diamond;
        if((tmp3 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two Int64 rankings and the Int32 diamond count in any order. A field that does not
    /// appear leaves its member as the instance already held it.
    /// </summary>
    private static global::S1.SCArenaReward Read(global::S1.SCArenaReward instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaReward(), source);
                    instance.oldRanking = source.ReadInt64();
                    break;
                case 2:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaReward(), source);
                    instance.newRanking = source.ReadInt64();
                    break;
                case 3:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaReward(), source);
                    instance.diamond = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaReward(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCArenaReward(), source);
        return instance;
    }
    /// <summary>
    /// Writes dropItems as repeated KIVIStruct entries in field 1, with the same sub-item framing
    /// as the lists in SCArenaBattleData.
    /// </summary>
    private static void Write(global::S1.SCBattleStarData instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCBattleStarData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCBattleStarData), instance.GetType());
        var tmp = instance.dropItems;
        if(tmp != null)
        {
        foreach(var i1 in tmp)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(i1, dest);
        Write(i1, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
}
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads runs of field-1 entries as KIVIStruct sub-items, and any other field becomes extension
    /// data.
    /// </summary>
    private static global::S1.SCBattleStarData Read(global::S1.SCBattleStarData instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarData(), source);
                    {
                        var tmp2 = instance.dropItems ?? new System.Collections.Generic.List<global::S1.KIVIStruct>();
                        // The saved number lets TryReadFieldHeader continue through consecutive
                        // dropItems entries before returning to the outer switch.
                        int fieldNumber = source.FieldNumber;
                        do { var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
tmp2.Add(Read((global::S1.KIVIStruct)null, source));
global::ProtoBuf.ProtoReader.EndSubItem(tok, source); } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarData(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarData(), source);
        return instance;
    }

    /// <summary>
    /// Writes a single Int32 id in field 1. An id of zero writes nothing, so such a message carries
    /// only its extension data.
    /// </summary>
    private static void Write(global::S1.SCBattleStarSuccess instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::S1.SCBattleStarSuccess)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCBattleStarSuccess), instance.GetType());
        var tmp = instance.id;
        if ((tmp != 0))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads field 1 into id and keeps all other fields as extension data. An empty stream yields a
    /// new object whose id is whatever its constructor set.
    /// </summary>
    private static global::S1.SCBattleStarSuccess Read(global::S1.SCBattleStarSuccess instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarSuccess(), source);
                    instance.id = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarSuccess(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCBattleStarSuccess(), source);
        return instance;
    }
    /// <summary>
    /// Writes errorCode in field 1. A code of zero is omitted, so on the wire it looks the same as
    /// a message with no code.
    /// </summary>
    private static void Write(global::S1.SCErrorMessage instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCErrorMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCErrorMessage), instance.GetType());
        var tmp= instance.errorCode;
        if((tmp != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads errorCode from field 1 as an Int32, and unknown fields are stored as extension data.
    /// </summary>
    private static global::S1.SCErrorMessage Read(global::S1.SCErrorMessage instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCErrorMessage(), source);
                    // A later field-1 entry in the same message replaces an earlier one.
                    instance.errorCode = source.ReadInt32();
                    break;
                default:
                    if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCErrorMessage(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::S1.SCErrorMessage(), source);
        return instance;
    }
    /// <summary>
    /// Writes the id and token strings as fields 1 and 2 and time as an Int64 in field 3. Each is
    /// omitted when it is null, empty or zero.
    /// </summary>
    private static void Write(global::S1.SCGameSession instance, global::ProtoBuf.ProtoWriter dest) {
        if ((object)instance.GetType() != typeof(global::S1.SCGameSession)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCGameSession), instance.GetType());
        var tmp = instance.id;
        if(tmp != null) {
        if(tmp != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
}
        }
        var tmp2 = instance.token;
        // token follows the same rule as id: a null or empty token writes no field-2 header.
        if(tmp2 != null) {
        if(tmp2 != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
}
        }
        var tmp3= instance.time;
        if((tmp3 != 0))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // time is written as a 64-bit varint, so values beyond the Int32 range keep their full
        // width; a value of 1 writes header 0x18 and then byte 0x01.
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp3, dest);
        }
        // Extension data is appended last here too, matching the other Write methods in this
        // class.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

}
