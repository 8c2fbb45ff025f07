using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReceiveCardRebate")]
    public class CSReceiveCardRebate : IExtensible
    {
        private IExtension extensionObject;
        private int _cardId = default(int);

        public CSReceiveCardRebate() {}

        /// <summary>
        /// Uses tag 2 with no tag 1; a tag-1 value from a peer lands in the extension object, not
        /// in cardId.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"cardId", DataFormat = DataFormat.TwosComplement)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
