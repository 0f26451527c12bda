/*
 * Declares two protobuf-net records, one each for purchase and sales invoices, each holding a
 * single bool at tag 1. The bool defaults to false.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete34
{
    [ProtoBuf.ProtoContract()]
    public sealed class PurchaseInvoiceOverpaymentFix : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public bool Fixed;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class SalesInvoiceOverpaymentFix : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public bool Fixed;
    }
}
