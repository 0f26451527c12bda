/*
 * Protobuf-serialized record of a dated amount linked by Guid to a purchase invoice, with a
 * description; ToString shows the date in short form.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PurchaseInvoiceCredit : Object
    {
        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public Guid PurchaseInvoice;
        [ProtoMember(3)]
        public Decimal Amount;
        [ProtoMember(4)]
        public string Description;

        /// <summary>
        /// ToShortDateString follows the current culture's short date pattern, so the text differs
        /// between cultures.
        /// </summary>
        public override string ToString() => Date.ToShortDateString();
    }
}
