using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Shares tags 1 and 2 with SCPlayerStageResult, but tag 3 here is received (a long) and star
    /// is tag 4, so neither message decodes correctly as the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCPlayerStageData")]
    public class SCPlayerStageData : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private long _useTime = default(long);
        private long _received = default(long);
        private int _star = default(int);

        public SCPlayerStageData() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name=@"useTime", DataFormat = DataFormat.TwosComplement)]
        public long useTime
        {
            get { return _useTime; }
            set { _useTime = value; }
        }

        /// <summary>
        /// A received value of zero is not written, so decoding leaves it zero, the same as a
        /// message without the field.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name=@"received", DataFormat = DataFormat.TwosComplement)]
        public long received
        {
            get { return _received; }
            set { _received = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
