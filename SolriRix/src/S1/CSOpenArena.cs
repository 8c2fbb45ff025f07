using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields, so it is empty on the wire and only its type matters.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSOpenArena")]
    public class CSOpenArena : IExtensible
    {
        private IExtension extensionObject;

        public CSOpenArena() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
