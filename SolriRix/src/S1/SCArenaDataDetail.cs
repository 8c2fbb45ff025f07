using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Entry of SCArenaData.detail. Tag 3 is a long ranking here but a string name in
    /// SCArenaRanking, so the two messages are not interchangeable on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCArenaDataDetail")]
    public class SCArenaDataDetail : IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that have no member here, so they are written back out
        /// on re-serialization.
        /// </summary>
        private IExtension extensionObject;
        private bool _isPlayer = default(bool);
        private string _id = @"";
        private long _ranking = default(long);
        private int _career = default(int);
        private int _power = default(int);
        private string _name = @"";
        private int _level = default(int);
        private int _medal = default(int);

        public SCArenaDataDetail() {}

        /// <summary>
        /// false is the default and is never written; a receiver only sees this tag when isPlayer
        /// is true.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(1, IsRequired = false, Name=@"isPlayer", DataFormat = DataFormat.Default)]
        public bool isPlayer
        {
            get { return _isPlayer; }
            set { _isPlayer = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Plain varint: a negative ranking takes ten bytes, and zero is not sent at all.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name=@"ranking", DataFormat = DataFormat.TwosComplement)]
        public long ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = DataFormat.TwosComplement)]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
