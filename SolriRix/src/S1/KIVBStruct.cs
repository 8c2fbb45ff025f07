using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"KIVBStruct")]
    public class KIVBStruct : IExtensible
    {
        private IExtension extensionObject;
        private int _key = default(int);
        private bool _value = default(bool);

        public KIVBStruct() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// False equals the default and is omitted, so an entry with key 0 and value false
        /// serializes to zero bytes.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
        public bool value
        {
            get { return _value; }
            set { _value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
