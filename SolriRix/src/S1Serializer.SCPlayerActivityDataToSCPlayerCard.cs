public sealed partial class S1Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one SCPlayerActivityData as protobuf fields 1 to 6 in ascending order, then any
    /// unknown fields kept from an earlier read. A field is skipped when it holds its default (null
    /// or empty string, zero number, null list). The method writes no length prefix of its own;
    /// when the message is nested, the surrounding StartSubItem/EndSubItem pair supplies it.
    /// </summary>
    private static void Write(S1.SCPlayerActivityData object_out, ProtoBuf.ProtoWriter object_in)
    {
        // Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype,
        // because the fields written below are only those declared for this type.
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerActivityData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerActivityData), ((object)object_out).GetType());
        }

        // Both null and empty strings are omitted, so a reader sees field 1 as absent in either
        // case. When present, the header byte is (1 << 3) | 2 = 0x0A (field 1, length-delimited),
        // followed by the byte length and the UTF-8 text.
        string text82 = object_out.openServerTime;
        if (text82 != null && !(text82 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, object_in);
            ProtoBuf.ProtoWriter.WriteString(text82, object_in);
        }
        // Zero is treated as the default and not written, so a stored 0 and a missing field look
        // the same on the wire. A present value goes under header (2 << 3) | 0 = 0x10 as a varint.
        long num5 = object_out.receivedFirstRechargeTime;
        if (num5 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num5, object_in);
        }
        // Each element gets its own header (the unpacked form). For example, a list [5, 7] becomes
        // 0x18 0x05 0x18 0x07. Null and empty lists both write nothing, so they cannot be told
        // apart after a round trip.
        System.Collections.Generic.List<int> receviedSevenDaysReward = object_out.receviedSevenDaysReward;
        System.Collections.Generic.List<int> collection;
        if (receviedSevenDaysReward != null)
        {
            collection = receviedSevenDaysReward;
            // collection is reused by the field 4 loop below; it is only an alias for the list
            // currently being written.
            foreach (int num6 in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, object_in);
                ProtoBuf.ProtoWriter.WriteInt32(num6, object_in);
            }
        }
        // Same unpacked layout as field 3, with header byte (4 << 3) | 0 = 0x20 in front of every
        // element.
        System.Collections.Generic.List<int> receviedRechargeReward = object_out.receviedRechargeReward;
        if (receviedRechargeReward != null)
        {
            collection = receviedRechargeReward;
            foreach (int num7 in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, object_in);
                ProtoBuf.ProtoWriter.WriteInt32(num7, object_in);
            }
        }
        // Written as an int64 varint under header 0x28 only when non-zero, like field 2.
        long num8 = object_out.buyGrowthFundTime;
        if (num8 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num8, object_in);
        }
        // A negative int32 written as a varint is sign-extended to 64 bits, so it always takes ten
        // bytes on the wire. Zero is omitted as the default.
        int num9 = object_out.receivedGrowthFundLevel;
        if (num9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt32(num9, object_in);
        }
        // Writes back any fields that Read stored through AppendExtensionData because it had no
        // case for them, so unknown fields survive a read-then-write pass. Placed last, those
        // bytes follow every known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the message or of the current
    /// sub-item. When object_out is null, the instance is built on the first field seen and
    /// registered with NoteObject. When an existing object is passed in, incoming fields are merged
    /// onto it. Fields may arrive in any order, and a repeated singular field overwrites the
    /// earlier value.
    /// </summary>
    private static S1.SCPlayerActivityData Read(S1.SCPlayerActivityData object_out, ProtoBuf.ProtoReader object_in)
    {
        int num4;
        while ((num4 = object_in.ReadFieldHeader()) > 0)
        {
            string value3;
            if (num4 == 1)
            {
                // The create-and-note block is repeated in every branch so that whichever field
                // number arrives first builds the instance. NoteObject registers it with the
                // reader before any of its fields are filled.
                if (object_out == null)
                {
                    S1.SCPlayerActivityData sCPlayerActivityData3 = new S1.SCPlayerActivityData();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData3, object_in);
                    object_out = sCPlayerActivityData3;
                }
                // A null result from ReadString leaves the current openServerTime untouched rather
                // than clearing it.
                value3 = object_in.ReadString();
                if (value3 != null)
                {
                    object_out.openServerTime = value3;
                }
            }
            else if (num4 == 2)
            {
                if (object_out == null)
                {
                    S1.SCPlayerActivityData sCPlayerActivityData4 = new S1.SCPlayerActivityData();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData4, object_in);
                    object_out = sCPlayerActivityData4;
                }
                // Assigned on each occurrence. If field 2 appears twice in the stream, the last
                // value wins.
                object_out.receivedFirstRechargeTime = object_in.ReadInt64();
            }
            else
            {
                System.Collections.Generic.List<int> item3;
                if (num4 == 3)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerActivityData sCPlayerActivityData5 = new S1.SCPlayerActivityData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData5, object_in);
                        object_out = sCPlayerActivityData5;
                    }
                    // When the object already holds a list, decoded values are appended to it, so
                    // reading into a populated object extends the list instead of replacing it.
                    item3 = object_out.receviedSevenDaysReward;
                    if (item3 == null)
                    {
                        item3 = new System.Collections.Generic.List<int>();
                    }
                    // Both encodings of a repeated int are accepted. In the unpacked form, each
                    // value has its own header: the loop reads one value, then TryReadFieldHeader
                    // consumes the next header only if it is again this field. Otherwise that
                    // header is left for ReadFieldHeader in the outer loop.
                    if (object_in.WireType != ProtoBuf.WireType.String)
                    {
                        // The field number is captured before the loop because TryReadFieldHeader
                        // compares the next header against it.
                        int fieldNumber3 = object_in.FieldNumber;
                        do
                        {
                            item3.Add(object_in.ReadInt32());
                        }
                        while (object_in.TryReadFieldHeader(fieldNumber3));
                    }
                    else
                    {
                        // The packed form is one length-delimited block of back-to-back varints,
                        // for example 0x1A 0x02 0x05 0x07 for [5, 7]. HasSubValue stops at the end
                        // of the block, and EndSubItem closes it so the outer loop resumes after
                        // it.
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, object_in))
                        {
                            item3.Add(object_in.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token3, object_in);
                    }
                }
                else if (num4 == 4)
                {
                    // Field 4 follows exactly the field 3 path, accepting packed or unpacked ints
                    // for receviedRechargeReward.
                    if (object_out == null)
                    {
                        S1.SCPlayerActivityData sCPlayerActivityData6 = new S1.SCPlayerActivityData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData6, object_in);
                        object_out = sCPlayerActivityData6;
                    }
                    item3 = object_out.receviedRechargeReward;
                    if (item3 == null)
                    {
                        item3 = new System.Collections.Generic.List<int>();
                    }
                    if (object_in.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber4 = object_in.FieldNumber;
                        do
                        {
                            item3.Add(object_in.ReadInt32());
                        }
                        while (object_in.TryReadFieldHeader(fieldNumber4));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, object_in))
                        {
                            item3.Add(object_in.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token4, object_in);
                    }
                }
                else if (num4 == 5)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerActivityData sCPlayerActivityData7 = new S1.SCPlayerActivityData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData7, object_in);
                        object_out = sCPlayerActivityData7;
                    }
                    // Overwritten on each occurrence, like field 2.
                    object_out.buyGrowthFundTime = object_in.ReadInt64();
                }
                else if (num4 == 6)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerActivityData sCPlayerActivityData8 = new S1.SCPlayerActivityData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData8, object_in);
                        object_out = sCPlayerActivityData8;
                    }
                    // Read as int32 to match WriteInt32, so a ten-byte negative varint comes back
                    // as the original negative value.
                    object_out.receivedGrowthFundLevel = object_in.ReadInt32();
                }
                else
                {
                    // Any other field number is not dropped. AppendExtensionData stores it on the
                    // object, and Write emits it again at the end.
                    if (object_out == null)
                    {
                        S1.SCPlayerActivityData sCPlayerActivityData9 = new S1.SCPlayerActivityData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData9, object_in);
                        object_out = sCPlayerActivityData9;
                    }
                    object_in.AppendExtensionData(object_out);
                }
            }
        }
        // An empty message or empty sub-item still yields an instance, so a caller that passes
        // null never gets null back.
        if (object_out == null)
        {
            S1.SCPlayerActivityData sCPlayerActivityData10 = new S1.SCPlayerActivityData();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerActivityData10, object_in);
            object_out = sCPlayerActivityData10;
        }
        return object_out;
    }

    /// <summary>
    /// Serializes SCPlayerArenaData: three int64 fields (1, 2, 5), two int32 fields (3, 4) and the
    /// repeated nested-message field 6. Each field is skipped when it holds zero or null.
    /// </summary>
    private static void Write(S1.SCPlayerArenaData object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerArenaData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerArenaData), ((object)object_out).GetType());
        }

        // ranking as an int64 varint under header 0x08. A ranking of 0 is indistinguishable from
        // an unset one after a round trip.
        long num14 = object_out.ranking;
        if (num14 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num14, object_in);
        }
        long num15 = object_out.maxRanking;
        if (num15 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num15, object_in);
        }
        int num16 = object_out.battleTimes;
        if (num16 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt32(num16, object_in);
        }
        int num17 = object_out.buyTimes;
        if (num17 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt32(num17, object_in);
        }
        long num18 = object_out.lastChallengeTime;
        if (num18 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num18, object_in);
        }
        // Each skill is written as its own field 6 entry, with header (6 << 3) | 2 = 0x32.
        // Repeated messages have no packed form.
        System.Collections.Generic.List<S1.KIVIStruct> skills = object_out.skills;
        if (skills != null)
        {
            System.Collections.Generic.List<S1.KIVIStruct> collection10 = skills;
            foreach (S1.KIVIStruct sCPlayerArenaData in collection10)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, object_in);
                // StartSubItem opens a length-delimited body, the KIVIStruct overload of Write
                // fills it, and EndSubItem closes it with its length. The three calls must stay
                // paired in this order for each element.
                ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerArenaData, object_in);
                Write(sCPlayerArenaData, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token10, object_in);
            }
        }
        // Unknown fields retained by Read are appended after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Decodes SCPlayerArenaData field by field into object_out, building it lazily when null.
    /// num13 and num24 are scratch variables shared by the int64 and int32 branches. Unknown field
    /// numbers are kept through AppendExtensionData.
    /// </summary>
    private static S1.SCPlayerArenaData Read(S1.SCPlayerArenaData object_out, ProtoBuf.ProtoReader object_in)
    {
        int num12;
        while ((num12 = object_in.ReadFieldHeader()) > 0)
        {
            long num13;
            if (num12 == 1)
            {
                if (object_out == null)
                {
                    S1.SCPlayerArenaData sCPlayerArenaData3 = new S1.SCPlayerArenaData();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData3, object_in);
                    object_out = sCPlayerArenaData3;
                }
                // Read as int64 to match how Write emitted ranking; a later duplicate field 1
                // overwrites this value.
                num13 = object_in.ReadInt64();
                object_out.ranking = num13;
            }
            else if (num12 == 2)
            {
                if (object_out == null)
                {
                    S1.SCPlayerArenaData sCPlayerArenaData4 = new S1.SCPlayerArenaData();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData4, object_in);
                    object_out = sCPlayerArenaData4;
                }
                num13 = object_in.ReadInt64();
                object_out.maxRanking = num13;
            }
            else
            {
                int num24;
                if (num12 == 3)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaData sCPlayerArenaData5 = new S1.SCPlayerArenaData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData5, object_in);
                        object_out = sCPlayerArenaData5;
                    }
                    // battleTimes and buyTimes are both int32 varints, written by WriteInt32.
                    num24 = object_in.ReadInt32();
                    object_out.battleTimes = num24;
                }
                else if (num12 == 4)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaData sCPlayerArenaData6 = new S1.SCPlayerArenaData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData6, object_in);
                        object_out = sCPlayerArenaData6;
                    }
                    num24 = object_in.ReadInt32();
                    object_out.buyTimes = num24;
                }
                else if (num12 == 5)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaData sCPlayerArenaData7 = new S1.SCPlayerArenaData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData7, object_in);
                        object_out = sCPlayerArenaData7;
                    }
                    num13 = object_in.ReadInt64();
                    object_out.lastChallengeTime = num13;
                }
                else if (num12 == 6)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaData sCPlayerArenaData8 = new S1.SCPlayerArenaData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData8, object_in);
                        object_out = sCPlayerArenaData8;
                    }
                    // When the object already holds a skills list, elements are appended to it
                    // rather than replacing it.
                    System.Collections.Generic.List<S1.KIVIStruct> skills = object_out.skills;
                    if (skills == null)
                    {
                        skills = new System.Collections.Generic.List<S1.KIVIStruct>();
                    }
                    // Field 6 has no packed branch, because every element is a length-delimited
                    // message. The loop keeps going while TryReadFieldHeader finds another field 6
                    // header directly after the previous element.
                    int num25 = object_in.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<S1.KIVIStruct> list = skills;
                        // StartSubItem limits the reader to this element's bytes, so the nested
                        // Read ends at the element boundary. EndSubItem then returns the reader to
                        // the parent message.
                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                        S1.KIVIStruct item5 = Read((S1.KIVIStruct)null, object_in);
                        ProtoBuf.ProtoReader.EndSubItem(token5, object_in);
                        list.Add(item5);
                    }
                    while (object_in.TryReadFieldHeader(num25));
                }
                else
                {
                    // Unknown field numbers are stored on the object so Write can re-emit them.
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaData sCPlayerArenaData9 = new S1.SCPlayerArenaData();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData9, object_in);
                        object_out = sCPlayerArenaData9;
                    }
                    object_in.AppendExtensionData(object_out);
                }
            }
        }
        // A stream with no fields still produces an empty, noted SCPlayerArenaData.
        if (object_out == null)
        {
            S1.SCPlayerArenaData sCPlayerArenaData10 = new S1.SCPlayerArenaData();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaData10, object_in);
            object_out = sCPlayerArenaData10;
        }
        return object_out;
    }

    /// <summary>
    /// Serializes SCPlayerArenaNotice: strings id, name and playerId (fields 1, 2, 6), int64 time
    /// and ranking (fields 3, 5) and the enum result (field 4). Null or empty strings, zero numbers
    /// and the zero enum value are all omitted.
    /// </summary>
    private static void Write(S1.SCPlayerArenaNotice object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerArenaNotice))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerArenaNotice), ((object)object_out).GetType());
        }

        // Field 1 header 0x0A, then length and text. An empty id is skipped just like a null one.
        string text85 = object_out.id;
        if (text85 != null && !(text85 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, object_in);
            ProtoBuf.ProtoWriter.WriteString(text85, object_in);
        }
        string text86 = object_out.name;
        if (text86 != null && !(text86 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, object_in);
            ProtoBuf.ProtoWriter.WriteString(text86, object_in);
        }
        long num22 = object_out.time;
        if (num22 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num22, object_in);
        }
        // The zero enum value is the default and is not written. Otherwise the header for field 4
        // (0x20) is written first, then the value is chosen case by case.
        S1.ArenaNoticeType result = object_out.result;
        if (result != (S1.ArenaNoticeType)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, object_in);
            S1.ArenaNoticeType arenaNoticeType = result;
            if (arenaNoticeType != 0)
            {
                // Values 1, 2 and 3 are written as that integer; for example, (ArenaNoticeType)2
                // writes 0x20 0x02.
                if (arenaNoticeType != (S1.ArenaNoticeType)1)
                {
                    if (arenaNoticeType != (S1.ArenaNoticeType)2)
                    {
                        if (arenaNoticeType != (S1.ArenaNoticeType)3)
                        {
                            // A value outside 0 to 3 reaches ThrowEnumException, which is reached
                            // after the field header has already gone to the writer.
                            ProtoBuf.ProtoWriter.ThrowEnumException(object_in, arenaNoticeType);
                        }
                        else
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(3, object_in);
                        }
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(2, object_in);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, object_in);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(0, object_in);
            }
        }
        // ranking under header 0x28, omitted when zero.
        long num23 = object_out.ranking;
        if (num23 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt64(num23, object_in);
        }
        // playerId as field 6 (header 0x32), again skipping null and empty strings.
        string text87 = object_out.playerId;
        if (text87 != null && !(text87 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, object_in);
            ProtoBuf.ProtoWriter.WriteString(text87, object_in);
        }
        // Retained unknown fields go last, after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Decodes SCPlayerArenaNotice into object_out, building it lazily on the first field. Strings
    /// are applied only when ReadString returns non-null, and numbers overwrite on each occurrence.
    /// Unknown field numbers are kept through AppendExtensionData.
    /// </summary>
    private static S1.SCPlayerArenaNotice Read(S1.SCPlayerArenaNotice object_out, ProtoBuf.ProtoReader object_in)
    {
        // result12 is declared outside the loop and defaults to the zero enum value. Each field 4
        // occurrence sets it before it is copied into the object.
        S1.ArenaNoticeType result12 = default(S1.ArenaNoticeType);
        int num21;
        while ((num21 = object_in.ReadFieldHeader()) > 0)
        {
            string text;
            if (num21 == 1)
            {
                if (object_out == null)
                {
                    S1.SCPlayerArenaNotice sCPlayerArenaNotice3 = new S1.SCPlayerArenaNotice();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice3, object_in);
                    object_out = sCPlayerArenaNotice3;
                }
                text = object_in.ReadString();
                if (text != null)
                {
                    object_out.id = text;
                }
            }
            else if (num21 == 2)
            {
                if (object_out == null)
                {
                    S1.SCPlayerArenaNotice sCPlayerArenaNotice4 = new S1.SCPlayerArenaNotice();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice4, object_in);
                    object_out = sCPlayerArenaNotice4;
                }
                text = object_in.ReadString();
                if (text != null)
                {
                    object_out.name = text;
                }
            }
            else
            {
                long num22;
                if (num21 == 3)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaNotice sCPlayerArenaNotice5 = new S1.SCPlayerArenaNotice();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice5, object_in);
                        object_out = sCPlayerArenaNotice5;
                    }
                    num22 = object_in.ReadInt64();
                    object_out.time = num22;
                }
                else if (num21 == 4)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaNotice sCPlayerArenaNotice6 = new S1.SCPlayerArenaNotice();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice6, object_in);
                        object_out = sCPlayerArenaNotice6;
                    }
                    // The raw int32 is mapped back through the same four accepted values the
                    // writer allows. For example, 3 becomes (ArenaNoticeType)3, while 9 goes to
                    // ThrowEnumException.
                    int value12 = object_in.ReadInt32();
                    switch (value12)
                    {
                        case 0:
                            result12 = (S1.ArenaNoticeType)0;
                            break;
                        case 1:
                            result12 = (S1.ArenaNoticeType)1;
                            break;
                        case 2:
                            result12 = (S1.ArenaNoticeType)2;
                            break;
                        case 3:
                            result12 = (S1.ArenaNoticeType)3;
                            break;
                        default:
                            object_in.ThrowEnumException(typeof(S1.ArenaNoticeType), value12);
                            break;
                    }
                    // Assigned after the switch, so a later duplicate field 4 replaces the earlier
                    // result.
                    object_out.result = result12;
                }
                else if (num21 == 5)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaNotice sCPlayerArenaNotice7 = new S1.SCPlayerArenaNotice();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice7, object_in);
                        object_out = sCPlayerArenaNotice7;
                    }
                    // ranking is read as int64, matching WriteInt64 in the writer.
                    num22 = object_in.ReadInt64();
                    object_out.ranking = num22;
                }
                else if (num21 == 6)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaNotice sCPlayerArenaNotice8 = new S1.SCPlayerArenaNotice();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice8, object_in);
                        object_out = sCPlayerArenaNotice8;
                    }
                    // playerId shares the text scratch variable with fields 1 and 2; only a
                    // non-null string is stored.
                    text = object_in.ReadString();
                    if (text != null)
                    {
                        object_out.playerId = text;
                    }
                }
                else
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerArenaNotice sCPlayerArenaNotice9 = new S1.SCPlayerArenaNotice();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice9, object_in);
                        object_out = sCPlayerArenaNotice9;
                    }
                    // Fields with no case here are stored on the object for Write to emit again.
                    object_in.AppendExtensionData(object_out);
                }
            }
        }
        // An empty stream still returns a fresh, noted SCPlayerArenaNotice.
        if (object_out == null)
        {
            S1.SCPlayerArenaNotice sCPlayerArenaNotice10 = new S1.SCPlayerArenaNotice();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerArenaNotice10, object_in);
            object_out = sCPlayerArenaNotice10;
        }
        return object_out;
    }

    /// <summary>
    /// Serializes SCPlayerAttribute: two repeated KIVIStruct message fields, attributes (1) and
    /// skills (2), the int32 fightingCapacity (3) and the repeated int specialSkill (4) in unpacked
    /// form, followed by retained unknown fields.
    /// </summary>
    private static void Write(S1.SCPlayerAttribute object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerAttribute))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerAttribute), ((object)object_out).GetType());
        }

        // collection and token50 are shared by both message-list loops; each element still gets
        // its own StartSubItem/EndSubItem pair. Field 1 entries carry header 0x0A, and field 2
        // entries carry 0x12.
        System.Collections.Generic.List<S1.KIVIStruct> attributes = object_out.attributes;
        System.Collections.Generic.List<S1.KIVIStruct> collection;
        ProtoBuf.SubItemToken token50;
        if (attributes != null)
        {
            collection = attributes;
            foreach (S1.KIVIStruct sCPlayerAttribute in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, object_in);
                token50 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerAttribute, object_in);
                Write(sCPlayerAttribute, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token50, object_in);
            }
        }
        System.Collections.Generic.List<S1.KIVIStruct> skills = object_out.skills;
        if (skills != null)
        {
            collection = skills;
            foreach (S1.KIVIStruct sCPlayerAttribute2 in collection)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, object_in);
                token50 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerAttribute2, object_in);
                Write(sCPlayerAttribute2, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token50, object_in);
            }
        }
        // fightingCapacity under header 0x18, omitted when zero.
        int fightingCapacity = object_out.fightingCapacity;
        if (fightingCapacity != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteInt32(fightingCapacity, object_in);
        }
        // One 0x20 header per element, for example [4] becomes 0x20 0x04. Read accepts this form
        // and the packed form.
        System.Collections.Generic.List<int> specialSkill = object_out.specialSkill;
        if (specialSkill != null)
        {
            System.Collections.Generic.List<int> collection2 = specialSkill;
            foreach (int num6 in collection2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, object_in);
                ProtoBuf.ProtoWriter.WriteInt32(num6, object_in);
            }
        }
        // Unknown fields kept from an earlier read are appended after field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Decodes SCPlayerAttribute into object_out, building it lazily. item3, fieldNumber3 and
    /// token6 are scratch variables shared by the branches for fields 1 and 2.
    /// </summary>
    private static S1.SCPlayerAttribute Read(S1.SCPlayerAttribute object_out, ProtoBuf.ProtoReader object_in)
    {
        int num43;
        while ((num43 = object_in.ReadFieldHeader()) > 0)
        {
            System.Collections.Generic.List<S1.KIVIStruct> item3;
            int fieldNumber3;
            ProtoBuf.SubItemToken token6;
            if (num43 == 1)
            {
                if (object_out == null)
                {
                    S1.SCPlayerAttribute sCPlayerAttribute3 = new S1.SCPlayerAttribute();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute3, object_in);
                    object_out = sCPlayerAttribute3;
                }
                item3 = object_out.attributes;
                if (item3 == null)
                {
                    item3 = new System.Collections.Generic.List<S1.KIVIStruct>();
                }
                // Both message-list branches loop while the next header repeats the same field
                // number, reading each element inside its own sub-item.
                fieldNumber3 = object_in.FieldNumber;
                do
                {
                    System.Collections.Generic.List<S1.KIVIStruct> list = item3;
                    token6 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                    S1.KIVIStruct item6 = Read((S1.KIVIStruct)null, object_in);
                    ProtoBuf.ProtoReader.EndSubItem(token6, object_in);
                    list.Add(item6);
                }
                while (object_in.TryReadFieldHeader(fieldNumber3));
            }
            else if (num43 == 2)
            {
                if (object_out == null)
                {
                    S1.SCPlayerAttribute sCPlayerAttribute4 = new S1.SCPlayerAttribute();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute4, object_in);
                    object_out = sCPlayerAttribute4;
                }
                item3 = object_out.skills;
                if (item3 == null)
                {
                    item3 = new System.Collections.Generic.List<S1.KIVIStruct>();
                }
                fieldNumber3 = object_in.FieldNumber;
                do
                {
                    System.Collections.Generic.List<S1.KIVIStruct> list2 = item3;
                    token6 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                    S1.KIVIStruct item7 = Read((S1.KIVIStruct)null, object_in);
                    ProtoBuf.ProtoReader.EndSubItem(token6, object_in);
                    list2.Add(item7);
                }
                while (object_in.TryReadFieldHeader(fieldNumber3));
            }
            else if (num43 == 3)
            {
                if (object_out == null)
                {
                    S1.SCPlayerAttribute sCPlayerAttribute5 = new S1.SCPlayerAttribute();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute5, object_in);
                    object_out = sCPlayerAttribute5;
                }
                // fieldNumber3 is reused here to hold the decoded fightingCapacity value, not a
                // field number.
                fieldNumber3 = object_in.ReadInt32();
                object_out.fightingCapacity = fieldNumber3;
            }
            else
            {
                System.Collections.Generic.List<int> item8;
                if (num43 == 4)
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerAttribute sCPlayerAttribute6 = new S1.SCPlayerAttribute();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute6, object_in);
                        object_out = sCPlayerAttribute6;
                    }
                    item8 = object_out.specialSkill;
                    if (item8 == null)
                    {
                        item8 = new System.Collections.Generic.List<int>();
                    }
                    // specialSkill accepts the unpacked form (one header per value) and the packed
                    // form (a single length-delimited block), the same way the activity data lists
                    // do.
                    if (object_in.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber4 = object_in.FieldNumber;
                        do
                        {
                            item8.Add(object_in.ReadInt32());
                        }
                        while (object_in.TryReadFieldHeader(fieldNumber4));
                    }
                    else
                    {
                        // Packed block: values are read until HasSubValue reports the block's end,
                        // then EndSubItem closes it.
                        ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, object_in))
                        {
                            item8.Add(object_in.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token7, object_in);
                    }
                }
                else
                {
                    if (object_out == null)
                    {
                        S1.SCPlayerAttribute sCPlayerAttribute7 = new S1.SCPlayerAttribute();
                        ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute7, object_in);
                        object_out = sCPlayerAttribute7;
                    }
                    // Field numbers other than 1 to 4 are stored on the object for Write to emit
                    // again.
                    object_in.AppendExtensionData(object_out);
                }
            }
        }
        // An empty stream still yields a fresh, noted SCPlayerAttribute.
        if (object_out == null)
        {
            S1.SCPlayerAttribute sCPlayerAttribute8 = new S1.SCPlayerAttribute();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerAttribute8, object_in);
            object_out = sCPlayerAttribute8;
        }
        return object_out;
    }

    /// <summary>
    /// Serializes SCPlayerAutoBattle: the bool useSkill as field 1, then each KIVBStruct in
    /// sellItems as a field 2 sub-message, then retained unknown fields.
    /// </summary>
    private static void Write(S1.SCPlayerAutoBattle object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerAutoBattle))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerAutoBattle), ((object)object_out).GetType());
        }

        // false is the default and is not written; true writes 0x08 0x01.
        bool flag23 = object_out.useSkill;
        if (flag23)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, object_in);
            ProtoBuf.ProtoWriter.WriteBoolean(flag23, object_in);
        }
        System.Collections.Generic.List<S1.KIVBStruct> sellItems = object_out.sellItems;
        if (sellItems != null)
        {
            System.Collections.Generic.List<S1.KIVBStruct> collection23 = sellItems;
            foreach (S1.KIVBStruct sCPlayerAutoBattle in collection23)
            {
                // Each sell item has its own length-delimited field 2 entry (header 0x12), wrapped
                // by a StartSubItem/EndSubItem pair around the KIVBStruct overload of Write.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, object_in);
                ProtoBuf.SubItemToken token71 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerAutoBattle, object_in);
                Write(sCPlayerAutoBattle, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token71, object_in);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Decodes SCPlayerAutoBattle into object_out, building it lazily on the first field. Any
    /// number other than 1 or 2 is kept through AppendExtensionData.
    /// </summary>
    private static S1.SCPlayerAutoBattle Read(S1.SCPlayerAutoBattle object_out, ProtoBuf.ProtoReader object_in)
    {
        int num35;
        while ((num35 = object_in.ReadFieldHeader()) > 0)
        {
            if (num35 == 1)
            {
                if (object_out == null)
                {
                    S1.SCPlayerAutoBattle sCPlayerAutoBattle6 = new S1.SCPlayerAutoBattle();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAutoBattle6, object_in);
                    object_out = sCPlayerAutoBattle6;
                }
                // A later duplicate field 1 overwrites the earlier flag.
                bool useSkill = object_in.ReadBoolean();
                object_out.useSkill = useSkill;
            }
            else if (num35 == 2)
            {
                if (object_out == null)
                {
                    S1.SCPlayerAutoBattle sCPlayerAutoBattle7 = new S1.SCPlayerAutoBattle();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAutoBattle7, object_in);
                    object_out = sCPlayerAutoBattle7;
                }
                System.Collections.Generic.List<S1.KIVBStruct> sellItems = object_out.sellItems;
                if (sellItems == null)
                {
                    sellItems = new System.Collections.Generic.List<S1.KIVBStruct>();
                }
                // Reads consecutive field 2 elements, each bounded by its own sub-item, until the
                // next header is a different field number.
                int num43 = object_in.FieldNumber;
                do
                {
                    System.Collections.Generic.List<S1.KIVBStruct> list = sellItems;
                    ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                    S1.KIVBStruct item8 = Read((S1.KIVBStruct)null, object_in);
                    ProtoBuf.ProtoReader.EndSubItem(token8, object_in);
                    list.Add(item8);
                }
                while (object_in.TryReadFieldHeader(num43));
            }
            else
            {
                if (object_out == null)
                {
                    S1.SCPlayerAutoBattle sCPlayerAutoBattle8 = new S1.SCPlayerAutoBattle();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerAutoBattle8, object_in);
                    object_out = sCPlayerAutoBattle8;
                }
                object_in.AppendExtensionData(object_out);
            }
        }
        // An empty stream still yields a fresh, noted SCPlayerAutoBattle.
        if (object_out == null)
        {
            S1.SCPlayerAutoBattle sCPlayerAutoBattle9 = new S1.SCPlayerAutoBattle();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerAutoBattle9, object_in);
            object_out = sCPlayerAutoBattle9;
        }
        return object_out;
    }

    /// <summary>
    /// Serializes SCPlayerBody, whose only known field is intensify: each KIVIStruct is written as
    /// a field 1 sub-message with header 0x0A, followed by retained unknown fields.
    /// </summary>
    private static void Write(S1.SCPlayerBody object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerBody))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerBody), ((object)object_out).GetType());
        }

        System.Collections.Generic.List<S1.KIVIStruct> intensify = object_out.intensify;
        if (intensify != null)
        {
            System.Collections.Generic.List<S1.KIVIStruct> collection66 = intensify;
            foreach (S1.KIVIStruct sCPlayerBody in collection66)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, object_in);
                ProtoBuf.SubItemToken token264 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerBody, object_in);
                Write(sCPlayerBody, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token264, object_in);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }

    /// <summary>
    /// Decodes SCPlayerBody. Field 1 elements are read one sub-item at a time while consecutive
    /// headers stay field 1. Every other number is stored through AppendExtensionData, and the
    /// object is built lazily as in the other Read methods.
    /// </summary>
    private static S1.SCPlayerBody Read(S1.SCPlayerBody object_out, ProtoBuf.ProtoReader object_in)
    {
        int num116;
        while ((num116 = object_in.ReadFieldHeader()) > 0)
        {
            if (num116 == 1)
            {
                if (object_out == null)
                {
                    S1.SCPlayerBody sCPlayerBody38 = new S1.SCPlayerBody();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerBody38, object_in);
                    object_out = sCPlayerBody38;
                }
                System.Collections.Generic.List<S1.KIVIStruct> intensify = object_out.intensify;
                if (intensify == null)
                {
                    intensify = new System.Collections.Generic.List<S1.KIVIStruct>();
                }
                // The loop ends when TryReadFieldHeader sees a header for a different field or the
                // end of the message; that header is left for the outer ReadFieldHeader.
                int fieldNumber38 = object_in.FieldNumber;
                do
                {
                    System.Collections.Generic.List<S1.KIVIStruct> list39 = intensify;
                    ProtoBuf.SubItemToken token265 = ProtoBuf.ProtoReader.StartSubItem(object_in);
                    S1.KIVIStruct item265 = Read((S1.KIVIStruct)null, object_in);
                    ProtoBuf.ProtoReader.EndSubItem(token265, object_in);
                    list39.Add(item265);
                }
                while (object_in.TryReadFieldHeader(fieldNumber38));
            }
            else
            {
                if (object_out == null)
                {
                    S1.SCPlayerBody sCPlayerBody42 = new S1.SCPlayerBody();
                    ProtoBuf.ProtoReader.NoteObject(sCPlayerBody42, object_in);
                    object_out = sCPlayerBody42;
                }
                object_in.AppendExtensionData(object_out);
            }
        }
        // An empty stream still returns a fresh, noted SCPlayerBody.
        if (object_out == null)
        {
            S1.SCPlayerBody sCPlayerBody43 = new S1.SCPlayerBody();
            ProtoBuf.ProtoReader.NoteObject(sCPlayerBody43, object_in);
            object_out = sCPlayerBody43;
        }
        return object_out;
    }

    /// <summary>
    /// Writes SCPlayerCard as two repeated nested-message fields, cardCutTime as field 1 and
    /// receivedTime as field 2, then any retained unknown fields. Each KIVSStruct element goes out
    /// under its own header, header byte (1 &lt;&lt; 3) | 2 = 0x0A for field 1 and 0x12 for field
    /// 2.
    /// </summary>
    private static void Write(S1.SCPlayerCard object_out, ProtoBuf.ProtoWriter object_in)
    {
        if ((object)((object)object_out).GetType() != (object)typeof(S1.SCPlayerCard))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerCard), ((object)object_out).GetType());
        }

        // collection72 and token282 are shared by both loops. A null list writes nothing, the same
        // as an empty one.
        System.Collections.Generic.List<S1.KIVSStruct> cardCutTime = object_out.cardCutTime;
        System.Collections.Generic.List<S1.KIVSStruct> collection72;
        ProtoBuf.SubItemToken token282;
        if (cardCutTime != null)
        {
            collection72 = cardCutTime;
            foreach (S1.KIVSStruct sCPlayerCard in collection72)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, object_in);
                token282 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerCard, object_in);
                Write(sCPlayerCard, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token282, object_in);
            }
        }
        // receivedTime entries go out after every cardCutTime entry, so the two lists appear as
        // separate runs of field numbers.
        System.Collections.Generic.List<S1.KIVSStruct> receivedTime = object_out.receivedTime;
        if (receivedTime != null)
        {
            collection72 = receivedTime;
            foreach (S1.KIVSStruct sCPlayerCard2 in collection72)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, object_in);
                token282 = ProtoBuf.ProtoWriter.StartSubItem(sCPlayerCard2, object_in);
                Write(sCPlayerCard2, object_in);
                ProtoBuf.ProtoWriter.EndSubItem(token282, object_in);
            }
        }
        // Retained unknown fields are written after fields 1 and 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_out, object_in);
    }
}
