/*
 * Protobuf message for a sign-in record: an int day and a long received time, both optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCSignInData")]
    public class SCSignInData : IExtensible
    {
        private IExtension extensionObject;
        private int _day = default(int);
        private long _receivedTime = default(long);

        public SCSignInData() {}

        [ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// Zero equals the DefaultValue, so a record with receivedTime 0 omits field 2 and reads
        /// back as 0; absence and zero look the same.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name=@"receivedTime", DataFormat = DataFormat.TwosComplement)]
        public long receivedTime
        {
            get { return _receivedTime; }
            set { _receivedTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
