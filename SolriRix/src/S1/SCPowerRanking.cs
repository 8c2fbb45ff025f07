/*
 * Protobuf message for one row of a power ranking: position, a string id, a display name, a power
 * figure and a medal count. Every field is optional, and each default here (zero or the empty
 * string) is also its DefaultValue, so protobuf-net writes only fields that differ. A row with
 * only order 3 set therefore serializes to one field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPowerRanking")]
    public class SCPowerRanking : IExtensible
    {
        private IExtension extensionObject;
        private int _order = default(int);
        /// <summary>
        /// The id here is a string, unlike the int ids of the other messages; it starts empty, so a
        /// row read without field 2 has an empty id rather than null.
        /// </summary>
        private string _id = @"";
        private string _name = @"";
        private int _power = default(int);
        private int _medal = default(int);

        public SCPowerRanking() {}

        [ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"power", DataFormat = DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
