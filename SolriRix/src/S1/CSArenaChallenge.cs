using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Peers match fields by tag number, not by member name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSArenaChallenge")]
    public class CSArenaChallenge : IExtensible
    {
        private IExtension extensionObject;
        private long _ranking = default(long);
        private string _id = @"";

        public CSArenaChallenge() {}

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative ranking costs 10 bytes and 0 is not
        /// written at all.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = DataFormat.TwosComplement)]
        public long ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
