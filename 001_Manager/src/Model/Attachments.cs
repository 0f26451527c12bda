/*
 * Protobuf-serialized record holding a single account reference, field number 1.
 */
namespace Manager.Model
{
    using ProtoBuf;
    using System;

    [ProtoContract]
    public sealed class Attachments : Object
    {
        [ProtoMember(1)]
        public Guid Account;
    }
}
