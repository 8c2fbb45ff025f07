using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSPlayerGuide")]
    public class CSPlayerGuide : IExtensible
    {
        private IExtension extensionObject;
        private int _value = default(int);

        public CSPlayerGuide() {}

        /// <summary>
        /// Zero is the default and is not written, so a sent zero and a missing field read back the
        /// same.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
