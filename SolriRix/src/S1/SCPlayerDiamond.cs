using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerDiamond")]
    public class SCPlayerDiamond : IExtensible
    {
        private IExtension extensionObject;
        private int _diamond = default(int);

        public SCPlayerDiamond() {}

        /// <summary>
        /// A zero balance is omitted from the message; receivers get 0 from the initializer either
        /// way.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
