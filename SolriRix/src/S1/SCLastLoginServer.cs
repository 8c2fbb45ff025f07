using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCLastLoginServer")]
    public class SCLastLoginServer : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private readonly List<int> _landedServers = new List<int>();

        public SCLastLoginServer() {}

        /// <summary>
        /// An id of 0 is left out and reads back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Not marked packed, so each server id goes out with its own tag; duplicates and order are
        /// kept as given.
        /// </summary>
        [ProtoMember(2, Name=@"landedServers", DataFormat = DataFormat.TwosComplement)]
        public List<int> landedServers
        {
            get { return _landedServers; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
