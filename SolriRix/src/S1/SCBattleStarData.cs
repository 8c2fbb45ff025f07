using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCBattleStarData")]
    public class SCBattleStarData : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<KIVIStruct> _dropItems = new List<KIVIStruct>();

        public SCBattleStarData() {}

        /// <summary>
        /// Get-only list filled in place by the deserializer; a message with no dropItems entries
        /// leaves it empty, never null.
        /// </summary>
        [ProtoMember(1, Name=@"dropItems", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> dropItems
        {
            get { return _dropItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
