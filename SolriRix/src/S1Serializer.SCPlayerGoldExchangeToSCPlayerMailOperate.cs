public sealed partial class S1Serializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes `times` as field 1. Every `Write` below repeats the same pattern: check the exact
	/// type, write each field that is not at its default, then append any extension data that was
	/// kept.
	/// </summary>
	private static void Write(global::S1.SCPlayerGoldExchange obj, global::ProtoBuf.ProtoWriter writer) {
		// An instance of a derived type throws here, rather than being written with only this
		// type's fields.
		if(obj.GetType() != typeof(global::S1.SCPlayerGoldExchange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerGoldExchange), obj.GetType());
		int value;
		// A zero `times` is skipped, so it takes no bytes on the wire, and reading the message
		// back leaves the field as it was. For example, `times` = 3 is written as tag byte 0x08
		// followed by 0x03.
		if((value = obj.times) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		// Writes out the unknown fields that `AppendExtensionData` kept during an earlier `Read`.
		// This lets data this type does not model survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields until `ReadFieldHeader` returns 0 at the end of the message. If a non-null
	/// `obj` is passed in, the fields are merged into it; otherwise an instance is created the
	/// first time it is needed.
	/// </summary>
	private static global::S1.SCPlayerGoldExchange Read(global::S1.SCPlayerGoldExchange obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		// Both `break`, which leaves only the `switch`, and `continue` go back to reading the next
		// header. The loop stops only when the field number is not positive.
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				// An unrecognised field number is stored as extension data on the object instead
				// of being dropped, which is what lets `Write` emit it again. The instance must
				// exist first so the data has an object to attach to.
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGoldExchange(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				// Every case creates the instance before assigning to it, and `NoteObject`
				// registers that new instance with the reader.
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGoldExchange(), reader);
				int val;
				val = reader.ReadInt32();
				obj.times = val;
				continue;
		}
		// A message with no fields at all still returns a new, empty instance rather than null.
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGoldExchange(), reader);
		return obj;
	}
	/// <summary>
	/// Same shape as the gold-exchange writer, applied to the single `value` field as field 1.
	/// </summary>
	private static void Write(global::S1.SCPlayerGuide obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerGuide)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerGuide), obj.GetType());
		int value;
		if((value = obj.value) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the gold-exchange reader: field 1 fills `value`, and any other field number is kept
	/// as extension data.
	/// </summary>
	private static global::S1.SCPlayerGuide Read(global::S1.SCPlayerGuide obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGuide(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGuide(), reader);
				int val;
				val = reader.ReadInt32();
				obj.value = val;
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerGuide(), reader);
		return obj;
	}
	/// <summary>
	/// Writes `data` as repeated field 1, with one length-delimited record per element and no
	/// packing. A null list and an empty list both write nothing, so a reader cannot tell them
	/// apart.
	/// </summary>
	private static void Write(global::S1.SCPlayerInServerData obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerInServerData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerInServerData), obj.GetType());
		System.Collections.Generic.List<global::S1.KIVBStruct> globalcollectionValue;
		if((globalcollectionValue = obj.data) != default(System.Collections.Generic.List<global::S1.KIVBStruct>)) {
			System.Collections.Generic.List<global::S1.KIVBStruct>.Enumerator en = globalcollectionValue.GetEnumerator();
			while(en.MoveNext()) {
				global::S1.KIVBStruct obj1 = en.Current;
				// `WireType.String` means length-delimited here. `StartSubItem` opens a nested
				// record and `EndSubItem` closes it after the element's own `Write` has run; the
				// token returned by the first must be passed to the matching second.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, writer);
				global::S1Serializer.Write(obj1, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			en.Dispose();
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads repeated `KIVBStruct` records from field 1; any other field number goes to extension
	/// data.
	/// </summary>
	private static global::S1.SCPlayerInServerData Read(global::S1.SCPlayerInServerData obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerInServerData(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerInServerData(), reader);
				System.Collections.Generic.List<global::S1.KIVBStruct> globalcollectionValue;
				// If `obj.data` already holds a list, decoded elements are added after its
				// existing entries rather than replacing them.
				if((globalcollectionValue = obj.data) == default(System.Collections.Generic.List<global::S1.KIVBStruct>)) globalcollectionValue = new System.Collections.Generic.List<global::S1.KIVBStruct>();
				// Remembers the field number, so the loop below keeps taking elements for as long
				// as the next header carries that same number.
				int num2 = reader.FieldNumber;
				do {
					System.Collections.Generic.List<global::S1.KIVBStruct> globallist = globalcollectionValue;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the nested reader create a fresh `KIVBStruct` for every
					// record.
					global::S1.KIVBStruct obj1 = global::S1Serializer.Read((global::S1.KIVBStruct)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					globallist.Add(obj1);
				} while (reader.TryReadFieldHeader(num2));
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerInServerData(), reader);
		return obj;
	}
	/// <summary>
	/// Writes `id`, `itemId`, `number` and `containerType` as fields 1 to 4, skipping each one that
	/// holds its default.
	/// </summary>
	private static void Write(global::S1.SCPlayerItem obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerItem), obj.GetType());
		string value;
		// A null `id` and an empty `id` are both left out, so a reader sees no field 1 in either
		// case.
		if((value = obj.id) != default(string) && value != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value, writer);
		}
		int value2;
		if((value2 = obj.itemId) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
		}
		int value3;
		if((value3 = obj.number) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
		}
		global::S1.ContainerType value4;
		// `Bag` counts as the default and is left off the wire. The other members are written by
		// the explicit numbers in the switch, not by their enum values; for example, `Store`
		// writes tag 0x20 and then 0x02.
		if((value4 = obj.containerType) != global::S1.ContainerType.Bag) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			switch(value4) {
				case global::S1.ContainerType.Bag:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case global::S1.ContainerType.Store:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case global::S1.ContainerType.Body:
					global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				default:
					// A `ContainerType` value outside the three named members makes ProtoBuf throw
					// instead of writing some arbitrary number.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value4);
					break;
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reader for the item message. Field 4 is decoded through the explicit 1/2/3 mapping back to
	/// `ContainerType` members.
	/// </summary>
	private static global::S1.SCPlayerItem Read(global::S1.SCPlayerItem obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
				string val;
				val = reader.ReadString();
				// When `ReadString` returns null, the `id` already on the object is kept.
				if(val != null) obj.id = val;
				continue;
			case 2:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
				int val2;
				val2 = reader.ReadInt32();
				obj.itemId = val2;
				continue;
			case 3:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
				int val3;
				val3 = reader.ReadInt32();
				obj.number = val3;
				continue;
			case 4:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
				global::S1.ContainerType val4;
				int raw4 = reader.ReadInt32();
				// The mapping goes by explicit number, so the enum's underlying values need not
				// match the wire numbers. For example, `raw4` = 2 becomes `Store`, while 0 or 4
				// falls to the default arm.
				switch(raw4) {
					case 1:
						val4 = global::S1.ContainerType.Bag;
						break;
					case 2:
						val4 = global::S1.ContainerType.Store;
						break;
					case 3:
						val4 = global::S1.ContainerType.Body;
						break;
					default:
						// `ThrowEnumException` throws. The assignment after it only gives `val4` a
						// definite value so the method compiles.
						reader.ThrowEnumException(typeof(global::S1.ContainerType), raw4);
						val4 = default(global::S1.ContainerType);
						break;
				}
				obj.containerType = val4;
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItem(), reader);
		return obj;
	}
	/// <summary>
	/// Carries `id`, `type` and `number` like the item writer but without `itemId`, so the
	/// numbering shifts: `id` is field 1, `type` field 2 and `number` field 3.
	/// </summary>
	private static void Write(global::S1.SCPlayerItemPosition obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerItemPosition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerItemPosition), obj.GetType());
		string value;
		if((value = obj.id) != default(string) && value != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value, writer);
		}
		global::S1.ContainerType value2;
		// As in the item writer, `Bag` is not written, and the wire values are 1 for `Bag`, 2 for
		// `Store` and 3 for `Body`. For example, `Body` writes tag 0x10 and then 0x03.
		if((value2 = obj.type) != global::S1.ContainerType.Bag) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			switch(value2) {
				case global::S1.ContainerType.Bag:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case global::S1.ContainerType.Store:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case global::S1.ContainerType.Body:
					global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value2);
					break;
			}
		}
		int value3;
		// A zero `number` is omitted; a negative one is still written, as a full-width varint.
		if((value3 = obj.number) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reader for the position message. Field 2 uses the same 1 to 3 container mapping as the item
	/// reader, and field 3 is the count.
	/// </summary>
	private static global::S1.SCPlayerItemPosition Read(global::S1.SCPlayerItemPosition obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItemPosition(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItemPosition(), reader);
				string val;
				val = reader.ReadString();
				if(val != null) obj.id = val;
				continue;
			case 2:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItemPosition(), reader);
				global::S1.ContainerType val2;
				int raw2 = reader.ReadInt32();
				// For example, `raw2` = 3 becomes `Body`.
				switch(raw2) {
					case 1:
						val2 = global::S1.ContainerType.Bag;
						break;
					case 2:
						val2 = global::S1.ContainerType.Store;
						break;
					case 3:
						val2 = global::S1.ContainerType.Body;
						break;
					default:
						// An unknown container number stops the read with an exception, so no
						// partially mapped value is stored.
						reader.ThrowEnumException(typeof(global::S1.ContainerType), raw2);
						val2 = default(global::S1.ContainerType);
						break;
				}
				obj.type = val2;
				continue;
			case 3:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItemPosition(), reader);
				int val3;
				val3 = reader.ReadInt32();
				obj.number = val3;
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerItemPosition(), reader);
		return obj;
	}
	/// <summary>
	/// Writes two int lists and a timestamp. Both lists are written unpacked, with one header per
	/// element, so `pass` = [5, 7] becomes the bytes 08 05 08 07.
	/// </summary>
	private static void Write(global::S1.SCPlayerLegionInvasion obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerLegionInvasion)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerLegionInvasion), obj.GetType());
		System.Collections.Generic.List<int> globalcollectionValue;
		if((globalcollectionValue = obj.pass) != default(System.Collections.Generic.List<int>)) {
			System.Collections.Generic.List<int>.Enumerator en = globalcollectionValue.GetEnumerator();
			while(en.MoveNext()) {
				int value = en.Current;
				// Every element gets its own header, zeros included, unlike the scalar fields,
				// which skip zero.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
			en.Dispose();
		}
		System.Collections.Generic.List<int> globalcollectionValue2;
		if((globalcollectionValue2 = obj.received) != default(System.Collections.Generic.List<int>)) {
			System.Collections.Generic.List<int>.Enumerator en = globalcollectionValue2.GetEnumerator();
			while(en.MoveNext()) {
				int value = en.Current;
				// Field 2 uses tag byte 0x10, so `received` = [1] is written as 10 01.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
			en.Dispose();
		}
		long value2;
		// `lastResetTime` is written as a 64-bit varint under field 3, and only when it is
		// non-zero.
		if((value2 = obj.lastResetTime) != default(long)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(value2, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads `pass` and `received` in either of two layouts: the unpacked form that `Write`
	/// produces, or a packed block.
	/// </summary>
	private static global::S1.SCPlayerLegionInvasion Read(global::S1.SCPlayerLegionInvasion obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerLegionInvasion(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerLegionInvasion(), reader);
				System.Collections.Generic.List<int> globalcollectionValue;
				// If `obj.pass` already holds a list, new values are added after its existing
				// entries.
				if((globalcollectionValue = obj.pass) == default(System.Collections.Generic.List<int>)) globalcollectionValue = new System.Collections.Generic.List<int>();
				int num;
				// Any wire type other than length-delimited means one element per header;
				// length-delimited means a packed block. For example, the packed form of [5, 7] on
				// field 1 is 0A 02 05 07, which the `else` branch reads as two varints inside a
				// 2-byte sub-item.
				if(reader.WireType != global::ProtoBuf.WireType.String) {
					num = reader.FieldNumber;
					do {
						globalcollectionValue.Add((int)reader.ReadInt32());
					} while (reader.TryReadFieldHeader(num));
				} else {
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// `HasSubValue` stays true while bytes remain inside the packed block, so the
					// loop stops exactly at the block's end.
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						globalcollectionValue.Add((int)reader.ReadInt32());
					}
					// `EndSubItem` must receive the token from the matching `StartSubItem` to
					// return the reader to the enclosing message.
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				continue;
			case 2:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerLegionInvasion(), reader);
				System.Collections.Generic.List<int> globalcollectionValue2;
				if((globalcollectionValue2 = obj.received) == default(System.Collections.Generic.List<int>)) globalcollectionValue2 = new System.Collections.Generic.List<int>();
				int num2;
				// Handles field 2 in both layouts, exactly as field 1 was handled for `pass`.
				if(reader.WireType != global::ProtoBuf.WireType.String) {
					num2 = reader.FieldNumber;
					do {
						globalcollectionValue2.Add((int)reader.ReadInt32());
					} while (reader.TryReadFieldHeader(num2));
				} else {
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						globalcollectionValue2.Add((int)reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
				}
				continue;
			case 3:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerLegionInvasion(), reader);
				long val;
				// Reads the full 64-bit value, so timestamps beyond the int range round-trip
				// intact.
				val = reader.ReadInt64();
				obj.lastResetTime = val;
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerLegionInvasion(), reader);
		return obj;
	}
	/// <summary>
	/// Writes the mail as fields 1 to 9. Scalar fields are skipped at their defaults, and `items`
	/// is written as repeated nested `KIVIStruct` records under field 9.
	/// </summary>
	private static void Write(global::S1.SCPlayerMail obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerMail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerMail), obj.GetType());
		string value;
		// Null or empty `id`, `title` and `content` strings are each left out, which the reader
		// cannot distinguish from an absent field.
		if((value = obj.id) != default(string) && value != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value, writer);
		}
		string value2;
		if((value2 = obj.title) != default(string) && value2 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
		}
		string value3;
		if((value3 = obj.content) != default(string) && value3 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
		}
		global::S1.MailType value4;
		// `NormalSystem`, wire value 0, is the default and is omitted. The other members map to 1
		// to 4 through explicit cases, and anything else throws.
		if((value4 = obj.type) != global::S1.MailType.NormalSystem) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			switch(value4) {
				case global::S1.MailType.NormalSystem:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case global::S1.MailType.GM:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case global::S1.MailType.ArenaPromotion:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case global::S1.MailType.ArenaDailyRewards:
					global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				case global::S1.MailType.GiftCode:
					global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value4);
					break;
			}
		}
		int value5;
		// `gold` and `diamond` are each omitted when zero, so a mail with neither writes no bytes
		// for fields 5 and 6.
		if((value5 = obj.gold) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
		}
		int value6;
		if((value6 = obj.diamond) != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
		}
		bool value7;
		// `isRead` is written only when true, so false and absent read back the same.
		if((value7 = obj.isRead) != default(bool)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(value7, writer);
		}
		long value8;
		// `time` is written as a 64-bit varint under field 8, and only when it is non-zero.
		if((value8 = obj.time) != default(long)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(value8, writer);
		}
		System.Collections.Generic.List<global::S1.KIVIStruct> globalcollectionValue;
		if((globalcollectionValue = obj.items) != default(System.Collections.Generic.List<global::S1.KIVIStruct>)) {
			System.Collections.Generic.List<global::S1.KIVIStruct>.Enumerator en = globalcollectionValue.GetEnumerator();
			while(en.MoveNext()) {
				global::S1.KIVIStruct obj1 = en.Current;
				// Each item is preceded by the tag byte (9 << 3) | 2 = 0x4A, followed by its
				// length and body.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, writer);
				global::S1Serializer.Write(obj1, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			en.Dispose();
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the mail. A string field is set only when `ReadString` returns non-null, the enum in
	/// field 4 accepts 0 to 4 and throws on anything else, and field 9 adds nested items.
	/// </summary>
	private static global::S1.SCPlayerMail Read(global::S1.SCPlayerMail obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				string val;
				val = reader.ReadString();
				if(val != null) obj.id = val;
				continue;
			case 2:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				string val2;
				val2 = reader.ReadString();
				if(val2 != null) obj.title = val2;
				continue;
			case 3:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				string val3;
				val3 = reader.ReadString();
				if(val3 != null) obj.content = val3;
				continue;
			case 4:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				global::S1.MailType val4;
				int raw4 = reader.ReadInt32();
				// For example, `raw4` = 3 yields `ArenaDailyRewards`, and `raw4` = 5 reaches the
				// default arm and throws.
				switch(raw4) {
					case 0:
						val4 = global::S1.MailType.NormalSystem;
						break;
					case 1:
						val4 = global::S1.MailType.GM;
						break;
					case 2:
						val4 = global::S1.MailType.ArenaPromotion;
						break;
					case 3:
						val4 = global::S1.MailType.ArenaDailyRewards;
						break;
					case 4:
						val4 = global::S1.MailType.GiftCode;
						break;
					default:
						reader.ThrowEnumException(typeof(global::S1.MailType), raw4);
						val4 = default(global::S1.MailType);
						break;
				}
				obj.type = val4;
				continue;
			case 5:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				int val5;
				val5 = reader.ReadInt32();
				obj.gold = val5;
				continue;
			case 6:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				int val6;
				val6 = reader.ReadInt32();
				obj.diamond = val6;
				continue;
			case 7:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				bool val7;
				// Any non-zero varint on the wire reads as true.
				val7 = reader.ReadBoolean();
				obj.isRead = val7;
				continue;
			case 8:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				long val8;
				val8 = reader.ReadInt64();
				obj.time = val8;
				continue;
			case 9:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
				System.Collections.Generic.List<global::S1.KIVIStruct> globalcollectionValue;
				// If `obj.items` already holds a list, decoded mail items are added after its
				// existing entries.
				if((globalcollectionValue = obj.items) == default(System.Collections.Generic.List<global::S1.KIVIStruct>)) globalcollectionValue = new System.Collections.Generic.List<global::S1.KIVIStruct>();
				int num;
				num = reader.FieldNumber;
				do {
					System.Collections.Generic.List<global::S1.KIVIStruct> globallist = globalcollectionValue;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the nested reader create a new `KIVIStruct` for each
					// record.
					global::S1.KIVIStruct obj1 = global::S1Serializer.Read((global::S1.KIVIStruct)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					globallist.Add(obj1);
				} while (reader.TryReadFieldHeader(num));
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMail(), reader);
		return obj;
	}
	/// <summary>
	/// Writes `removeMails` as repeated field 1 strings. Unlike the single string fields elsewhere,
	/// every element is written, empty strings included, so ["a", ""] produces two entries.
	/// </summary>
	private static void Write(global::S1.SCPlayerMailOperate obj, global::ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(global::S1.SCPlayerMailOperate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::S1.SCPlayerMailOperate), obj.GetType());
		System.Collections.Generic.List<string> globalcollectionValue;
		if((globalcollectionValue = obj.removeMails) != default(System.Collections.Generic.List<string>)) {
			System.Collections.Generic.List<string>.Enumerator en = globalcollectionValue.GetEnumerator();
			while(en.MoveNext()) {
				string value = en.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
			en.Dispose();
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads `removeMails` from field 1; every other field number goes to extension data.
	/// </summary>
	private static global::S1.SCPlayerMailOperate Read(global::S1.SCPlayerMailOperate obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
			default:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMailOperate(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMailOperate(), reader);
				System.Collections.Generic.List<string> globalcollectionValue;
				// If `obj.removeMails` already holds a list, the new strings are added after its
				// existing entries.
				if((globalcollectionValue = obj.removeMails) == default(System.Collections.Generic.List<string>)) globalcollectionValue = new System.Collections.Generic.List<string>();
				int num;
				num = reader.FieldNumber;
				// Strings cannot be packed, so each element arrives under its own header, and this
				// loop consumes adjacent ones until the field number changes.
				do {
					string val;
					val = reader.ReadString();
					globalcollectionValue.Add(val);
				} while (reader.TryReadFieldHeader(num));
				continue;
		}
		if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::S1.SCPlayerMailOperate(), reader);
		return obj;
	}
}
