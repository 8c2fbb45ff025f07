using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerGold")]
    public class SCPlayerGold : IExtensible
    {
        private IExtension extensionObject;
        private int _gold = default(int);

        public SCPlayerGold() {}

        /// <summary>
        /// Zero gold is omitted; the receiver keeps 0 from the initializer, so absent and zero mean
        /// the same.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
