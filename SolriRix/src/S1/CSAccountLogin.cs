using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Login request. A field equal to its DefaultValue is not written, and an absent field keeps
    /// its initializer, so the two must stay equal.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSAccountLogin")]
    public class CSAccountLogin : IExtensible
    {
        private IExtension extensionObject;
        private string _account = @"";
        private string _session = @"";
        private GameChannel _channel = GameChannel.Self;
        private string _imei = @"";
        private string _equModel = @"";

        public CSAccountLogin() {}

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = DataFormat.Default)]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"session", DataFormat = DataFormat.Default)]
        public string session
        {
            get { return _session; }
            set { _session = value; }
        }

        /// <summary>
        /// Self is not written; other channels go out as a varint of the enum number.
        /// </summary>
        [DefaultValue(GameChannel.Self)]
        [ProtoMember(3, IsRequired = false, Name=@"channel", DataFormat = DataFormat.TwosComplement)]
        public GameChannel channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name=@"imei", DataFormat = DataFormat.Default)]
        public string imei
        {
            get { return _imei; }
            set { _imei = value; }
        }

        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name=@"equModel", DataFormat = DataFormat.Default)]
        public string equModel
        {
            get { return _equModel; }
            set { _equModel = value; }
        }

        /// <summary>
        /// Holds fields with tags this class does not declare, so they survive a read-then-write
        /// round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
