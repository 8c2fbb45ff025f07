using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSPlayerLogin")]
    public class CSPlayerLogin : IExtensible
    {
        private IExtension extensionObject;
        private string _playerId = @"";

        public CSPlayerLogin() {}

        /// <summary>
        /// Empty playerId is skipped when writing, and the initializer turns a missing one back
        /// into an empty string.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default)]
        public string playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
