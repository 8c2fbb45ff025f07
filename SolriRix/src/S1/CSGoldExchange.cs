using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; the body is empty, so only the message type carries meaning.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSGoldExchange")]
    public class CSGoldExchange : IExtensible
    {
        private IExtension extensionObject;

        public CSGoldExchange() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
