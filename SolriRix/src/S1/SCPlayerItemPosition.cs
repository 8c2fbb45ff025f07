using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerItemPosition")]
    public class SCPlayerItemPosition : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";
        private ContainerType _type = ContainerType.Bag;
        private int _number = default(int);

        public SCPlayerItemPosition() {}

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Named type here but containerType elsewhere; only tag 2 matters on the wire, so the name
        /// may differ.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public ContainerType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// number is omitted when zero and type when Bag, so such a message sends only the id.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
