using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// No fields; its encoding is empty and the type alone selects the request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSRequestPassStageRanking")]
    public class CSRequestPassStageRanking : IExtensible
    {
        private IExtension extensionObject;

        public CSRequestPassStageRanking() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
