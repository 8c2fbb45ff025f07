using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSBuyMarketItem")]
    public class CSBuyMarketItem : IExtensible
    {
        private IExtension extensionObject;
        private MarketType _type = MarketType.BlackMarket;
        private int _position = default(int);

        public CSBuyMarketItem() {}

        /// <summary>
        /// BlackMarket is the default and is not written, so the initializer must stay BlackMarket
        /// for an absent type to decode the same.
        /// </summary>
        [DefaultValue(MarketType.BlackMarket)]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public MarketType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// position 0 is omitted as well.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
