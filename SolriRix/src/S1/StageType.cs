/*
 * Lists three stage kinds as protobuf enum values 1 to 3, matching their C# values.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"StageType")]
    public enum StageType
    {

        [ProtoEnum(Name=@"Normal", Value=1)]
        Normal = 1,

        [ProtoEnum(Name=@"LegionInvasion", Value=2)]
        LegionInvasion = 2,

        [ProtoEnum(Name=@"Titan", Value=3)]
        Titan = 3
    }
}
