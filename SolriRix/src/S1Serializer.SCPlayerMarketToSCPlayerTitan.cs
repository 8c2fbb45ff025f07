/*
 * Serializes and deserializes a set of player message types with protobuf-net's low-level
 * ProtoWriter and ProtoReader, using one static Write overload per type and, where shown, a
 * matching Read. Each Write first rejects any subclass, then writes only non-default fields, each
 * under its own field number and wire type, and finally re-emits stored extension data. Each Read
 * loops over field headers until the reader reports none left. It creates the instance on first
 * need, routes known field numbers into members and hands unknown ones to extension data. Nested
 * KIVIStruct items go through the KIVIStruct overloads of Write and Read, bracketed by sub-item
 * tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using S1;

public sealed partial class S1Serializer : TypeModel
{
/// <summary>
/// SCPlayerMarket Serializer
/// </summary>
private static void Write(SCPlayerMarket value, ProtoWriter dest)
{
	// Only the exact SCPlayerMarket type is accepted. A derived instance is rejected through
	// ThrowUnexpectedSubtype before any field is written, so subtype members are never encoded as
	// if they belonged to the base.
	Type type = value.GetType();
	if (type != typeof(SCPlayerMarket))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerMarket), type);
	}
	// A null list writes nothing, and so does an empty list, so the two cases look the same on the
	// wire and a reader cannot tell them apart.
	List<S1.KIVIStruct> blackMarket = value.blackMarket;
	if (blackMarket != null)
	{
		List<S1.KIVIStruct> collection = blackMarket;
		foreach (S1.KIVIStruct item in collection)
		{
            // Each market entry becomes its own length-delimited field 1. There is no single
            // packed block, so three entries produce three field-1 headers, each followed by its
            // own nested message.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem reserves space for the length prefix, and EndSubItem fills it in once
            // the nested Write has finished. The token must be ended in the same nesting order it
            // was started.
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
	}
	long resetBlackMarketTime = value.resetBlackMarketTime;
	// Zero is the protobuf default, so it is skipped. For example, resetBlackMarketTime = 0 emits
	// no bytes, and a reader keeps whatever value the instance already had.
	if (resetBlackMarketTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(resetBlackMarketTime, dest);
	}
	int manuallyResetBlackMarketTimes = value.manuallyResetBlackMarketTimes;
	if (manuallyResetBlackMarketTimes != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(manuallyResetBlackMarketTimes, dest);
	}
	long manuallyResetBlackMarketTime = value.manuallyResetBlackMarketTime;
	if (manuallyResetBlackMarketTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt64(manuallyResetBlackMarketTime, dest);
	}
	List<int> shopItems = value.shopItems;
	if (shopItems != null)
	{
		List<int> collection2 = shopItems;
		// Shop items are written unpacked, with one varint per header. For example, [3, 7] becomes
		// header 5, varint 3, header 5, varint 7.
		foreach (int item2 in collection2)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(item2, dest);
		}
	}
	long resetShopTime = value.resetShopTime;
	if (resetShopTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt64(resetShopTime, dest);
	}
	int manuallyResetShopTimes = value.manuallyResetShopTimes;
	if (manuallyResetShopTimes != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(manuallyResetShopTimes, dest);
	}
	long manuallyResetShopTime = value.manuallyResetShopTime;
	if (manuallyResetShopTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt64(manuallyResetShopTime, dest);
	}
	// Fields that an earlier Read could not match were kept as extension data. Appending them
	// after the known fields lets a read-then-write round trip carry them along.
	ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// value may be null or an existing instance to merge into. The loop ends when ReadFieldHeader
/// returns zero or less, which happens at the end of the message or of the enclosing sub-item.
/// </summary>
private static SCPlayerMarket Read(SCPlayerMarket value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
		{
			// The instance is created only when the first field arrives. NoteObject registers the
			// new object with the reader before any member is filled in.
			if (value == null)
			{
				SCPlayerMarket result = new SCPlayerMarket();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			List<S1.KIVIStruct> value2 = value.blackMarket;
			if (value2 == null)
			{
				value2 = new List<S1.KIVIStruct>();
			}
			// The current field number is captured so the loop can keep taking consecutive entries
			// with the same number. TryReadFieldHeader consumes the next header only when it
			// matches. A run of field-1 entries separated by another field comes back through this
			// case again.
			int fieldNumber = source.FieldNumber;
			do
			{
				List<S1.KIVIStruct> list = value2;
				// The sub-item token bounds the nested read to the entry's length prefix. Passing
				// null makes the KIVIStruct Read build a fresh item for each entry.
				SubItemToken token = ProtoReader.StartSubItem(source);
				S1.KIVIStruct item = Read((S1.KIVIStruct)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
			continue;
		}
		case 2:
		{
			if (value == null)
			{
				SCPlayerMarket result2 = new SCPlayerMarket();
				ProtoReader.NoteObject(result2, source);
				value = result2;
			}
			long resetBlackMarketTime = source.ReadInt64();
			value.resetBlackMarketTime = resetBlackMarketTime;
			continue;
		}
		case 3:
		{
			if (value == null)
			{
				SCPlayerMarket result3 = new SCPlayerMarket();
				ProtoReader.NoteObject(result3, source);
				value = result3;
			}
			int manuallyResetBlackMarketTimes = source.ReadInt32();
			value.manuallyResetBlackMarketTimes = manuallyResetBlackMarketTimes;
			continue;
		}
		case 4:
		{
			if (value == null)
			{
				SCPlayerMarket result4 = new SCPlayerMarket();
				ProtoReader.NoteObject(result4, source);
				value = result4;
			}
			long manuallyResetBlackMarketTime = source.ReadInt64();
			value.manuallyResetBlackMarketTime = manuallyResetBlackMarketTime;
			continue;
		}
		case 5:
		{
			if (value == null)
			{
				SCPlayerMarket result5 = new SCPlayerMarket();
				ProtoReader.NoteObject(result5, source);
				value = result5;
			}
			List<int> value11 = value.shopItems;
			if (value11 == null)
			{
				value11 = new List<int>();
			}
			// Both repeated-int encodings are accepted. A non-String wire type means unpacked
			// varints, each with its own header. WireType.String means one packed block: for
			// example, a single field 5 of length 2 holding varints 3 and 7.
			if (source.WireType != WireType.String)
			{
				int fieldNumber2 = source.FieldNumber;
				do
				{
					value11.Add(source.ReadInt32());
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
			else
			{
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				// HasSubValue stays true until the packed block's length is used up. The values
				// are appended in wire order.
				while (ProtoReader.HasSubValue(WireType.Variant, source))
				{
					value11.Add(source.ReadInt32());
				}
				ProtoReader.EndSubItem(token2, source);
			}
			continue;
		}
		case 6:
		{
			if (value == null)
			{
				SCPlayerMarket result6 = new SCPlayerMarket();
				ProtoReader.NoteObject(result6, source);
				value = result6;
			}
			long resetShopTime = source.ReadInt64();
			value.resetShopTime = resetShopTime;
			continue;
		}
		case 7:
		{
			if (value == null)
			{
				SCPlayerMarket result7 = new SCPlayerMarket();
				ProtoReader.NoteObject(result7, source);
				value = result7;
			}
			int manuallyResetShopTimes = source.ReadInt32();
			value.manuallyResetShopTimes = manuallyResetShopTimes;
			continue;
		}
		case 8:
		{
			if (value == null)
			{
				SCPlayerMarket result8 = new SCPlayerMarket();
				ProtoReader.NoteObject(result8, source);
				value = result8;
			}
			long manuallyResetShopTime = source.ReadInt64();
			value.manuallyResetShopTime = manuallyResetShopTime;
			continue;
		}
		}
		// Any field number not matched by the switch falls through to here, so unknown fields
		// still create the instance.
		if (value == null)
		{
			SCPlayerMarket result9 = new SCPlayerMarket();
			ProtoReader.NoteObject(result9, source);
			value = result9;
		}
		// The unmatched field is stored in the instance's extension data instead of being dropped,
		// so a later Write can emit it again.
		source.AppendExtensionData(value);
	}
	// An empty message still yields a new default instance, so a non-null result comes back even
	// when no fields were read.
	if (value == null)
	{
		SCPlayerMarket result10 = new SCPlayerMarket();
		ProtoReader.NoteObject(result10, source);
		value = result10;
	}
	return value;
}

/// <summary>
/// SCPlayerMedal Serializer
/// </summary>
private static void Write(SCPlayerMedal value, ProtoWriter dest)
{
	// Rejects subclasses in the same way as the market message before touching any field.
	Type type = value.GetType();
	if (type != typeof(SCPlayerMedal))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerMedal), type);
	}
	int medal = value.medal;
	// A medal of 0 is omitted, so reading it back yields the type's default, not an explicit zero.
	if (medal != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(medal, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerMedal Read(SCPlayerMedal value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		// Only field 1 is known here. Every other field number goes to extension data below.
		if (field == 1)
		{
			if (value == null)
			{
				SCPlayerMedal result = new SCPlayerMedal();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			int medal = source.ReadInt32();
			value.medal = medal;
			continue;
		}
		if (value == null)
		{
			SCPlayerMedal result2 = new SCPlayerMedal();
			ProtoReader.NoteObject(result2, source);
			value = result2;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerMedal result3 = new SCPlayerMedal();
		ProtoReader.NoteObject(result3, source);
		value = result3;
	}
	return value;
}

/// <summary>
/// SCPlayerOffLineTime Serializer
/// </summary>
private static void Write(SCPlayerOffLineTime value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerOffLineTime))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerOffLineTime), type);
	}
	int time = value.time;
	// time is a 32-bit value written as a varint under field 1. Zero is omitted like the other
	// scalars.
	if (time != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(time, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerOffLineTime Read(SCPlayerOffLineTime value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				SCPlayerOffLineTime result = new SCPlayerOffLineTime();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			// ReadInt32 accepts the varint that Write produced for field 1.
			int time = source.ReadInt32();
			value.time = time;
			continue;
		}
		if (value == null)
		{
			SCPlayerOffLineTime result2 = new SCPlayerOffLineTime();
			ProtoReader.NoteObject(result2, source);
			value = result2;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerOffLineTime result3 = new SCPlayerOffLineTime();
		ProtoReader.NoteObject(result3, source);
		value = result3;
	}
	return value;
}

/// <summary>
/// SCPlayerShop Serializer
/// </summary>
private static void Write(SCPlayerShop value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerShop))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerShop), type);
	}
	List<int> items = value.items;
	if (items != null)
	{
		List<int> collection = items;
		// Items are written unpacked, one header per element, even though Read also accepts a
		// packed block.
		foreach (int item in collection)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(item, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerShop Read(SCPlayerShop value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				SCPlayerShop result = new SCPlayerShop();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			List<int> value2 = value.items;
			if (value2 == null)
			{
				value2 = new List<int>();
			}
			// Uses the same packed-or-unpacked dispatch as shopItems in the market message,
			// applied here to field 1.
			if (source.WireType != WireType.String)
			{
				int fieldNumber = source.FieldNumber;
				do
				{
					value2.Add(source.ReadInt32());
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				while (ProtoReader.HasSubValue(WireType.Variant, source))
				{
					value2.Add(source.ReadInt32());
				}
				ProtoReader.EndSubItem(token, source);
			}
			continue;
		}
		if (value == null)
		{
			SCPlayerShop result2 = new SCPlayerShop();
			ProtoReader.NoteObject(result2, source);
			value = result2;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerShop result3 = new SCPlayerShop();
		ProtoReader.NoteObject(result3, source);
		value = result3;
	}
	return value;
}

/// <summary>
/// SCPlayerSkill Serializer
/// </summary>
private static void Write(SCPlayerSkill value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerSkill))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerSkill), type);
	}
	List<int> skills = value.skills;
	if (skills != null)
	{
		List<int> collection = skills;
		// Skill ids follow the same unpacked one-header-per-value layout as the shop items.
		foreach (int item in collection)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(item, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerSkill Read(SCPlayerSkill value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				SCPlayerSkill result = new SCPlayerSkill();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			List<int> value2 = value.skills;
			if (value2 == null)
			{
				value2 = new List<int>();
			}
			// A packed skills block and separate varint entries are both appended to the same
			// list, so a sender may use either form.
			if (source.WireType != WireType.String)
			{
				int fieldNumber = source.FieldNumber;
				do
				{
					value2.Add(source.ReadInt32());
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				while (ProtoReader.HasSubValue(WireType.Variant, source))
				{
					value2.Add(source.ReadInt32());
				}
				ProtoReader.EndSubItem(token, source);
			}
			continue;
		}
		if (value == null)
		{
			SCPlayerSkill result2 = new SCPlayerSkill();
			ProtoReader.NoteObject(result2, source);
			value = result2;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerSkill result3 = new SCPlayerSkill();
		ProtoReader.NoteObject(result3, source);
		value = result3;
	}
	return value;
}

/// <summary>
/// SCPlayerSkillPositoin Serializer
/// </summary>
private static void Write(SCPlayerSkillPositoin value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerSkillPositoin))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerSkillPositoin), type);
	}
	// Each position is a nested KIVIStruct written as a length-delimited field 1 inside its own
	// sub-item.
	List<S1.KIVIStruct> positions = value.positions;
	if (positions != null)
	{
		List<S1.KIVIStruct> collection = positions;
		foreach (S1.KIVIStruct item in collection)
		{
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerSkillPositoin Read(SCPlayerSkillPositoin value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		if (field == 1)
		{
			if (value == null)
			{
				SCPlayerSkillPositoin result = new SCPlayerSkillPositoin();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			List<S1.KIVIStruct> value2 = value.positions;
			if (value2 == null)
			{
				value2 = new List<S1.KIVIStruct>();
			}
			// Consecutive field-1 entries are read in one pass, with each nested item bounded by
			// its own sub-item token.
			int fieldNumber = source.FieldNumber;
			do
			{
				List<S1.KIVIStruct> list = value2;
				SubItemToken token = ProtoReader.StartSubItem(source);
				S1.KIVIStruct item = Read((S1.KIVIStruct)null, source);
				ProtoReader.EndSubItem(token, source);
				list.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
			continue;
		}
		if (value == null)
		{
			SCPlayerSkillPositoin result2 = new SCPlayerSkillPositoin();
			ProtoReader.NoteObject(result2, source);
			value = result2;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerSkillPositoin result3 = new SCPlayerSkillPositoin();
		ProtoReader.NoteObject(result3, source);
		value = result3;
	}
	return value;
}

/// <summary>
/// SCPlayerStageData Serializer
/// </summary>
private static void Write(SCPlayerStageData value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerStageData))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerStageData), type);
	}
	int id = value.id;
	if (id != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
	}
	// useTime and received are 64-bit values under fields 2 and 3, while id and star are 32-bit. A
	// non-zero value in each is written as a varint.
	long useTime = value.useTime;
	if (useTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(useTime, dest);
	}
	long received = value.received;
	if (received != 0L)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt64(received, dest);
	}
	int star = value.star;
	if (star != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(star, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerStageData Read(SCPlayerStageData value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
		{
			if (value == null)
			{
				SCPlayerStageData result = new SCPlayerStageData();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			int id = source.ReadInt32();
			value.id = id;
			continue;
		}
		case 2:
		{
			if (value == null)
			{
				SCPlayerStageData result2 = new SCPlayerStageData();
				ProtoReader.NoteObject(result2, source);
				value = result2;
			}
			long useTime = source.ReadInt64();
			value.useTime = useTime;
			continue;
		}
		case 3:
		{
			if (value == null)
			{
				SCPlayerStageData result3 = new SCPlayerStageData();
				ProtoReader.NoteObject(result3, source);
				value = result3;
			}
			long received = source.ReadInt64();
			value.received = received;
			continue;
		}
		case 4:
		{
			if (value == null)
			{
				SCPlayerStageData result4 = new SCPlayerStageData();
				ProtoReader.NoteObject(result4, source);
				value = result4;
			}
			// star is read as a 32-bit varint into field 4, matching what Write emits.
			int star = source.ReadInt32();
			value.star = star;
			continue;
		}
		}
		if (value == null)
		{
			SCPlayerStageData result5 = new SCPlayerStageData();
			ProtoReader.NoteObject(result5, source);
			value = result5;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerStageData result6 = new SCPlayerStageData();
		ProtoReader.NoteObject(result6, source);
		value = result6;
	}
	return value;
}

/// <summary>
/// SCPlayerStageResult Serializer
/// </summary>
private static void Write(SCPlayerStageResult value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerStageResult))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerStageResult), type);
	}
	int id = value.id;
	if (id != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
	}
	long useTime = value.useTime;
	if (useTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(useTime, dest);
	}
	int star = value.star;
	if (star != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(star, dest);
	}
	// A boolean is written only when true. false is the default and emits nothing, so an absent
	// field 4 reads back as false.
	bool win = value.win;
	if (win)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(win, dest);
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerStageResult Read(SCPlayerStageResult value, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
		{
			if (value == null)
			{
				SCPlayerStageResult result = new SCPlayerStageResult();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			int id = source.ReadInt32();
			value.id = id;
			continue;
		}
		case 2:
		{
			if (value == null)
			{
				SCPlayerStageResult result2 = new SCPlayerStageResult();
				ProtoReader.NoteObject(result2, source);
				value = result2;
			}
			long useTime = source.ReadInt64();
			value.useTime = useTime;
			continue;
		}
		case 3:
		{
			if (value == null)
			{
				SCPlayerStageResult result3 = new SCPlayerStageResult();
				ProtoReader.NoteObject(result3, source);
				value = result3;
			}
			int star = source.ReadInt32();
			value.star = star;
			continue;
		}
		case 4:
		{
			if (value == null)
			{
				SCPlayerStageResult result4 = new SCPlayerStageResult();
				ProtoReader.NoteObject(result4, source);
				value = result4;
			}
			// ReadBoolean decodes the varint that WriteBoolean produced for field 4.
			bool win = source.ReadBoolean();
			value.win = win;
			continue;
		}
		}
		if (value == null)
		{
			SCPlayerStageResult result5 = new SCPlayerStageResult();
			ProtoReader.NoteObject(result5, source);
			value = result5;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerStageResult result6 = new SCPlayerStageResult();
		ProtoReader.NoteObject(result6, source);
		value = result6;
	}
	return value;
}

/// <summary>
/// SCPlayerTask Serializer
/// </summary>
private static void Write(SCPlayerTask value, ProtoWriter dest)
{
	Type type = value.GetType();
	if (type != typeof(SCPlayerTask))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerTask), type);
	}
	int id = value.id;
	if (id != 0)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
	}
	int value2 = value.value;
	if (value2 != 0)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
	}
	// A status equal to the enum's zero value is omitted. Otherwise the switch maps each named
	// member to a fixed wire number (Unfinished 0, Finished 1, Closed 2), so the wire numbers do
	// not depend on the enum's underlying values.
	S1.TaskStatus status = value.status;
	if (status != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		switch (status)
		{
		case S1.TaskStatus.Unfinished:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case S1.TaskStatus.Finished:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case S1.TaskStatus.Closed:
			ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			// A status that matches none of the three named members raises an enum exception
			// through the writer, after the field header has already been written.
			ProtoWriter.ThrowEnumException(dest, status);
			break;
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}
private static SCPlayerTask Read(SCPlayerTask value, ProtoReader source)
{
	// The status local lives outside the loop and is overwritten each time field 3 arrives. The
	// last occurrence in the message wins.
	S1.TaskStatus status = default(S1.TaskStatus);
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
		{
			if (value == null)
			{
				SCPlayerTask result = new SCPlayerTask();
				ProtoReader.NoteObject(result, source);
				value = result;
			}
			int id = source.ReadInt32();
			value.id = id;
			continue;
		}
		case 2:
		{
			if (value == null)
			{
				SCPlayerTask result2 = new SCPlayerTask();
				ProtoReader.NoteObject(result2, source);
				value = result2;
			}
			int value2 = source.ReadInt32();
			value.value = value2;
			continue;
		}
		case 3:
		{
			if (value == null)
			{
				SCPlayerTask result3 = new SCPlayerTask();
				ProtoReader.NoteObject(result3, source);
				value = result3;
			}
			int num = source.ReadInt32();
			// Maps the wire number back to a member. For example, wire 1 becomes Finished and 2
			// becomes Closed, while any other number raises an enum exception through the reader.
			switch (num)
			{
			case 0:
				status = S1.TaskStatus.Unfinished;
				break;
			case 1:
				status = S1.TaskStatus.Finished;
				break;
			case 2:
				status = S1.TaskStatus.Closed;
				break;
			default:
				source.ThrowEnumException(typeof(S1.TaskStatus), num);
				break;
			}
			S1.TaskStatus status2 = status;
			value.status = status2;
			continue;
		}
		}
		if (value == null)
		{
			SCPlayerTask result4 = new SCPlayerTask();
			ProtoReader.NoteObject(result4, source);
			value = result4;
		}
		source.AppendExtensionData(value);
	}
	if (value == null)
	{
		SCPlayerTask result5 = new SCPlayerTask();
		ProtoReader.NoteObject(result5, source);
		value = result5;
	}
	return value;
}


/// <summary>
/// SCPlayerTitan Serializer
/// </summary>
private static void Write(SCPlayerTitan value, ProtoWriter dest)
{
	// Rejects subclasses of SCPlayerTitan before any field is written.
	Type type = value.GetType();
	if (type != typeof(SCPlayerTitan))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerTitan), type);
	}
	// lastResetTime is a 64-bit varint under field 1, and it is omitted when zero.
	long lastResetTime = value.lastResetTime;
	if (lastResetTime != 0L)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(lastResetTime, dest);
	}
	bool win = value.win;
	if (win)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(win, dest);
	}
	// win and normalReward are booleans under fields 2 and 3, and each is written only when true.
	bool normalReward = value.normalReward;
	if (normalReward)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(normalReward, dest);
	}
	// vipReward is a 32-bit integer, not a boolean, so any non-zero count goes out under field 4.
	int vipReward = value.vipReward;
	if (vipReward != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(vipReward, dest);
	}
	// Unknown fields stored on the instance are appended after the four known fields.
	ProtoWriter.AppendExtensionData(value, dest);
}
}
