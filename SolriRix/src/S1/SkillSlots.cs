/*
 * Numbers seven skill slots 1 to 7 for protobuf; wire values equal the C# values, and the members
 * are declared in that numeric order.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"SkillSlots")]
    public enum SkillSlots
    {

        [ProtoEnum(Name=@"TJJN1", Value=1)]
        TJJN1 = 1,

        [ProtoEnum(Name=@"BFJN1", Value=2)]
        BFJN1 = 2,

        [ProtoEnum(Name=@"BFJN2", Value=3)]
        BFJN2 = 3,

        [ProtoEnum(Name=@"FZJN1", Value=4)]
        FZJN1 = 4,

        [ProtoEnum(Name=@"TXJN1", Value=5)]
        TXJN1 = 5,

        [ProtoEnum(Name=@"TXJN2", Value=6)]
        TXJN2 = 6,

        [ProtoEnum(Name=@"TXJN3", Value=7)]
        TXJN3 = 7
    }
}
