using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSBattleStart")]
    public class CSBattleStart : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private StageType _type = StageType.Normal;
        /// <summary>
        /// Read-only and never null: the deserializer appends into this list, so callers add to it
        /// rather than replace it.
        /// </summary>
        private readonly List<KIVIStruct> _skills = new List<KIVIStruct>();

        public CSBattleStart() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Normal is both the initializer and the DefaultValue; keep them equal or an omitted type
        /// decodes wrongly.
        /// </summary>
        [DefaultValue(StageType.Normal)]
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public StageType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(3, Name=@"skills", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> skills
        {
            get { return _skills; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
