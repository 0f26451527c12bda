/*
 * Protobuf-serialized record holding a start date, an optional end date and a description;
 * ToString returns the description.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ExpenseClaimsSummary : Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime? To;
        [ProtoMember(3)]
        public string Description;


        public override string ToString() => Description;
    }
}
