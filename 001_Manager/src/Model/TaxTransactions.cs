/*
 * Holds a start date, an optional end date, an accounting basis and a description for tax
 * transactions, serialized through protobuf tags 1 to 4.
 */
using System;
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class TaxTransactions : Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime? To;
        [ProtoMember(3)]
        public AccountingBasis AccountingBasis;
        [ProtoMember(4)]
        public string Description;

        public override string ToString()
        {
            return Description;
        }
    }
}
