using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSSellItemByQuality")]
    public class CSSellItemByQuality : IExtensible
    {
        private IExtension extensionObject;
        private int _quality = default(int);

        public CSSellItemByQuality() {}

        /// <summary>
        /// Quality 0 is the default and is not sent, so it decodes the same as an absent field.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
