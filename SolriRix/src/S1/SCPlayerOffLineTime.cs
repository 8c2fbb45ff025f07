using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerOffLineTime")]
    public class SCPlayerOffLineTime : IExtensible
    {
        private IExtension extensionObject;
        private int _time = default(int);

        public SCPlayerOffLineTime() {}

        /// <summary>
        /// Zero is the default and is not sent. A negative time, written as a plain varint, takes
        /// ten bytes.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
