using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCArenaData")]
    public class SCArenaData : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<SCArenaDataDetail> _detail = new List<SCArenaDataDetail>();

        public SCArenaData() {}

        /// <summary>
        /// Repeated field: each detail is written as its own tag-1 entry, in list order, and an
        /// empty list adds no bytes.
        /// </summary>
        [ProtoMember(1, Name=@"detail", DataFormat = DataFormat.Default)]
        public List<SCArenaDataDetail> detail
        {
            get { return _detail; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
