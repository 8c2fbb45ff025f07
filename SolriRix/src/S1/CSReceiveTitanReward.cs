using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReceiveTitanReward")]
    public class CSReceiveTitanReward : IExtensible
    {
        private IExtension extensionObject;
        private TitanRewardType _type = TitanRewardType.RewardNoraml;

        public CSReceiveTitanReward() {}

        /// <summary>
        /// RewardNoraml is the default and is never written; the initializer restores it when tag 1
        /// is absent.
        /// </summary>
        [DefaultValue(TitanRewardType.RewardNoraml)]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public TitanRewardType type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
