using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCGiftCode")]
    public class SCGiftCode : IExtensible
    {
        private IExtension extensionObject;
        private bool _success = default(bool);

        public SCGiftCode() {}

        /// <summary>
        /// Only true is written, so a failed result and an empty message look the same to the
        /// receiver.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
