/*
 * Protobuf-serialized record of a dated amount linked by Guid to a sales invoice, with a
 * description.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceCredit : Object
    {
        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public Guid SalesInvoice;
        [ProtoMember(3)]
        public Decimal Amount;
        [ProtoMember(4)]
        public string Description;
    }
}
