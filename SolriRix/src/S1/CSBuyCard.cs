using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSBuyCard")]
    public class CSBuyCard : IExtensible
    {
        private IExtension extensionObject;
        private int _cardId = default(int);

        public CSBuyCard() {}

        /// <summary>
        /// cardId 0 is omitted on the wire and reads back as 0 when absent. A negative id costs 10
        /// bytes as a varint.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"cardId", DataFormat = DataFormat.TwosComplement)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
