using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields, so it serializes to an empty payload unless extension data is stored.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSBuyGrowthFund")]
    public class CSBuyGrowthFund : IExtensible
    {
        private IExtension extensionObject;

        public CSBuyGrowthFund() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
