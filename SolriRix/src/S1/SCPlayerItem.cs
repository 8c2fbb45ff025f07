using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Shares member names with SCPlayerEquip but not tags: containerType is tag 4 here and 9
    /// there.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCPlayerItem")]
    public class SCPlayerItem : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";
        private int _itemId = default(int);
        private int _number = default(int);
        private ContainerType _containerType = ContainerType.Bag;

        public SCPlayerItem() {}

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

        /// <summary>
        /// A zero number is left out.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Bag is never written, so a reader lacking the field relies on its own default being Bag.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(4, IsRequired = false, Name=@"containerType", DataFormat = DataFormat.TwosComplement)]
        public ContainerType containerType
        {
            get { return _containerType; }
            set { _containerType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
