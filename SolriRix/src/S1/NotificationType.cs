/*
 * Holds a single protobuf notification code, a bag-space warning, numbered 1.
 */
using ProtoBuf;

namespace S1
{
    [ProtoContract(Name=@"NotificationType")]
    public enum NotificationType
    {

        [ProtoEnum(Name=@"BagFreeSpaceNotEnough", Value=1)]
        BagFreeSpaceNotEnough = 1
    }
}
