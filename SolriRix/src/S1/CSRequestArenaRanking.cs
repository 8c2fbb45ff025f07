using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; the message is empty on the wire and only its type matters.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSRequestArenaRanking")]
    public class CSRequestArenaRanking : IExtensible
    {
        private IExtension extensionObject;

        public CSRequestArenaRanking() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
