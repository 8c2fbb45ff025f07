using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Carries no fields, so its encoding is empty and only the type selects the request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSReceiveFirstRechargeReward")]
    public class CSReceiveFirstRechargeReward : IExtensible
    {
        private IExtension extensionObject;

        public CSReceiveFirstRechargeReward() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
