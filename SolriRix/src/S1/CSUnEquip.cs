using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSUnEquip")]
    public class CSUnEquip : IExtensible
    {
        private IExtension extensionObject;
        private int _position = default(int);

        public CSUnEquip() {}

        /// <summary>
        /// Position 0 equals the default and is never written, so it cannot be told apart from a
        /// missing position.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
