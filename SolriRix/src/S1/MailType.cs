/*
 * Names the mail categories exchanged as protobuf enum values 0 to 4; the ProtoEnum Value on each
 * member is the number written on the wire.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"MailType")]
    public enum MailType
    {

        [ProtoEnum(Name=@"NormalSystem", Value=0)]
        NormalSystem = 0,

        [ProtoEnum(Name=@"GM", Value=1)]
        GM = 1,

        [ProtoEnum(Name=@"ArenaPromotion", Value=2)]
        ArenaPromotion = 2,

        [ProtoEnum(Name=@"ArenaDailyRewards", Value=3)]
        ArenaDailyRewards = 3,

        [ProtoEnum(Name=@"GiftCode", Value=4)]
        GiftCode = 4
    }
}
