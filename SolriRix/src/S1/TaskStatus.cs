/*
 * Task states for protobuf, from 0 to 2; Unfinished is 0 and is SCPlayerTask's default.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"TaskStatus")]
    public enum TaskStatus
    {

        [ProtoEnum(Name=@"Unfinished", Value=0)]
        Unfinished = 0,

        [ProtoEnum(Name=@"Finished", Value=1)]
        Finished = 1,

        [ProtoEnum(Name=@"Closed", Value=2)]
        Closed = 2
    }
}
