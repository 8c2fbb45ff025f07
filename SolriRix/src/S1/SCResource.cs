/*
 * Protobuf message describing one resource file by name, md5 text and size; SCVersionData carries
 * a list of these. Empty strings and a zero size match their DefaultValue and are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCResource")]
    public class SCResource : IExtensible
    {
        private IExtension extensionObject;
        private string _name = "";
        private string _md5 = "";
        private long _size = default(long);

        public SCResource() {}

        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"md5", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string md5
        {
            get { return _md5; }
            set { _md5 = value; }
        }

        /// <summary>
        /// Size is a long, so values past int range fit; as a varint, a size of 300 takes two
        /// bytes.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name=@"size", DataFormat = DataFormat.TwosComplement)]
        public long size
        {
            get { return _size; }
            set { _size = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
