/*
 * Protobuf message for an item to show: an int id, a count and a string instance id, each optional
 * and omitted when at its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCShowItem")]
    public class SCShowItem : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private int _number = default(int);
        private string _instanceId = @"";

        public SCShowItem() {}

        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Defaults to empty, matching its DefaultValue; an item with id 7, number 2 and no
        /// instance id writes only fields 1 and 2.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string instanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }

        /// <summary>
        /// Returns the unknown-field store, created lazily, so fields added by a newer sender
        /// survive a read and re-write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
