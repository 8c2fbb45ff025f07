using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; it encodes as zero bytes and is identified only by its type.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSReceiveAllAttachments")]
    public class CSReceiveAllAttachments : IExtensible
    {
        private IExtension extensionObject;

        public CSReceiveAllAttachments() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
