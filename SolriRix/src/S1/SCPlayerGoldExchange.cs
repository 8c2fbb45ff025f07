using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerGoldExchange")]
    public class SCPlayerGoldExchange : IExtensible
    {
        private IExtension extensionObject;
        private int _times = default(int);

        public SCPlayerGoldExchange() {}

        /// <summary>
        /// times is omitted when 0; as a plain varint, a negative count would take ten bytes.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
