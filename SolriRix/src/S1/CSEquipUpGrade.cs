using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSEquipUpGrade")]
    public class CSEquipUpGrade : IExtensible
    {
        private IExtension extensionObject;
        private string _itemInstanceId = @"";
        private bool _saveAttribute = default(bool);

        public CSEquipUpGrade() {}

        /// <summary>
        /// An empty itemInstanceId is omitted and decodes as "".
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"itemInstanceId", DataFormat = DataFormat.Default)]
        public string itemInstanceId
        {
            get { return _itemInstanceId; }
            set { _itemInstanceId = value; }
        }

        /// <summary>
        /// saveAttribute false is the default and is not written, so leaving it unset and sending
        /// false look the same.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(2, IsRequired = false, Name=@"saveAttribute", DataFormat = DataFormat.Default)]
        public bool saveAttribute
        {
            get { return _saveAttribute; }
            set { _saveAttribute = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
