/*
 * Protobuf message with per-player titan state: a reset time, a win flag, a normal-reward flag and
 * a VIP reward count. All four fields are optional; protobuf-net leaves out any that equal their
 * DefaultValue, so false flags and zero numbers cost no bytes. Unknown fields are kept through the
 * IExtensible hook.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerTitan")]
    public class SCPlayerTitan : IExtensible
    {
        private IExtension extensionObject;
        private long _lastResetTime = default(long);
        private bool _win = default(bool);
        private bool _normalReward = default(bool);
        private int _vipReward = default(int);

        public SCPlayerTitan() {}

        /// <summary>
        /// TwosComplement makes this a plain varint, so a negative value takes ten bytes while
        /// small positive ones take few.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(1, IsRequired = false, Name=@"lastResetTime", DataFormat = DataFormat.TwosComplement)]
        public long lastResetTime
        {
            get { return _lastResetTime; }
            set { _lastResetTime = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"normalReward", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool normalReward
        {
            get { return _normalReward; }
            set { _normalReward = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"vipReward", DataFormat = DataFormat.TwosComplement)]
        public int vipReward
        {
            get { return _vipReward; }
            set { _vipReward = value; }
        }

        /// <summary>
        /// Creates the unknown-field store only when createIfMissing is true, keeping fields this
        /// contract lacks so they survive re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
