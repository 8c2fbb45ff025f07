/*
 * Separates the two market kinds, sent over protobuf as 1 and 2.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"MarketType")]
    public enum MarketType
    {

        [ProtoEnum(Name=@"BlackMarket", Value=1)]
        BlackMarket = 1,

        [ProtoEnum(Name=@"Shop", Value=2)]
        Shop = 2
    }
}
