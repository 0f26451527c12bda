/*
 * Protobuf-serialized record pairing a Guid identifier with a DateTime timestamp.
 */
using System;
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class Installation : Object
    {
        [ProtoMember (1)]
        public Guid UUID;
        [ProtoMember (2)]
        public DateTime Timestamp;
    }
}
