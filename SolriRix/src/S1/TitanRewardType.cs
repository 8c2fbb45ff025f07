/*
 * Titan reward kinds for protobuf; member names don't carry their values, so Reward4 is sent as 3.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"TitanRewardType")]
    public enum TitanRewardType
    {

        [ProtoEnum(Name=@"RewardNoraml", Value=1)]
        RewardNoraml = 1,

        [ProtoEnum(Name=@"Reward2", Value=2)]
        Reward2 = 2,

        [ProtoEnum(Name=@"Reward4", Value=3)]
        Reward4 = 3,

        [ProtoEnum(Name=@"Reward6", Value=4)]
        Reward6 = 4
    }
}
