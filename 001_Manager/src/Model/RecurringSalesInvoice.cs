/*
 * Stores a customer invoice template that recurs by period, with lines, tax, rounding, due-date
 * and late-fee settings and the date of the next invoice. It holds only data, with client scripts
 * attached through Subscription attributes.
 */
using System;
using System.Collections.Generic;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model {
    /// <summary>
    /// The script on To returns early without data, otherwise sets BillingAddress to
    /// data.BillingAddress or an empty string; the Discount and DiscountType scripts clear every
    /// line's discounts.
    /// </summary>
    [ProtoContract (SkipConstructor = true)]
    [Subscription ("To", "if (!data) return; self.BillingAddress(data.BillingAddress || '');")]
    [Subscription ("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Subscription ("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class RecurringSalesInvoice : Object {
        [ProtoMember (1)]
        public Guid? To;

        [ProtoMember (2)]
        public string BillingAddress;

        [ProtoMember (3)]
        public TransactionLine[] Lines;

        [ProtoMember (4)]
        public bool AmountsIncludeTax;

        [ProtoMember (5)]
        public string InvoiceSummary;

        [ProtoMember (6)]
        public string Notes;

        [ProtoMember (7)]
        public Guid? HtmlTheme;

        [ProtoMember (9)]
        public Period PeriodType;

        [ProtoMember (10)]
        public int? PeriodNumber;

        [ProtoMember (11)]
        public DateTime NextInvoice;

        [ProtoMember (12)]
        public RoundingMethod RoundingMethod;

        [ProtoMember (13)]
        public int? DueDateDays;

        [ProtoMember (14)]
        public LatePaymentFees LatePaymentFees;

        [ProtoMember (15)]
        public decimal? LatePaymentFeesPercentage;

        [ProtoMember (16)]
        public bool Rounding;

        [ProtoMember (17)]
        public Dictionary<Guid, string> CustomFields;

        [ProtoMember (18)]
        public bool Discount;

        [ProtoMember (19)]
        public DiscountType DiscountType;

        /// <summary>
        /// Its wire tag is 8 even though it is declared last; the tag, not the order in the class,
        /// decides how it is serialized.
        /// </summary>
        [ProtoMember (8)]
        public bool Obsolete_TotalRounded;
    }
}
