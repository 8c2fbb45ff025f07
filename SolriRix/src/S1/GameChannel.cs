/*
 * Enumerates the two game channels as protobuf values 1 and 2.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"GameChannel")]
    public enum GameChannel
    {

        [ProtoEnum(Name=@"Self", Value=1)]
        Self = 1,

        [ProtoEnum(Name=@"XiaoMi", Value=2)]
        XiaoMi = 2
    }
}
