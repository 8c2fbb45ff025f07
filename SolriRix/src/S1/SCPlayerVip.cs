/*
 * Protobuf message for a player's VIP state: diamond total, level and a history list of ints. The
 * two scalars are skipped when zero; the list has no setter, so protobuf-net fills the instance's
 * own list during reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerVip")]
    public class SCPlayerVip : IExtensible
    {
        private IExtension extensionObject;
        private int _diamond = default(int);
        private int _level = default(int);
        private readonly List<int> _history = new List<int>();

        public SCPlayerVip() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Not marked packed, so each entry goes out as its own field-3 record; for example [5, 10]
        /// writes two records, and reading appends both.
        /// </summary>
        [ProtoMember(3, Name=@"history", DataFormat = DataFormat.TwosComplement)]
        public List<int> history
           => _history;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
