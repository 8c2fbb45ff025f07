/*
 * Protobuf message for one server entry: numeric id, name, url and an int status. Each field is
 * optional with a DefaultValue equal to its initializer, so blank strings and zeros are skipped
 * when written and restored when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCServerList")]
    public class SCServerList : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private string _name = @"";
        private string _url = @"";
        private int _status = default(int);

        public SCServerList() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Status is a plain int rather than an enum, so any number passes through unchecked; 0 is
        /// both the default and the skipped value.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
