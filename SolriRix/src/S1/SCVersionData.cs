/*
 * Protobuf message grouping version data: a base url, four int version numbers, a client url and a
 * list of SCResource entries. Scalars and strings are optional and dropped when equal to their
 * DefaultValue. The resources list has no setter; protobuf-net adds each decoded field-7
 * sub-message to the list the constructor made, so merging into a used instance appends to what it
 * already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCVersionData")]
    public class SCVersionData : IExtensible
    {
        private IExtension extensionObject;
        private string _url = @"";
        private int _projectVersion = default(int);
        private int _serverVersion = default(int);
        private int _clientVersion = default(int);
        private int _resourceVersion = default(int);
        private string _clientUrl = @"";
        private readonly List<SCResource> _resources = new List<SCResource>();

        public SCVersionData() {}

        [ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// The four version numbers sit in fields 2 to 5; a version of 0 is never written, so
        /// readers see 0 both for zero and for a missing field.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"projectVersion", DataFormat = DataFormat.TwosComplement)]
        public int projectVersion
        {
            get { return _projectVersion; }
            set { _projectVersion = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"serverVersion", DataFormat = DataFormat.TwosComplement)]
        public int serverVersion
        {
            get { return _serverVersion; }
            set { _serverVersion = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"clientVersion", DataFormat = DataFormat.TwosComplement)]
        public int clientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"resourceVersion", DataFormat = DataFormat.TwosComplement)]
        public int resourceVersion
        {
            get { return _resourceVersion; }
            set { _resourceVersion = value; }
        }

        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name=@"clientUrl", DataFormat = DataFormat.Default)]
        public string clientUrl
        {
            get { return _clientUrl; }
            set { _clientUrl = value; }
        }

        /// <summary>
        /// Each SCResource is written as its own length-delimited field-7 record; two resources
        /// give two records, read back in the same order.
        /// </summary>
        [ProtoMember(7, Name=@"resources", DataFormat = DataFormat.Default)]
        public List<SCResource> resources
           => _resources;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
