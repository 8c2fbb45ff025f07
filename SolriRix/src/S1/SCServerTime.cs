/*
 * Protobuf message with a server time as a long and an int offset, both optional and omitted when
 * zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCServerTime")]
    public class SCServerTime : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// A long holds counts beyond int range; a value of 0 equals the DefaultValue and is not
        /// written, so a reader cannot tell zero from missing.
        /// </summary>
        private long _time = default(long);
        private int _offset = default(int);

        public SCServerTime() {}

        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"offset", DataFormat = DataFormat.TwosComplement)]
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
