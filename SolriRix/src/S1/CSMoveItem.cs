using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSMoveItem")]
    public class CSMoveItem : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";
        private int _number = default(int);
        private ContainerType _source = ContainerType.Bag;

        public CSMoveItem() {}

        /// <summary>
        /// An empty or null id is not written, and the initializer makes an absent id read back as
        /// empty.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Bag equals the default and is never written; a reader that finds no tag 3 gets Bag from
        /// the initializer.
        /// </summary>
        [DefaultValue(ContainerType.Bag)]
        [ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = DataFormat.TwosComplement)]
        public ContainerType source
        {
            get { return _source; }
            set { _source = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
