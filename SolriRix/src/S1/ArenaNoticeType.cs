/*
 * Defines the arena notice codes carried in protobuf messages; each wire value, 0 to 3, equals the
 * C# value, so renumbering breaks existing data.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"ArenaNoticeType")]
    public enum ArenaNoticeType
    {

        [ProtoEnum(Name=@"ChallengeSuccess", Value=0)]
        ChallengeSuccess = 0,

        [ProtoEnum(Name=@"ChallengeFailed", Value=1)]
        ChallengeFailed = 1,

        [ProtoEnum(Name=@"DefensiveSuccess", Value=2)]
        DefensiveSuccess = 2,

        [ProtoEnum(Name=@"DefenceFailed", Value=3)]
        DefenceFailed = 3
    }
}
