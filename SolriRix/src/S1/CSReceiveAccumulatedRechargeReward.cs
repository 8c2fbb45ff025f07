using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReceiveAccumulatedRechargeReward")]
    public class CSReceiveAccumulatedRechargeReward : IExtensible
    {
        private IExtension extensionObject;
        private int _rewardId = default(int);

        public CSReceiveAccumulatedRechargeReward() {}

        /// <summary>
        /// rewardId 0 is never sent because it equals the default, so the receiver cannot tell it
        /// from a missing value.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"rewardId", DataFormat = DataFormat.TwosComplement)]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
