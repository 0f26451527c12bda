using System;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Tags follow the purchase mirror, PurchaseInvoice, and the template, RecurringSalesInvoice.
    /// </summary>
    [ProtoContract]
    public sealed class SalesInvoice : Object
    {
        [ProtoMember(1)]
        public DateTime IssueDate;

        [ProtoMember(2)]
        public string Reference;

        [ProtoMember(3)]
        public Guid? To;

        [ProtoMember(4)]
        public TransactionLine[] Lines;

        [ProtoMember(7)]
        public bool AmountsIncludeTax;

        [ProtoMember(9)]
        public string Description;

        [ProtoMember(11)]
        public decimal ConversionBalance;

        [ProtoMember(12)]
        public RoundingMethod RoundingMethod;

        [ProtoMember(14)]
        public LatePaymentFees LatePaymentFees;

        [ProtoMember(16)]
        public bool Rounding;

        [ProtoMember(17)]
        public bool WithholdingTax;

        [ProtoMember(18)]
        public WithholdingTaxType WithholdingTaxType;

        [ProtoMember(19)]
        public decimal? TdsRate;

        [ProtoMember(20)]
        public decimal? WithholdingTaxAmount;
    }
}
