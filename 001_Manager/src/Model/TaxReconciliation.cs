/*
 * Holds a description, a list of date periods and an accounting basis for a tax reconciliation;
 * protobuf-net serializes the tagged fields, and ToString returns the description.
 */
using System;
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class TaxReconciliation : Object
    {
        [ProtoContract]
        public sealed class Period
        {
            [ProtoMember(1)]
            public DateTime From;
            [ProtoMember(2)]
            public DateTime To;
        }

        [ProtoMember(1)]
        public String Description;
        [ProtoMember(2)]
        public Period[] Periods;
        [ProtoMember(3)]
        public AccountingBasis AccountingBasis;

        public override string ToString()
        {
            return Description;
        }
    }
}
