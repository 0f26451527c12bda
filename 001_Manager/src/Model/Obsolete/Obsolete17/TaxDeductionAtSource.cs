/*
 * Declares a protobuf-net record with a date, who deducted the amount, transaction lines, notes
 * and a description, under tags 1 to 5.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete17
{
    [ProtoBuf.ProtoContract()]
    public sealed class TaxDeductionAtSource : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public DateTime Date;

        [ProtoBuf.ProtoMember(2)]
        public string DeductedBy;

        [ProtoBuf.ProtoMember(3)]
        public TransactionLine[] Lines;

        [ProtoBuf.ProtoMember(4)]
        public string Notes;

        [ProtoBuf.ProtoMember(5)]
        public string Description;
    }

}
