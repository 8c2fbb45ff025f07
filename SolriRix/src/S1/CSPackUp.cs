using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSPackUp")]
    public class CSPackUp : IExtensible
    {
        private IExtension extensionObject;
        private ContainerType _type = ContainerType.Bag;

        public CSPackUp() {}

        /// <summary>
        /// Bag matches the initializer, so it is left off the wire and still reads back as Bag.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public ContainerType type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
