using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReceiveLegionInvasion")]
    public class CSReceiveLegionInvasion : IExtensible
    {
        private IExtension extensionObject;
        private int _stargeid = default(int);

        public CSReceiveLegionInvasion() {}

        /// <summary>
        /// Tag 1 identifies this field on the wire, so renaming the property leaves the encoding
        /// unchanged.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"stargeid", DataFormat = DataFormat.TwosComplement)]
        public int stargeid
        {
            get { return _stargeid; }
            set { _stargeid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
