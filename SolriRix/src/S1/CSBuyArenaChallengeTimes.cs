using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Carries no fields; only the message type reaches the peer.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSBuyArenaChallengeTimes")]
    public class CSBuyArenaChallengeTimes : IExtensible
    {
        private IExtension extensionObject;

        public CSBuyArenaChallengeTimes() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
