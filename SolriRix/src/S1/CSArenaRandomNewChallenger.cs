using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No members, so an instance serializes to zero bytes unless extension data was kept.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSArenaRandomNewChallenger")]
    public class CSArenaRandomNewChallenger : IExtensible
    {
        private IExtension extensionObject;

        public CSArenaRandomNewChallenger() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
