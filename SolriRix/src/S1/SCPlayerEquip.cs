using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerEquip")]
    public class SCPlayerEquip : IExtensible
    {
        /// <summary>
        /// Keeps fields this class has no member for, so re-serializing does not drop them.
        /// </summary>
        private IExtension extensionObject;
        private string _id = @"";
        private int _itemId = default(int);
        private int _level = default(int);
        private int _proRange = default(int);
        private int _punchNumber = default(int);
        /// <summary>
        /// The three lists are get-only and preallocated; merging into an existing instance appends
        /// to them rather than replacing.
        /// </summary>
        private readonly List<KIVIStruct> _gems = new List<KIVIStruct>();
        private readonly List<KIVIStruct> _attrs = new List<KIVIStruct>();
        private readonly List<KIVIStruct> _skills = new List<KIVIStruct>();
        /// <summary>
        /// Initializer and DefaultValue must both be Bag. Bag is not written, and a reader without
        /// the field falls back to this initializer.
        /// </summary>
        private ContainerType _containerType = ContainerType.Bag;
        private int _fightingCapacity = default(int);

        public SCPlayerEquip() {}

        /// <summary>
        /// An empty id is left out; the reader sees "" from the initializer.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"proRange", DataFormat = DataFormat.TwosComplement)]
        public int proRange
        {
            get { return _proRange; }
            set { _proRange = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"punchNumber", DataFormat = DataFormat.TwosComplement)]
        public int punchNumber
        {
            get { return _punchNumber; }
            set { _punchNumber = value; }
        }

        [ProtoMember(6, Name=@"gems", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> gems
        {
            get { return _gems; }
        }

        [ProtoMember(7, Name=@"attrs", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> attrs
        {
            get { return _attrs; }
        }

        [ProtoMember(8, Name=@"skills", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> skills
        {
            get { return _skills; }
        }

        /// <summary>
        /// The enum is sent as its integer value, so renumbering ContainerType members changes what
        /// peers read.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(9, IsRequired = false, Name=@"containerType", DataFormat = DataFormat.TwosComplement)]
        public ContainerType containerType
        {
            get { return _containerType; }
            set { _containerType = value; }
        }

        /// <summary>
        /// fightingCapacity holds the highest tag; new members must take 11 or above to avoid
        /// clashing.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name=@"fightingCapacity", DataFormat = DataFormat.TwosComplement)]
        public int fightingCapacity
        {
            get { return _fightingCapacity; }
            set { _fightingCapacity = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
