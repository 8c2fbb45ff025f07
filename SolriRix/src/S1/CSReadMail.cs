using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReadMail")]
    public class CSReadMail : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";

        public CSReadMail() {}

        /// <summary>
        /// The initializer matches the default, so an omitted id decodes to an empty string.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
