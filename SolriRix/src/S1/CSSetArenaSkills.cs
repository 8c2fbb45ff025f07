using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSSetArenaSkills")]
    public class CSSetArenaSkills : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<KIVIStruct> _slots = new List<KIVIStruct>();

        public CSSetArenaSkills() {}

        /// <summary>
        /// Getter only; the deserializer appends entries into this list, so duplicate keys are kept
        /// as sent.
        /// </summary>
        [ProtoMember(1, Name=@"slots", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> slots
        {
            get { return _slots; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
