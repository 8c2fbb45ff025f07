using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Same member names as SCArenaDataDetail but different tags (id 2, name 3, power 4, isPlayer
    /// 5, medal 6), so map fields by tag.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCArenaRanking")]
    public class SCArenaRanking : IExtensible
    {
        private IExtension extensionObject;
        private int _order = default(int);
        private string _id = @"";
        private string _name = @"";
        private int _power = default(int);
        private bool _isPlayer = default(bool);
        private int _medal = default(int);

        public SCArenaRanking() {}

        /// <summary>
        /// order is an int while SCArenaDataDetail.ranking is a long; converting a ranking into
        /// order needs care above int.MaxValue.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = DataFormat.TwosComplement)]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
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

        /// <summary>
        /// A false isPlayer is omitted, as are a zero order, power or medal and an empty id or
        /// name.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name=@"isPlayer", DataFormat = DataFormat.Default)]
        public bool isPlayer
        {
            get { return _isPlayer; }
            set { _isPlayer = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
