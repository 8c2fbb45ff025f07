using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; the serialized body is empty apart from any retained extension data.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSCleanArenaChallengeCD")]
    public class CSCleanArenaChallengeCD : IExtensible
    {
        private IExtension extensionObject;

        public CSCleanArenaChallengeCD() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
