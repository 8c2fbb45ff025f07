using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerLegionInvasion")]
    public class SCPlayerLegionInvasion : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _pass = new List<int>();
        private readonly List<int> _received = new List<int>();
        private long _lastResetTime = default(long);

        public SCPlayerLegionInvasion() {}

        /// <summary>
        /// pass and received are unpacked repeated ints: each element gets its own tag, and order
        /// and duplicates survive the round trip.
        /// </summary>
        [ProtoMember(1, Name=@"pass", DataFormat = DataFormat.TwosComplement)]
        public List<int> pass
        {
            get { return _pass; }
        }

        [ProtoMember(2, Name=@"received", DataFormat = DataFormat.TwosComplement)]
        public List<int> received
        {
            get { return _received; }
        }

        /// <summary>
        /// lastResetTime is written only when non-zero; a reader seeing no field gets 0.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name=@"lastResetTime", DataFormat = DataFormat.TwosComplement)]
        public long lastResetTime
        {
            get { return _lastResetTime; }
            set { _lastResetTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
