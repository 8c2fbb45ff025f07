using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSBagIncrease")]
    public class CSBagIncrease : IExtensible
    {
        private IExtension extensionObject;
        private int _type = default(int);

        public CSBagIncrease() {}

        /// <summary>
        /// 0 is not sent, and an absent field reads back as 0, so type 0 and a missing type look
        /// the same.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
