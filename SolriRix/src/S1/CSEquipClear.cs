using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Five optional fields. Each one equal to its default ("", 0, false, Bag, false) is left off
    /// the wire, so an all-default request with no extension data serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSEquipClear")]
    public class CSEquipClear : IExtensible
    {
        private IExtension extensionObject;
        private string _itemInstanceId = @"";
        private int _attributeId = default(int);
        private bool _isSkill = default(bool);
        private ContainerType _type = ContainerType.Bag;
        private bool _advanced = default(bool);

        public CSEquipClear() {}

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"itemInstanceId", DataFormat = DataFormat.Default)]
        public string itemInstanceId
        {
            get { return _itemInstanceId; }
            set { _itemInstanceId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"attributeId", DataFormat = DataFormat.TwosComplement)]
        public int attributeId
        {
            get { return _attributeId; }
            set { _attributeId = value; }
        }

        [DefaultValue(default(bool))]
        [ProtoMember(3, IsRequired = false, Name=@"isSkill", DataFormat = DataFormat.Default)]
        public bool isSkill
        {
            get { return _isSkill; }
            set { _isSkill = value; }
        }

        /// <summary>
        /// Bag is the default container and is not sent; an absent type decodes to Bag only while
        /// the initializer stays Bag.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public ContainerType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// advanced false is omitted.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name=@"advanced", DataFormat = DataFormat.Default)]
        public bool advanced
        {
            get { return _advanced; }
            set { _advanced = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
