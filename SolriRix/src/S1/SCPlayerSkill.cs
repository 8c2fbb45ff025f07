using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerSkill")]
    public class SCPlayerSkill : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// A skill list with no entries writes nothing. Decoding such a message leaves this list
        /// empty, never null.
        /// </summary>
        private readonly List<int> _skills = new List<int>();

        public SCPlayerSkill() {}

        [ProtoMember(1, Name=@"skills", DataFormat = DataFormat.TwosComplement)]
        public List<int> skills
        {
            get { return _skills; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
