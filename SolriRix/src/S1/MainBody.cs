using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Tags 1 to 6 identify the members on the wire; keep them fixed when reordering or renaming
    /// properties.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MainBody")]
    public class MainBody : IExtensible
    {
        private IExtension extensionObject;
        private int _msgId = default(int);
        private string _id = @"";
        private string _token = @"";
        private byte[] _body = null;
        private long _time = default(long);
        private long _order = default(long);

        public MainBody() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"msgId", DataFormat = DataFormat.TwosComplement)]
        public int msgId
        {
            get { return _msgId; }
            set { _msgId = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// No DefaultValue here: a null body is skipped when writing, and a missing body stays null
        /// after reading, so readers must allow null.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"body", DataFormat = DataFormat.Default)]
        public byte[] body
        {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// Time and order are 64-bit TwosComplement varints; zero is not written, and negative
        /// values take ten bytes.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(6, IsRequired = false, Name=@"order", DataFormat = DataFormat.TwosComplement)]
        public long order
        {
            get { return _order; }
            set { _order = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
