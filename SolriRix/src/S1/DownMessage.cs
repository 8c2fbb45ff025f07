using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"DownMessage")]
    public class DownMessage : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _dataId = new List<int>();
        private readonly List<byte[]> _data = new List<byte[]>();
        private int _id = default(int);
        private long _order = default(long);

        public DownMessage() {}

        /// <summary>
        /// The list is not packed, so each entry is its own tagged varint; an empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(1, Name=@"dataId", DataFormat = DataFormat.TwosComplement)]
        public List<int> dataId
        {
            get { return _dataId; }
        }

        /// <summary>
        /// Each byte array becomes one length-delimited entry, and list order is the wire order.
        /// </summary>
        [ProtoMember(2, Name=@"data", DataFormat = DataFormat.Default)]
        public List<byte[]> data
        {
            get { return _data; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(4, IsRequired = false, Name=@"order", DataFormat = DataFormat.TwosComplement)]
        public long order
        {
            get { return _order; }
            set { _order = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
