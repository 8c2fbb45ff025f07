using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; it serializes to zero bytes and the type alone is meaningful.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSReceiveGrowthFund")]
    public class CSReceiveGrowthFund : IExtensible
    {
        private IExtension extensionObject;

        public CSReceiveGrowthFund() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
