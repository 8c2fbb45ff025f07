using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Both rankings are written only when non-zero, so an absent rank and rank 0 read the same.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCArenaReward")]
    public class SCArenaReward : IExtensible
    {
        private IExtension extensionObject;
        private long _oldRanking = default(long);
        private long _newRanking = default(long);
        private int _diamond = default(int);

        public SCArenaReward() {}

        [DefaultValue(default(long))]
        [ProtoMember(1, IsRequired = false, Name=@"oldRanking", DataFormat = DataFormat.TwosComplement)]
        public long oldRanking
        {
            get { return _oldRanking; }
            set { _oldRanking = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name=@"newRanking", DataFormat = DataFormat.TwosComplement)]
        public long newRanking
        {
            get { return _newRanking; }
            set { _newRanking = value; }
        }

        /// <summary>
        /// Negative diamond values can be set but cost ten bytes each as a plain varint.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
