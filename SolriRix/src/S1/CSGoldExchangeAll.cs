using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Also field-free; serializes to zero bytes unless extension data has been kept.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSGoldExchangeAll")]
    public class CSGoldExchangeAll : IExtensible
    {
        private IExtension extensionObject;

        public CSGoldExchangeAll() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
