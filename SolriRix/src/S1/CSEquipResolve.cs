using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSEquipResolve")]
    public class CSEquipResolve : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Repeated strings with no setter. Decoding appends to this list, which is never null and
        /// starts empty.
        /// </summary>
        private readonly List<string> _itemIds = new List<string>();

        public CSEquipResolve() {}

        [ProtoMember(1, Name=@"itemIds", DataFormat = DataFormat.Default)]
        public List<string> itemIds
        {
            get { return _itemIds; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
