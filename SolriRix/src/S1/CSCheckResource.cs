using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Version check request. Both versions are int varints and 0 is omitted, so the receiver
    /// cannot tell an unset version from version 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CSCheckResource")]
    public class CSCheckResource : IExtensible
    {
        private IExtension extensionObject;
        private int _clientVersion = default(int);
        private int _resourceVersion = default(int);
        private string _channel = @"";

        public CSCheckResource() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"clientVersion", DataFormat = DataFormat.TwosComplement)]
        public int clientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"resourceVersion", DataFormat = DataFormat.TwosComplement)]
        public int resourceVersion
        {
            get { return _resourceVersion; }
            set { _resourceVersion = value; }
        }

        /// <summary>
        /// This channel is a string, unlike the GameChannel enum in CSAccountLogin.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"channel", DataFormat = DataFormat.Default)]
        public string channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
