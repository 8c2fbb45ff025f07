using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// ProtoMember numbers, not property names, identify each field on the wire, so changing one
    /// breaks exchange with peers that use the current numbers.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCAccountData")]
    public class SCAccountData : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<SCPlayerData> _datas = new List<SCPlayerData>();
        private int _limit = default(int);

        public SCAccountData() {}

        [ProtoMember(1, Name=@"datas", DataFormat = DataFormat.Default)]
        public List<SCPlayerData> datas
        {
            get { return _datas; }
        }

        /// <summary>
        /// A limit of 0 is never written, and a reader falls back to 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"limit", DataFormat = DataFormat.TwosComplement)]
        public int limit
        {
            get { return _limit; }
            set { _limit = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
