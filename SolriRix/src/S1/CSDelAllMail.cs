using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; serializes to zero bytes apart from any kept extension data.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSDelAllMail")]
    public class CSDelAllMail : IExtensible
    {
        private IExtension extensionObject;

        public CSDelAllMail() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
