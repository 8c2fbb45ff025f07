using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSPlayerAutoBattle")]
    public class CSPlayerAutoBattle : IExtensible
    {
        private IExtension extensionObject;
        private bool _useSkill = default(bool);
        private readonly List<KIVBStruct> _sellItems = new List<KIVBStruct>();

        public CSPlayerAutoBattle() {}

        [DefaultValue(default(bool))]
        [ProtoMember(1, IsRequired = false, Name=@"useSkill", DataFormat = DataFormat.Default)]
        public bool useSkill
        {
            get { return _useSkill; }
            set { _useSkill = value; }
        }

        /// <summary>
        /// No setter: protobuf-net appends decoded items into this existing list, so it must stay
        /// initialized. An empty list writes nothing, so empty and absent look the same.
        /// </summary>
        [ProtoMember(2, Name=@"sellItems", DataFormat = DataFormat.Default)]
        public List<KIVBStruct> sellItems
        {
            get { return _sellItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
