using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCBattleStarSuccess")]
    public class SCBattleStarSuccess : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);

        public SCBattleStarSuccess() {}

        /// <summary>
        /// An id of 0 is not sent, so the receiver cannot tell id 0 from a message where id was
        /// left unset.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
