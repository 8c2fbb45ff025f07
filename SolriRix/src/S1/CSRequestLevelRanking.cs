using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Carries no fields, so it encodes as zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSRequestLevelRanking")]
    public class CSRequestLevelRanking : IExtensible
    {
        private IExtension extensionObject;

        public CSRequestLevelRanking() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
