using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCErrorMessage")]
    public class SCErrorMessage : IExtensible
    {
        private IExtension extensionObject;
        private int _errorCode = default(int);

        public SCErrorMessage() {}

        /// <summary>
        /// Zero is the default and is omitted; only a non-zero code makes the field appear on the
        /// wire.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = DataFormat.TwosComplement)]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
