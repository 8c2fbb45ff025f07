using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSUseGiftCode")]
    public class CSUseGiftCode : IExtensible
    {
        private IExtension extensionObject;
        private string _code = @"";

        public CSUseGiftCode() {}

        /// <summary>
        /// An empty code is not sent, and the initializer makes a missing code read back as empty.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
