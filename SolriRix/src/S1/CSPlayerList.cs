using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSPlayerList")]
    public class CSPlayerList : IExtensible
    {
        private IExtension extensionObject;
        private string _serverId = @"";

        public CSPlayerList() {}

        /// <summary>
        /// An empty serverId is omitted on the wire; the initializer makes an absent field read
        /// back as empty, not null.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"serverId", DataFormat = DataFormat.Default)]
        public string serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
