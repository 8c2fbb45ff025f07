using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerInServerData")]
    public class SCPlayerInServerData : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<KIVBStruct> _data = new List<KIVBStruct>();

        public SCPlayerInServerData() {}

        /// <summary>
        /// Get-only list of KIVBStruct, filled in place during deserialization; absent data leaves
        /// it empty rather than null.
        /// </summary>
        [ProtoMember(1, Name=@"data", DataFormat = DataFormat.Default)]
        public List<KIVBStruct> data
        {
            get { return _data; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
