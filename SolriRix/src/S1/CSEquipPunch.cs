using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSEquipPunch")]
    public class CSEquipPunch : IExtensible
    {
        private IExtension extensionObject;
        private string _equipId = @"";
        private ContainerType _type = ContainerType.Bag;

        public CSEquipPunch() {}

        /// <summary>
        /// An empty equipId is not sent.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"equipId", DataFormat = DataFormat.Default)]
        public string equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }

        /// <summary>
        /// type defaults to Bag. A Bag value is skipped on write and restored from the initializer
        /// on read, so both must name Bag.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public ContainerType type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
