using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerSkillPositoin")]
    public class SCPlayerSkillPositoin : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Each entry is a nested message written under tag 1, and the entries keep their order on
        /// the wire.
        /// </summary>
        private readonly List<KIVIStruct> _positions = new List<KIVIStruct>();

        public SCPlayerSkillPositoin() {}

        [ProtoMember(1, Name=@"positions", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> positions
        {
            get { return _positions; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
