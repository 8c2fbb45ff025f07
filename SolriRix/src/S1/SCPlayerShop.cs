using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerShop")]
    public class SCPlayerShop : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and get-only: decoding into an existing instance adds to this list, so earlier
        /// entries stay.
        /// </summary>
        private readonly List<int> _items = new List<int>();

        public SCPlayerShop() {}

        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.TwosComplement)]
        public List<int> items
        {
            get { return _items; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
