using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Empty message; its serialized body is zero bytes without extension data.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSHeartbeat")]
    public class CSHeartbeat : IExtensible
    {
        private IExtension extensionObject;

        public CSHeartbeat() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
