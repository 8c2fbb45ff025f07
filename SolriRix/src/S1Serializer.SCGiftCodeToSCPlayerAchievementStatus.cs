/*
 * These methods convert S1 message objects to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader. Each Write first rejects subclasses. It then emits
 * the known fields in field-number order, skipping zero, false, null and empty values, and
 * finishes with any stored extension data. Each Read loops over field headers until the reader
 * reports the end of the message. It creates the target only when needed and registers it with
 * NoteObject, and it keeps unknown fields as extension data so a later Write can emit them again.
 * SCOffLineBattleData delegates its nested KIVIStruct items to the same-named overloads, each
 * framed by StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class S1Serializer : TypeModel {
	/// <summary>
	/// Fills an SCGameSession from the current message or sub-item: field 1 goes to id, 2 to token
	/// and 3 to time as an Int64. A caller may pass an existing instance to merge into. With null,
	/// an instance is created at the first field, or after the loop if the message has no fields,
	/// so the method never returns null.
	/// </summary>
	private static S1.SCGameSession Read(S1.SCGameSession value, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop. Field numbers are positive, so any value above zero means a header was
		// consumed and its payload must now be read.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				// Creating the object inside each case reuses an instance passed in by the caller.
				// NoteObject registers a new instance with the reader as soon as it exists, before
				// any of its fields are filled.
				if (value == null) {
					S1.SCGameSession obj = new S1.SCGameSession();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				string result = source.ReadString();
				// A null result leaves the previous id in place instead of clearing it, which
				// matters when merging into an existing object.
				if (result != null) {
					value.id = result;
				}
				break;
				case 2:
				if (value == null) {
					S1.SCGameSession obj2 = new S1.SCGameSession();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				string result2 = source.ReadString();
				if (result2 != null) {
					value.token = result2;
				}
				break;
				case 3:
				if (value == null) {
					S1.SCGameSession obj3 = new S1.SCGameSession();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				// If field 3 appears more than once, each read overwrites the last, so the final
				// value on the wire wins.
				long result3 = source.ReadInt64();
				value.time = result3;
				break;
				// Unknown field numbers are not dropped. AppendExtensionData stores the raw field
				// on the object through IExtensible, and ProtoWriter.AppendExtensionData in a
				// Write can replay it, so fields this code does not know survive a read-then-write
				// round trip.
				default:
				if (value == null) {
					S1.SCGameSession obj4 = new S1.SCGameSession();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		// An empty message, with zero fields, still yields a fresh registered instance rather than
		// null.
		if (value == null) {
			S1.SCGameSession obj5 = new S1.SCGameSession();
			ProtoReader.NoteObject(obj5, source);
			value = obj5;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCGiftCode, whose only known field is the success flag.
	/// </summary>
	private static void Write(S1.SCGiftCode value, ProtoWriter dest) {
		// The check is for the exact type. A subclass instance goes to ThrowUnexpectedSubtype,
		// because this method writes only the fields it knows for SCGiftCode.
		if (value.GetType() != typeof(S1.SCGiftCode)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCGiftCode), value.GetType());
		}
		bool flag = value.success;
		// False is treated as the default and omitted. True writes tag byte 0x08 (field 1 shifted
		// left by 3, with varint wire type 0) followed by 0x01.
		if (flag) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}
		// Extension data is appended after all known fields, so unknown fields captured by Read
		// are written out last.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCGiftCode with the same lazy-creation pattern. Field 1 sets success, and every
	/// other field goes to extension data.
	/// </summary>
	private static S1.SCGiftCode Read(S1.SCGiftCode value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCGiftCode obj = new S1.SCGiftCode();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				bool success = source.ReadBoolean();
				value.success = success;
				break;
				default:
				if (value == null) {
					S1.SCGiftCode obj2 = new S1.SCGiftCode();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCGiftCode obj3 = new S1.SCGiftCode();
			ProtoReader.NoteObject(obj3, source);
			value = obj3;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCLastLoginServer: id as field 1 and each entry of landedServers as field 2.
	/// </summary>
	private static void Write(S1.SCLastLoginServer value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCLastLoginServer)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCLastLoginServer), value.GetType());
		}
		int num = value.id;
		// A zero id is omitted, so on reading it simply stays at the new instance's starting
		// value.
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		List<int> landedServers = value.landedServers;
		if (landedServers != null) {
			List<int> list = landedServers;
			// The list is written unpacked, with a header before every element. For [3, 5] the
			// bytes are 10 03 10 05, where 0x10 is field 2 with varint wire type. A null or empty
			// list writes nothing.
			foreach (int item in list) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCLastLoginServer. Field 2 accepts both the packed and the unpacked encoding of a
	/// repeated integer.
	/// </summary>
	private static S1.SCLastLoginServer Read(S1.SCLastLoginServer value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCLastLoginServer obj = new S1.SCLastLoginServer();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.id = result;
				break;
				case 2:
				if (value == null) {
					S1.SCLastLoginServer obj2 = new S1.SCLastLoginServer();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				// Values read are added to the list held by the object, so merging into an
				// instance that already has entries appends to them.
				List<int> landedServers = value.landedServers;
				if (landedServers == null) {
					landedServers = new List<int>();
				}
				// Packed form arrives with wire type String, meaning length-delimited. For [3, 5]
				// the bytes are 12 02 03 05, and HasSubValue keeps returning true until the 2
				// payload bytes are used up.
				if (source.WireType == WireType.String) {
					SubItemToken val = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) {
						landedServers.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(val, source);
				} else {
					// Unpacked form: the first element's header has already been consumed.
					// TryReadFieldHeader consumes the next header only if it carries the same
					// field number, so a run like 10 03 10 05 is read in one pass, and a different
					// following field is left for the outer loop.
					int fieldNumber = source.FieldNumber;
					do {
						landedServers.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				break;
				default:
				if (value == null) {
					S1.SCLastLoginServer obj3 = new S1.SCLastLoginServer();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCLastLoginServer obj4 = new S1.SCLastLoginServer();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCLevelRanking in field order: order, id, name, level and medal. Zero integers and
	/// null or empty strings are left out.
	/// </summary>
	private static void Write(S1.SCLevelRanking value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCLevelRanking)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCLevelRanking), value.GetType());
		}
		int num = value.order;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		string id = value.id;
		// Both null and "" are skipped, so a reader never receives this field and keeps whatever
		// its instance already holds.
		if (id != null && id != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		string name = value.name;
		if (name != null && name != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		int num2 = value.level;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = value.medal;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCLevelRanking, mapping fields 1 to 5 onto order, id, name, level and medal. Other
	/// fields are kept as extension data.
	/// </summary>
	private static S1.SCLevelRanking Read(S1.SCLevelRanking value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCLevelRanking obj = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.order = result;
				break;
				case 2:
				if (value == null) {
					S1.SCLevelRanking obj2 = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				string result2 = source.ReadString();
				if (result2 != null) {
					value.id = result2;
				}
				break;
				case 3:
				if (value == null) {
					S1.SCLevelRanking obj3 = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				string result3 = source.ReadString();
				if (result3 != null) {
					value.name = result3;
				}
				break;
				case 4:
				if (value == null) {
					S1.SCLevelRanking obj4 = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				int result4 = source.ReadInt32();
				value.level = result4;
				break;
				case 5:
				if (value == null) {
					S1.SCLevelRanking obj5 = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj5, source);
					value = obj5;
				}
				int result5 = source.ReadInt32();
				value.medal = result5;
				break;
				default:
				if (value == null) {
					S1.SCLevelRanking obj6 = new S1.SCLevelRanking();
					ProtoReader.NoteObject(obj6, source);
					value = obj6;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCLevelRanking obj7 = new S1.SCLevelRanking();
			ProtoReader.NoteObject(obj7, source);
			value = obj7;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCNotification, whose single field is the type enum, sent as a varint wire number.
	/// </summary>
	private static void Write(S1.SCNotification value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCNotification)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCNotification), value.GetType());
		}
		S1.NotificationType type = value.type;
		if (type != S1.NotificationType.BagFreeSpaceNotEnough) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The switch maps each listed enum member to its wire number. A value with no case
			// goes to ThrowEnumException instead of being written as an unknown number.
			switch (type) {
				case S1.NotificationType.BagFreeSpaceNotEnough:
				ProtoWriter.WriteInt32(1, dest);
				break;
				default:
				ProtoWriter.ThrowEnumException(dest, type);
				break;
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCNotification. The wire number is mapped back through an explicit switch rather
	/// than a cast.
	/// </summary>
	private static S1.SCNotification Read(S1.SCNotification value, ProtoReader source) {
		S1.NotificationType type = default(S1.NotificationType);
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCNotification obj2 = new S1.SCNotification();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				int num2 = source.ReadInt32();
				// Only wire number 1 is accepted, and it becomes BagFreeSpaceNotEnough. Any other
				// number, for example 2, reaches ThrowEnumException with the enum type and the raw
				// value.
				switch (num2) {
					default:
					source.ThrowEnumException(typeof(S1.NotificationType), num2);
					break;
					case 1:
					type = S1.NotificationType.BagFreeSpaceNotEnough;
					break;
				}
				value.type = type;
				break;
				default:
				if (value == null) {
					S1.SCNotification obj = new S1.SCNotification();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCNotification obj3 = new S1.SCNotification();
			ProtoReader.NoteObject(obj3, source);
			value = obj3;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCOffLineBattleData. Fields 1 to 4 and 7 to 10 are Int32 varints, offLineTime is
	/// field 11 as Int64, and the equips and sellEquips lists are fields 5 and 6 as nested
	/// messages.
	/// </summary>
	private static void Write(S1.SCOffLineBattleData value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCOffLineBattleData)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCOffLineBattleData), value.GetType());
		}
		int num = value.killMonsterNumber;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = value.exp;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = value.oldLevel;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = value.newLevel;
		if (num4 != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		List<S1.KIVIStruct> equips = value.equips;
		if (equips != null) {
			List<S1.KIVIStruct> list = equips;
			foreach (S1.KIVIStruct item in list) {
				// Each item is length-delimited. The header comes first, then StartSubItem
				// reserves space for the length, the KIVIStruct overload writes the body, and
				// EndSubItem fills in the length. The token from each StartSubItem must be passed
				// to the matching EndSubItem.
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<S1.KIVIStruct> sellEquips = value.sellEquips;
		if (sellEquips != null) {
			List<S1.KIVIStruct> list2 = sellEquips;
			foreach (S1.KIVIStruct item2 in list2) {
				// sellEquips uses the same framing as equips, under field 6, so a reader tells the
				// two lists apart only by field number.
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token2, dest);
			}
		}
		int num5 = value.gemNumber;
		if (num5 != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = value.stageId;
		if (num6 != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = value.times;
		if (num7 != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = value.gold;
		if (num8 != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		long num9 = value.offLineTime;
		// WriteInt64 keeps values outside the Int32 range. Zero is omitted here just like the
		// Int32 fields.
		if (num9 != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num9, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCOffLineBattleData. Scalar fields overwrite, and the two repeated nested-message
	/// fields add their elements to the lists held by the object.
	/// </summary>
	private static S1.SCOffLineBattleData Read(S1.SCOffLineBattleData value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCOffLineBattleData obj = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.killMonsterNumber = result;
				break;
				case 2:
				if (value == null) {
					S1.SCOffLineBattleData obj2 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				int result2 = source.ReadInt32();
				value.exp = result2;
				break;
				case 3:
				if (value == null) {
					S1.SCOffLineBattleData obj3 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				int result3 = source.ReadInt32();
				value.oldLevel = result3;
				break;
				case 4:
				if (value == null) {
					S1.SCOffLineBattleData obj4 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				int result4 = source.ReadInt32();
				value.newLevel = result4;
				break;
				case 5:
				{
					if (value == null) {
						S1.SCOffLineBattleData obj5 = new S1.SCOffLineBattleData();
						ProtoReader.NoteObject(obj5, source);
						value = obj5;
					}
					List<S1.KIVIStruct> equips = value.equips;
					if (equips == null) {
						equips = new List<S1.KIVIStruct>();
					}
					// Nested messages cannot be packed, so every element has its own header. The
					// loop reads a run of consecutive field 5 elements, and TryReadFieldHeader
					// stops at the first header with a different number.
					int fieldNumber = source.FieldNumber;
					do {
						List<S1.KIVIStruct> list = equips;
						// StartSubItem limits the reader to this element's length, so the inner
						// Read sees the end of the element as end of message and does not consume
						// the rest of the outer message.
						SubItemToken val = ProtoReader.StartSubItem(source);
						// A null target is passed for every element, so no earlier element is
						// reused as the merge target.
						S1.KIVIStruct item = Read((S1.KIVIStruct)null, source);
						ProtoReader.EndSubItem(val, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				break;
				case 6:
				{
					if (value == null) {
						S1.SCOffLineBattleData obj6 = new S1.SCOffLineBattleData();
						ProtoReader.NoteObject(obj6, source);
						value = obj6;
					}
					List<S1.KIVIStruct> sellEquips = value.sellEquips;
					if (sellEquips == null) {
						sellEquips = new List<S1.KIVIStruct>();
					}
					// Same loop as for equips, keyed on field 6, so a run of sellEquips entries is
					// read in one pass.
					int fieldNumber2 = source.FieldNumber;
					do {
						List<S1.KIVIStruct> list2 = sellEquips;
						SubItemToken val2 = ProtoReader.StartSubItem(source);
						S1.KIVIStruct item2 = Read((S1.KIVIStruct)null, source);
						ProtoReader.EndSubItem(val2, source);
						list2.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				break;
				case 7:
				if (value == null) {
					S1.SCOffLineBattleData obj7 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj7, source);
					value = obj7;
				}
				int result5 = source.ReadInt32();
				value.gemNumber = result5;
				break;
				case 8:
				if (value == null) {
					S1.SCOffLineBattleData obj8 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj8, source);
					value = obj8;
				}
				int result6 = source.ReadInt32();
				value.stageId = result6;
				break;
				case 9:
				if (value == null) {
					S1.SCOffLineBattleData obj9 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj9, source);
					value = obj9;
				}
				int result7 = source.ReadInt32();
				value.times = result7;
				break;
				case 10:
				if (value == null) {
					S1.SCOffLineBattleData obj10 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj10, source);
					value = obj10;
				}
				int result8 = source.ReadInt32();
				value.gold = result8;
				break;
				case 11:
				if (value == null) {
					S1.SCOffLineBattleData obj11 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj11, source);
					value = obj11;
				}
				// Read as Int64 to match the writer's WriteInt64 for field 11.
				long result9 = source.ReadInt64();
				value.offLineTime = result9;
				break;
				default:
				if (value == null) {
					S1.SCOffLineBattleData obj12 = new S1.SCOffLineBattleData();
					ProtoReader.NoteObject(obj12, source);
					value = obj12;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCOffLineBattleData obj13 = new S1.SCOffLineBattleData();
			ProtoReader.NoteObject(obj13, source);
			value = obj13;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCPassStageRanking: order, id and name as in SCLevelRanking, then stageId as field
	/// 4, time as an Int64 in field 5 and medal as field 6. Defaults are omitted.
	/// </summary>
	private static void Write(S1.SCPassStageRanking value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCPassStageRanking)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPassStageRanking), value.GetType());
		}
		int num = value.order;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		string id = value.id;
		if (id != null && id != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		string name = value.name;
		if (name != null && name != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		int num2 = value.stageId;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		long num3 = value.time;
		// A zero time is omitted, so a reader leaves time at its instance's starting value.
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num3, dest);
		}
		int num4 = value.medal;
		if (num4 != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCPassStageRanking field by field. time is read with ReadInt64 to match the writer,
	/// and unknown fields go to extension data.
	/// </summary>
	private static S1.SCPassStageRanking Read(S1.SCPassStageRanking value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCPassStageRanking obj = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.order = result;
				break;
				case 2:
				if (value == null) {
					S1.SCPassStageRanking obj2 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				string result2 = source.ReadString();
				if (result2 != null) {
					value.id = result2;
				}
				break;
				case 3:
				if (value == null) {
					S1.SCPassStageRanking obj3 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				string result3 = source.ReadString();
				if (result3 != null) {
					value.name = result3;
				}
				break;
				case 4:
				if (value == null) {
					S1.SCPassStageRanking obj4 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				int result4 = source.ReadInt32();
				value.stageId = result4;
				break;
				case 5:
				if (value == null) {
					S1.SCPassStageRanking obj5 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj5, source);
					value = obj5;
				}
				long result5 = source.ReadInt64();
				value.time = result5;
				break;
				case 6:
				if (value == null) {
					S1.SCPassStageRanking obj6 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj6, source);
					value = obj6;
				}
				int result6 = source.ReadInt32();
				value.medal = result6;
				break;
				default:
				if (value == null) {
					S1.SCPassStageRanking obj7 = new S1.SCPassStageRanking();
					ProtoReader.NoteObject(obj7, source);
					value = obj7;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCPassStageRanking obj8 = new S1.SCPassStageRanking();
			ProtoReader.NoteObject(obj8, source);
			value = obj8;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCPlayerAchievement as two Int32 fields, type and value. Each is omitted when
	/// zero.
	/// </summary>
	private static void Write(S1.SCPlayerAchievement value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCPlayerAchievement)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerAchievement), value.GetType());
		}
		// type is a plain int here, not an enum, so any number is written without checking.
		int num = value.type;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = value.value;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCPlayerAchievement. Fields 1 and 2 overwrite type and value, and the last
	/// occurrence wins.
	/// </summary>
	private static S1.SCPlayerAchievement Read(S1.SCPlayerAchievement value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCPlayerAchievement obj = new S1.SCPlayerAchievement();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.type = result;
				break;
				case 2:
				if (value == null) {
					S1.SCPlayerAchievement obj2 = new S1.SCPlayerAchievement();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				int result2 = source.ReadInt32();
				value.value = result2;
				break;
				default:
				if (value == null) {
					S1.SCPlayerAchievement obj3 = new S1.SCPlayerAchievement();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCPlayerAchievement obj4 = new S1.SCPlayerAchievement();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}

	/// <summary>
	/// Writes an SCPlayerAchievementStatus: id as field 1 and finished as field 2. A status with id
	/// 0 and finished false writes only its extension data, which may be nothing at all.
	/// </summary>
	private static void Write(S1.SCPlayerAchievementStatus value, ProtoWriter dest) {
		if (value.GetType() != typeof(S1.SCPlayerAchievementStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(S1.SCPlayerAchievementStatus), value.GetType());
		}
		int num = value.id;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		bool flag = value.finished;
		// Only true is written, as bytes 10 01. False produces no bytes, and on reading the field
		// keeps the instance's starting value.
		if (flag) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads an SCPlayerAchievementStatus. Fields 1 and 2 set id and finished, other fields are
	/// kept as extension data, and an instance is always returned.
	/// </summary>
	private static S1.SCPlayerAchievementStatus Read(S1.SCPlayerAchievementStatus value, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
				if (value == null) {
					S1.SCPlayerAchievementStatus obj = new S1.SCPlayerAchievementStatus();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				int result = source.ReadInt32();
				value.id = result;
				break;
				case 2:
				if (value == null) {
					S1.SCPlayerAchievementStatus obj2 = new S1.SCPlayerAchievementStatus();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				// ReadBoolean decodes the varint, so the 0x01 written above reads back as true.
				bool finished = source.ReadBoolean();
				value.finished = finished;
				break;
				default:
				if (value == null) {
					S1.SCPlayerAchievementStatus obj3 = new S1.SCPlayerAchievementStatus();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null) {
			S1.SCPlayerAchievementStatus obj4 = new S1.SCPlayerAchievementStatus();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}
}
