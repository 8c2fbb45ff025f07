using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerMedal")]
    public class SCPlayerMedal : IExtensible
    {
        private IExtension extensionObject;
        private int _medal = default(int);

        public SCPlayerMedal() {}

        /// <summary>
        /// A medal of zero equals the declared default, so it is left off the wire and reads back
        /// as zero.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"medal", DataFormat = DataFormat.TwosComplement)]
        public int medal
        {
            get { return _medal; }
            set { _medal = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
