using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Tags 1–9 are fixed and written in tag order; new fields need unused tags, 10 or above, to
    /// keep existing peers compatible.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCPlayerMail")]
    public class SCPlayerMail : IExtensible
    {
        private IExtension extensionObject;
        private string _id = @"";
        private string _title = @"";
        private string _content = @"";
        /// <summary>
        /// Must match the DefaultValue below: NormalSystem is not written, so an absent type reads
        /// back as this initializer.
        /// </summary>
        private MailType _type = MailType.NormalSystem;
        private int _gold = default(int);
        private int _diamond = default(int);
        private bool _isRead = default(bool);
        private long _time = default(long);
        /// <summary>
        /// Get-only; deserializing appends each entry, and an empty list adds nothing to the
        /// message.
        /// </summary>
        private readonly List<KIVIStruct> _items = new List<KIVIStruct>();

        public SCPlayerMail() {}

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        [DefaultValue(MailType.NormalSystem)]
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public MailType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// gold and diamond are each dropped when zero, so a mail with neither carries just its
        /// other fields.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        /// <summary>
        /// An unread mail (false) carries no isRead field; only true is sent.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(7, IsRequired = false, Name=@"isRead", DataFormat = DataFormat.Default)]
        public bool isRead
        {
            get { return _isRead; }
            set { _isRead = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(8, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        [ProtoMember(9, Name=@"items", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> items
        {
            get { return _items; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
