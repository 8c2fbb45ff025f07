using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerMailOperate")]
    public class SCPlayerMailOperate : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Get-only list: decoding appends each received removeMails entry to this instance, and an
        /// empty list writes nothing to the wire.
        /// </summary>
        private readonly List<string> _removeMails = new List<string>();

        public SCPlayerMailOperate() {}

        [ProtoMember(1, Name=@"removeMails", DataFormat = DataFormat.Default)]
        public List<string> removeMails
        {
            get { return _removeMails; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
