using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCAnnouncement")]
    public class SCAnnouncement : IExtensible
    {
        private IExtension extensionObject;
        private string _content = @"";

        public SCAnnouncement() {}

        /// <summary>
        /// An empty content is omitted from the message, so receivers cannot tell an empty
        /// announcement from one without the field.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
