/*
 * Protobuf record type whose only own field is To, tag 1.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CreditNote : Object
    {
        [ProtoMember(1)]
        public Guid? To;
    }
}
