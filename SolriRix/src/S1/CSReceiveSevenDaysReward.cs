using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"CSReceiveSevenDaysReward")]
    public class CSReceiveSevenDaysReward : IExtensible
    {
        private IExtension extensionObject;
        private int _day = default(int);

        public CSReceiveSevenDaysReward() {}

        /// <summary>
        /// Day 0 equals the default and is skipped when writing, so a zero day and an absent one
        /// decode alike.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
