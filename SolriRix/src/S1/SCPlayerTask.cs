/*
 * Protobuf message carrying one task entry: an id, a progress value and a status. Each property is
 * optional and has a DefaultValue matching its field initializer, so protobuf-net skips a property
 * still at its default, and a reader that gets no such field keeps that default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace S1
{
    [Serializable, ProtoContract(Name=@"SCPlayerTask")]
    public class SCPlayerTask : IExtensible
    {
        private IExtension extensionObject;
        private int _id = default(int);
        private int _value = default(int);
        private S1.TaskStatus _status = TaskStatus.Unfinished;

        public SCPlayerTask() {}

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Unfinished is 0, so a task with status Unfinished writes no field 3; the DefaultValue
        /// and the initializer must stay equal, or a value skipped on write would read back as
        /// something else.
        /// </summary>
        [DefaultValue(TaskStatus.Unfinished)]
        [ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        public S1.TaskStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
