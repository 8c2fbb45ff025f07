/*
 * Protobuf message with one optional int id; when id is 0 it matches its DefaultValue, so the
 * message serializes to no bytes beyond any unknown fields kept by the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCRoundEndSuccess")]
    public class SCRoundEndSuccess : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);

        public SCRoundEndSuccess() {}

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
