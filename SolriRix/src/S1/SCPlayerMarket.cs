using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    /// <summary>
    /// Tags 1 to 8 identify each field on the wire. Renaming a property is harmless, but changing
    /// or reusing a tag breaks peers built with the old numbers.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SCPlayerMarket")]
    public class SCPlayerMarket : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The lists have no setter, so incoming repeated entries are added to the existing list
        /// rather than replacing it.
        /// </summary>
        private readonly List<KIVIStruct> _blackMarket = new List<KIVIStruct>();
        private long _resetBlackMarketTime = default(long);
        private int _manuallyResetBlackMarketTimes = default(int);
        private long _manuallyResetBlackMarketTime = default(long);
        private readonly List<int> _shopItems = new List<int>();
        private long _resetShopTime = default(long);
        private int _manuallyResetShopTimes = default(int);
        private long _manuallyResetShopTime = default(long);

        public SCPlayerMarket() {}

        [ProtoMember(1, Name=@"blackMarket", DataFormat = DataFormat.Default)]
        public List<KIVIStruct> blackMarket
        {
            get { return _blackMarket; }
        }

        /// <summary>
        /// With DefaultValue 0 and IsRequired false, a zero value is not written, so a receiver
        /// cannot tell zero from absent.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name=@"resetBlackMarketTime", DataFormat = DataFormat.TwosComplement)]
        public long resetBlackMarketTime
        {
            get { return _resetBlackMarketTime; }
            set { _resetBlackMarketTime = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"manuallyResetBlackMarketTimes", DataFormat = DataFormat.TwosComplement)]
        public int manuallyResetBlackMarketTimes
        {
            get { return _manuallyResetBlackMarketTimes; }
            set { _manuallyResetBlackMarketTimes = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(4, IsRequired = false, Name=@"manuallyResetBlackMarketTime", DataFormat = DataFormat.TwosComplement)]
        public long manuallyResetBlackMarketTime
        {
            get { return _manuallyResetBlackMarketTime; }
            set { _manuallyResetBlackMarketTime = value; }
        }

        /// <summary>
        /// TwosComplement writes plain varints: a small positive item takes one byte, while a
        /// negative one takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(5, Name=@"shopItems", DataFormat = DataFormat.TwosComplement)]
        public List<int> shopItems
        {
            get { return _shopItems; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(6, IsRequired = false, Name=@"resetShopTime", DataFormat = DataFormat.TwosComplement)]
        public long resetShopTime
        {
            get { return _resetShopTime; }
            set { _resetShopTime = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"manuallyResetShopTimes", DataFormat = DataFormat.TwosComplement)]
        public int manuallyResetShopTimes
        {
            get { return _manuallyResetShopTimes; }
            set { _manuallyResetShopTimes = value; }
        }

        [DefaultValue(default(long))]
        [ProtoMember(8, IsRequired = false, Name=@"manuallyResetShopTime", DataFormat = DataFormat.TwosComplement)]
        public long manuallyResetShopTime
        {
            get { return _manuallyResetShopTime; }
            set { _manuallyResetShopTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
