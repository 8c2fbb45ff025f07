using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Carries no fields, so it serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSRequestPowerRanking")]
    public class CSRequestPowerRanking : IExtensible
    {
        private IExtension extensionObject;

        public CSRequestPowerRanking() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
