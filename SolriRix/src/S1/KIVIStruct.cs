using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Zeros are omitted, so key 0 with value 0 encodes as an empty entry, yet it still counts as
    /// one list element.
    /// </summary>
    [Serializable, ProtoContract(Name=@"KIVIStruct")]
    public class KIVIStruct : IExtensible
    {
        private IExtension extensionObject;
        private int _key = default(int);
        private int _value = default(int);

        public KIVIStruct() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
