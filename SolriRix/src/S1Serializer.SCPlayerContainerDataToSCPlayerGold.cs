/*
 * Hand-written protobuf-net read and write routines for several player-related message types, as
 * overloads inside a TypeModel subclass. Each Write rejects subclasses, emits only fields that
 * differ from their default value in ascending field-number order, and then appends any extension
 * data the instance carries. Each Read loops over field headers until the message or sub-item
 * ends, creates the target object only when it is needed, dispatches on the field number, and
 * stores unrecognised fields as extension data so they can be written out again. Repeated message
 * fields are bracketed by StartSubItem/EndSubItem and passed element by element to the overload
 * for the element type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using S1;

public sealed partial class S1Serializer : TypeModel
{
	/// <summary>
	/// Fills an SCPlayerCard from the current message or sub-message and reuses the passed instance
	/// when it is not null. Fields 1 and 2 each carry repeated KIVSStruct entries, and any other
	/// field number is kept as extension data.
	/// </summary>
	private static SCPlayerCard Read(SCPlayerCard instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or zero or less once the message or the
		// enclosing sub-item is exhausted, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The object is created only when the first field arrives, so an instance supplied
				// by the caller is updated in place rather than replaced. NoteObject registers the
				// new object with the reader before it is filled.
				if (instance == null)
				{
					SCPlayerCard sCPlayerCard = new SCPlayerCard();
					ProtoReader.NoteObject(sCPlayerCard, source);
					instance = sCPlayerCard;
				}
				List<KIVSStruct> list = instance.cardCutTime;
				if (list == null)
				{
					list = new List<KIVSStruct>();
				}
				// Keeping the field number lets the do-while consume a run of consecutive entries
				// with the same tag in one pass. TryReadFieldHeader advances only when the next
				// header matches, so a different field goes back to the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<KIVSStruct> obj = list;
					// Each element is length-delimited. StartSubItem limits the reader to that
					// element's bytes, the KIVSStruct overload builds it from a null instance, and
					// EndSubItem checks that the limit was reached and restores the outer
					// position.
					SubItemToken token = ProtoReader.StartSubItem(source);
					KIVSStruct value = Read((KIVSStruct)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 2)
			{
				// Same handling as field 1, applied to the receivedTime entries.
				if (instance == null)
				{
					SCPlayerCard sCPlayerCard2 = new SCPlayerCard();
					ProtoReader.NoteObject(sCPlayerCard2, source);
					instance = sCPlayerCard2;
				}
				List<KIVSStruct> list2 = instance.receivedTime;
				if (list2 == null)
				{
					list2 = new List<KIVSStruct>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<KIVSStruct> obj = list2;
					SubItemToken token = ProtoReader.StartSubItem(source);
					KIVSStruct value = Read((KIVSStruct)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				// Unknown field numbers are not discarded. AppendExtensionData keeps their raw
				// bytes on the instance, and Write emits them again through
				// ProtoWriter.AppendExtensionData.
				if (instance == null)
				{
					SCPlayerCard sCPlayerCard3 = new SCPlayerCard();
					ProtoReader.NoteObject(sCPlayerCard3, source);
					instance = sCPlayerCard3;
				}
				source.AppendExtensionData(instance);
			}
		}
		// This runs when the input had no fields at all, such as an empty sub-item, so callers get
		// a new empty object instead of null.
		if (instance == null)
		{
			SCPlayerCard sCPlayerCard4 = new SCPlayerCard();
			ProtoReader.NoteObject(sCPlayerCard4, source);
			instance = sCPlayerCard4;
		}
		return instance;
	}

	/// <summary>
	/// Fields equal to their defaults are omitted, so a type of 0 writes nothing and reads back as
	/// 0 from a fresh object.
	/// </summary>
	private static void Write(SCPlayerContainerData instance, ProtoWriter dest)
	{
		// This routine knows only the fields of the exact type, so a derived instance is refused
		// rather than written with its extra members lost. The same check opens every Write below.
		if (instance.GetType() != typeof(SCPlayerContainerData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerContainerData), instance.GetType());
		}
		int num = instance.type;
		if (num != 0)
		{
			// The header combines field number and wire type as (1 << 3) | 0 = 8, which fits in a
			// single byte.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// As a varint, a value under 128 takes one byte, while a negative Int32 is
			// sign-extended and takes ten.
			ProtoWriter.WriteInt32(num, dest);
		}
		List<string> list = instance.items;
		if (list != null)
		{
			// Strings are written unpacked, with one field-2 header per element, so a list of
			// three strings produces three tagged entries. A null or empty list writes nothing,
			// but an empty string element is still written with length zero.
			foreach (string current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(current, dest);
			}
		}
		// Extension data captured by Read comes after the known fields, so unknown fields survive
		// a read-then-write round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the Write above. Field 1 sets type, field 2 reads strings from consecutive field-2
	/// entries, and every other number becomes extension data.
	/// </summary>
	private static SCPlayerContainerData Read(SCPlayerContainerData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerContainerData sCPlayerContainerData = new SCPlayerContainerData();
					ProtoReader.NoteObject(sCPlayerContainerData, source);
					instance = sCPlayerContainerData;
				}
				// If field 1 appears more than once, each later value overwrites the earlier one,
				// so the last one wins.
				int num2 = source.ReadInt32();
				instance.type = num2;
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerContainerData sCPlayerContainerData2 = new SCPlayerContainerData();
					ProtoReader.NoteObject(sCPlayerContainerData2, source);
					instance = sCPlayerContainerData2;
				}
				List<string> list = instance.items;
				if (list == null)
				{
					list = new List<string>();
				}
				// Consecutive field-2 headers are consumed here together. Entries separated by
				// other fields re-enter this branch on a later pass of the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (instance == null)
				{
					SCPlayerContainerData sCPlayerContainerData3 = new SCPlayerContainerData();
					ProtoReader.NoteObject(sCPlayerContainerData3, source);
					instance = sCPlayerContainerData3;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerContainerData sCPlayerContainerData4 = new SCPlayerContainerData();
			ProtoReader.NoteObject(sCPlayerContainerData4, source);
			instance = sCPlayerContainerData4;
		}
		return instance;
	}

	/// <summary>
	/// Writes type, space and enlargeTimes as fields 1 to 3, and skips each one that is zero. For
	/// example, space = 40 with the others zero produces only header 16, that is (2 &lt;&lt; 3) |
	/// 0, followed by the varint 40.
	/// </summary>
	private static void Write(SCPlayerContainerSpaceData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerContainerSpaceData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerContainerSpaceData), instance.GetType());
		}
		int num = instance.type;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.space;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = instance.enlargeTimes;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each of fields 1 to 3 is read as an Int32 and assigned directly. Absent fields keep whatever
	/// value the passed instance or the new object already holds.
	/// </summary>
	private static SCPlayerContainerSpaceData Read(SCPlayerContainerSpaceData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerContainerSpaceData sCPlayerContainerSpaceData = new SCPlayerContainerSpaceData();
					ProtoReader.NoteObject(sCPlayerContainerSpaceData, source);
					instance = sCPlayerContainerSpaceData;
				}
				int num2 = source.ReadInt32();
				instance.type = num2;
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerContainerSpaceData sCPlayerContainerSpaceData2 = new SCPlayerContainerSpaceData();
					ProtoReader.NoteObject(sCPlayerContainerSpaceData2, source);
					instance = sCPlayerContainerSpaceData2;
				}
				int num2 = source.ReadInt32();
				instance.space = num2;
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					SCPlayerContainerSpaceData sCPlayerContainerSpaceData3 = new SCPlayerContainerSpaceData();
					ProtoReader.NoteObject(sCPlayerContainerSpaceData3, source);
					instance = sCPlayerContainerSpaceData3;
				}
				int num2 = source.ReadInt32();
				instance.enlargeTimes = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerContainerSpaceData sCPlayerContainerSpaceData4 = new SCPlayerContainerSpaceData();
					ProtoReader.NoteObject(sCPlayerContainerSpaceData4, source);
					instance = sCPlayerContainerSpaceData4;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerContainerSpaceData sCPlayerContainerSpaceData5 = new SCPlayerContainerSpaceData();
			ProtoReader.NoteObject(sCPlayerContainerSpaceData5, source);
			instance = sCPlayerContainerSpaceData5;
		}
		return instance;
	}

	/// <summary>
	/// Writes the player record as fields 1 to 8. The id is written whenever it is not null, so an
	/// empty id still yields a zero-length field-1 entry, while an empty name is skipped just like
	/// a null one.
	/// </summary>
	private static void Write(SCPlayerData instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerData), instance.GetType());
		}
		string text = instance.id;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		string text2 = instance.name;
		// Both the null and the empty-string case count as unset for name.
		if (text2 != null && !(text2 == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text2, dest);
		}
		int num = instance.career;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// Times are written as Int64 varints, and 0 is treated as unset and omitted. The same rule
		// applies to delTime and registerTime.
		long num2 = instance.lastLoginTime;
		if (num2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num2, dest);
		}
		int num3 = instance.status;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		long num4 = instance.delTime;
		if (num4 != 0L)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num4, dest);
		}
		int num5 = instance.level;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		long num6 = instance.registerTime;
		if (num6 != 0L)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num6, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 and 2 are strings, assigned only when the reader returns a non-null value. Fields
	/// 3, 5 and 7 are Int32 and fields 4, 6 and 8 are Int64, each assigned as read.
	/// </summary>
	private static SCPlayerData Read(SCPlayerData instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData, source);
					instance = sCPlayerData;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData2 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData2, source);
					instance = sCPlayerData2;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.name = text2;
				}
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData3 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData3, source);
					instance = sCPlayerData3;
				}
				int num2 = source.ReadInt32();
				instance.career = num2;
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData4 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData4, source);
					instance = sCPlayerData4;
				}
				long num3 = source.ReadInt64();
				instance.lastLoginTime = num3;
			}
			else if (num == 5)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData5 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData5, source);
					instance = sCPlayerData5;
				}
				int num2 = source.ReadInt32();
				instance.status = num2;
			}
			else if (num == 6)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData6 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData6, source);
					instance = sCPlayerData6;
				}
				long num3 = source.ReadInt64();
				instance.delTime = num3;
			}
			else if (num == 7)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData7 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData7, source);
					instance = sCPlayerData7;
				}
				int num2 = source.ReadInt32();
				instance.level = num2;
			}
			else if (num == 8)
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData8 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData8, source);
					instance = sCPlayerData8;
				}
				long num3 = source.ReadInt64();
				instance.registerTime = num3;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerData sCPlayerData9 = new SCPlayerData();
					ProtoReader.NoteObject(sCPlayerData9, source);
					instance = sCPlayerData9;
				}
				// Field numbers above 8, or any number not handled above, are preserved as
				// extension data rather than causing an error.
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerData sCPlayerData10 = new SCPlayerData();
			ProtoReader.NoteObject(sCPlayerData10, source);
			instance = sCPlayerData10;
		}
		return instance;
	}

	/// <summary>
	/// A single-field message: diamond is written as field 1 when it is non-zero, followed by any
	/// extension data.
	/// </summary>
	private static void Write(SCPlayerDiamond instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerDiamond))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerDiamond), instance.GetType());
		}
		int num = instance.diamond;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// An input without field 1 returns an object whose diamond keeps the value it already had, or
	/// the default for a new object.
	/// </summary>
	private static SCPlayerDiamond Read(SCPlayerDiamond instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerDiamond sCPlayerDiamond = new SCPlayerDiamond();
					ProtoReader.NoteObject(sCPlayerDiamond, source);
					instance = sCPlayerDiamond;
				}
				int num2 = source.ReadInt32();
				instance.diamond = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerDiamond sCPlayerDiamond2 = new SCPlayerDiamond();
					ProtoReader.NoteObject(sCPlayerDiamond2, source);
					instance = sCPlayerDiamond2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerDiamond sCPlayerDiamond3 = new SCPlayerDiamond();
			ProtoReader.NoteObject(sCPlayerDiamond3, source);
			instance = sCPlayerDiamond3;
		}
		return instance;
	}

	/// <summary>
	/// Writes an equipment record in this order: scalar fields 1 to 5, three repeated KIVIStruct
	/// lists as fields 6 to 8, the container type as field 9, and fightingCapacity as field 10.
	/// </summary>
	private static void Write(SCPlayerEquip instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerEquip))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerEquip), instance.GetType());
		}
		string text = instance.id;
		if (text != null && !(text == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = instance.itemId;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.level;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = instance.proRange;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = instance.punchNumber;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		// Each KIVIStruct is a nested message. StartSubItem opens a length-prefixed region, the
		// KIVIStruct overload writes into it, and EndSubItem closes it and fixes the length.
		// Fields 7 and 8 repeat this pattern for attrs and skills.
		List<KIVIStruct> list = instance.gems;
		if (list != null)
		{
			foreach (KIVIStruct current in list)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<KIVIStruct> list2 = instance.attrs;
		if (list2 != null)
		{
			foreach (KIVIStruct current2 in list2)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current2, dest);
				Write(current2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<KIVIStruct> list3 = instance.skills;
		if (list3 != null)
		{
			foreach (KIVIStruct current3 in list3)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current3, dest);
				Write(current3, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// When containerType is Bag, nothing is written. Otherwise the enum is mapped to its wire
		// number, Store to 2 and Body to 3, and any other value makes the writer throw instead of
		// emitting an unknown number.
		ContainerType containerType = instance.containerType;
		if (containerType != ContainerType.Bag)
		{
			// The header for field 9 as a varint is (9 << 3) | 0 = 72.
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			switch (containerType)
			{
			case ContainerType.Bag:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case ContainerType.Store:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case ContainerType.Body:
				ProtoWriter.WriteInt32(3, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, containerType);
				break;
			}
		}
		int num5 = instance.fightingCapacity;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Mirrors the equipment Write. The containerType local holds the decoded enum between the
	/// switch and the assignment, starting at the enum's default and set only in the field-9
	/// branch.
	/// </summary>
	private static SCPlayerEquip Read(SCPlayerEquip instance, ProtoReader source)
	{
		ContainerType containerType = default(ContainerType);
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip, source);
					instance = sCPlayerEquip;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip2 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip2, source);
					instance = sCPlayerEquip2;
				}
				int num2 = source.ReadInt32();
				instance.itemId = num2;
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip3 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip3, source);
					instance = sCPlayerEquip3;
				}
				int num2 = source.ReadInt32();
				instance.level = num2;
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip4 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip4, source);
					instance = sCPlayerEquip4;
				}
				int num2 = source.ReadInt32();
				instance.proRange = num2;
			}
			else if (num == 5)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip5 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip5, source);
					instance = sCPlayerEquip5;
				}
				int num2 = source.ReadInt32();
				instance.punchNumber = num2;
			}
			else if (num == 6)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip6 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip6, source);
					instance = sCPlayerEquip6;
				}
				// Fields 6, 7 and 8 share one pattern. Each run of consecutive entries with the
				// same number is read as nested KIVIStruct messages and added in wire order.
				List<KIVIStruct> gems = instance.gems;
				if (gems == null)
				{
					gems = new List<KIVIStruct>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<KIVIStruct> obj = gems;
					SubItemToken token = ProtoReader.StartSubItem(source);
					KIVIStruct value = Read((KIVIStruct)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 7)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip7 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip7, source);
					instance = sCPlayerEquip7;
				}
				List<KIVIStruct> attrs = instance.attrs;
				if (attrs == null)
				{
					attrs = new List<KIVIStruct>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<KIVIStruct> obj = attrs;
					SubItemToken token = ProtoReader.StartSubItem(source);
					KIVIStruct value = Read((KIVIStruct)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 8)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip8 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip8, source);
					instance = sCPlayerEquip8;
				}
				List<KIVIStruct> skills = instance.skills;
				if (skills == null)
				{
					skills = new List<KIVIStruct>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<KIVIStruct> obj = skills;
					SubItemToken token = ProtoReader.StartSubItem(source);
					KIVIStruct value = Read((KIVIStruct)null, source);
					ProtoReader.EndSubItem(token, source);
					obj.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 9)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip9 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip9, source);
					instance = sCPlayerEquip9;
				}
				// Wire numbers map back as 1 to Bag, 2 to Store and 3 to Body. Any other number,
				// such as 0 or 4, throws an enum exception instead of being stored.
				int num2 = source.ReadInt32();
				switch (num2)
				{
				case 1:
					containerType = ContainerType.Bag;
					break;
				case 2:
					containerType = ContainerType.Store;
					break;
				case 3:
					containerType = ContainerType.Body;
					break;
				default:
					source.ThrowEnumException(typeof(ContainerType), num2);
					break;
				}
				// The assignment happens only after the switch has produced a known member,
				// because the default case throws before reaching it.
				instance.containerType = containerType;
			}
			else if (num == 10)
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip10 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip10, source);
					instance = sCPlayerEquip10;
				}
				int num2 = source.ReadInt32();
				instance.fightingCapacity = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerEquip sCPlayerEquip11 = new SCPlayerEquip();
					ProtoReader.NoteObject(sCPlayerEquip11, source);
					instance = sCPlayerEquip11;
				}
				// Field numbers from 11 upward, and any other unhandled number, are kept as
				// extension data on the equipment object.
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerEquip sCPlayerEquip12 = new SCPlayerEquip();
			ProtoReader.NoteObject(sCPlayerEquip12, source);
			instance = sCPlayerEquip12;
		}
		return instance;
	}

	/// <summary>
	/// Writes exp and level as fields 1 and 2, omitting each when it is zero.
	/// </summary>
	private static void Write(SCPlayerExp instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerExp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerExp), instance.GetType());
		}
		int num = instance.exp;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = instance.level;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Assigns exp and level as they arrive, with the last occurrence winning. A message with
	/// neither field leaves both at the object's current values.
	/// </summary>
	private static SCPlayerExp Read(SCPlayerExp instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerExp sCPlayerExp = new SCPlayerExp();
					ProtoReader.NoteObject(sCPlayerExp, source);
					instance = sCPlayerExp;
				}
				int num2 = source.ReadInt32();
				instance.exp = num2;
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerExp sCPlayerExp2 = new SCPlayerExp();
					ProtoReader.NoteObject(sCPlayerExp2, source);
					instance = sCPlayerExp2;
				}
				int num2 = source.ReadInt32();
				instance.level = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerExp sCPlayerExp3 = new SCPlayerExp();
					ProtoReader.NoteObject(sCPlayerExp3, source);
					instance = sCPlayerExp3;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerExp sCPlayerExp4 = new SCPlayerExp();
			ProtoReader.NoteObject(sCPlayerExp4, source);
			instance = sCPlayerExp4;
		}
		return instance;
	}

	/// <summary>
	/// Writes an id string as field 1, skipped when null or empty, and an Int64 time as field 2,
	/// skipped when zero.
	/// </summary>
	private static void Write(SCPlayerGameTime instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerGameTime))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerGameTime), instance.GetType());
		}
		string text = instance.id;
		if (text != null && !(text == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		long num = instance.time;
		if (num != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 1 is assigned only when the reader yields a non-null string. Field 2 is read as an
	/// Int64, so large time values are kept without narrowing.
	/// </summary>
	private static SCPlayerGameTime Read(SCPlayerGameTime instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerGameTime sCPlayerGameTime = new SCPlayerGameTime();
					ProtoReader.NoteObject(sCPlayerGameTime, source);
					instance = sCPlayerGameTime;
				}
				string text = source.ReadString();
				if (text != null)
				{
					instance.id = text;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					SCPlayerGameTime sCPlayerGameTime2 = new SCPlayerGameTime();
					ProtoReader.NoteObject(sCPlayerGameTime2, source);
					instance = sCPlayerGameTime2;
				}
				long num2 = source.ReadInt64();
				instance.time = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerGameTime sCPlayerGameTime3 = new SCPlayerGameTime();
					ProtoReader.NoteObject(sCPlayerGameTime3, source);
					instance = sCPlayerGameTime3;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerGameTime sCPlayerGameTime4 = new SCPlayerGameTime();
			ProtoReader.NoteObject(sCPlayerGameTime4, source);
			instance = sCPlayerGameTime4;
		}
		return instance;
	}

	/// <summary>
	/// Same shape as the diamond message: gold is written as field 1 when it is non-zero, then any
	/// extension data follows.
	/// </summary>
	private static void Write(SCPlayerGold instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(SCPlayerGold))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SCPlayerGold), instance.GetType());
		}
		int num = instance.gold;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Returns a new SCPlayerGold with gold left at its default when the input has no field 1.
	/// Unknown fields are stored as extension data so a later Write can reproduce them.
	/// </summary>
	private static SCPlayerGold Read(SCPlayerGold instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					SCPlayerGold sCPlayerGold = new SCPlayerGold();
					ProtoReader.NoteObject(sCPlayerGold, source);
					instance = sCPlayerGold;
				}
				int num2 = source.ReadInt32();
				instance.gold = num2;
			}
			else
			{
				if (instance == null)
				{
					SCPlayerGold sCPlayerGold2 = new SCPlayerGold();
					ProtoReader.NoteObject(sCPlayerGold2, source);
					instance = sCPlayerGold2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			SCPlayerGold sCPlayerGold3 = new SCPlayerGold();
			ProtoReader.NoteObject(sCPlayerGold3, source);
			instance = sCPlayerGold3;
		}
		return instance;
	}
}
