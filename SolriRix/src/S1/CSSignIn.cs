using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; it is empty on the wire and only its type carries meaning.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSSignIn")]
    public class CSSignIn : IExtensible
    {
        private IExtension extensionObject;

        public CSSignIn() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
