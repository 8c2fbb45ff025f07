using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Carries no fields, so it serializes to zero bytes; the message type alone is the request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSMedalUpgrade")]
    public class CSMedalUpgrade : IExtensible
    {
        private IExtension extensionObject;

        public CSMedalUpgrade() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
