/*
 * Lists the container kinds sent over protobuf, numbered from 1, with wire values equal to the C#
 * values.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"ContainerType")]
    public enum ContainerType
    {

        [ProtoEnum(Name=@"Bag", Value=1)]
        Bag = 1,

        [ProtoEnum(Name=@"Store", Value=2)]
        Store = 2,

        [ProtoEnum(Name=@"Body", Value=3)]
        Body = 3
    }
}
