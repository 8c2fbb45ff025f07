using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSResetMarket")]
    public class CSResetMarket : IExtensible
    {
        private IExtension extensionObject;
        private MarketType _type = MarketType.BlackMarket;

        public CSResetMarket() {}

        /// <summary>
        /// BlackMarket is the default and is left off the wire; a missing tag 1 reads back as
        /// BlackMarket.
        /// </summary>
        [DefaultValue(MarketType.BlackMarket)]
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public MarketType type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
