using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Tags 1–6 fix the field identities; new members need unused tags above 6 so existing peers
    /// can skip them.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCArenaBattleData")]
    public class SCArenaBattleData : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<KIVIStruct> _attributes = new List<KIVIStruct>();
        private readonly List<KIVIStruct> _skills = new List<KIVIStruct>();
        private int _career = default(int);
        private int _level = default(int);
        private string _name = @"";
        private int _medal = default(int);

        public SCArenaBattleData() {}

        /// <summary>
        /// Both lists are get-only and created at construction, so deserializing appends into them
        /// and they are never null.
        /// </summary>
        [ProtoMember(1, Name=@"attributes", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> attributes
        {
            get { return _attributes; }
        }

        [ProtoMember(2, Name=@"skills", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> skills
        {
            get { return _skills; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = DataFormat.TwosComplement)]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Defaults equal the field initializers, so a zero medal or level is left out and reads
        /// back as zero.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
