/*
 * Protobuf record type whose only own field is Supplier, tag 1.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DebitNote : Object
    {
        [ProtoMember(1)]
        public Guid? Supplier;
    }
}
