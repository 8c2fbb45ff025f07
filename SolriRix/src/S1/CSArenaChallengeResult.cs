using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSArenaChallengeResult")]
    public class CSArenaChallengeResult : IExtensible
    {
        private IExtension extensionObject;
        private bool _result = default(bool);

        public CSArenaChallengeResult() {}

        /// <summary>
        /// false equals the default and is omitted, so a receiver cannot tell false from an absent
        /// field.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
