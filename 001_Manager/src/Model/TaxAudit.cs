/*
 * Holds a start date, an optional end date, an accounting basis and a description for a tax audit;
 * protobuf-net serializes the tagged fields, and ToString returns the description.
 */
using System;
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class TaxAudit : Object
    {
        [ProtoMember(2)]
        public DateTime From;
        [ProtoMember(3)]
        public DateTime? To;
        [ProtoMember(4)]
        public AccountingBasis AccountingBasis;
        [ProtoMember(5)]
        public string Description;

        public override string ToString()
        {
            return Description;
        }
    }
}
