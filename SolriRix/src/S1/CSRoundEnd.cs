using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// All four counters are optional ints that are omitted when zero, so an all-zero round end
    /// encodes as zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSRoundEnd")]
    public class CSRoundEnd : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private int _roundId = default(int);
        private int _pauseTime = default(int);
        private int _killMonsterNumber = default(int);

        public CSRoundEnd() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"roundId", DataFormat = DataFormat.TwosComplement)]
        public int roundId
        {
            get { return _roundId; }
            set { _roundId = value; }
        }

        /// <summary>
        /// Tag 3 identifies pauseTime; changing any tag number breaks decoding against peers still
        /// using the old one.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"pauseTime", DataFormat = DataFormat.TwosComplement)]
        public int pauseTime
        {
            get { return _pauseTime; }
            set { _pauseTime = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"killMonsterNumber", DataFormat = DataFormat.TwosComplement)]
        public int killMonsterNumber
        {
            get { return _killMonsterNumber; }
            set { _killMonsterNumber = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
