using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCAccountSession")]
    public class SCAccountSession : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";
        private string _token = @"";
        private long _time = default(long);

        public SCAccountSession() {}

        /// <summary>
        /// An empty or null id is not sent. The reader gets "" from the initializer, so empty and
        /// absent look the same.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// TwosComplement is a plain varint, so a negative time costs ten bytes on the wire.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
