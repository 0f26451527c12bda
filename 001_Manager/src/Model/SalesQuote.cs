/*
 * Protobuf-serialized sales quote with an issue date, a reference, an optional recipient Guid, a
 * billing address, an array of TransactionLine, an optional due date, notes, a header, custom
 * fields, rounding settings and discount settings. Replace swaps one item key for another across
 * its lines.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// The first snippet is keyed to To rather than Customer. When the chosen record is set, it
    /// copies that record's BillingAddress, or an empty string, into BillingAddress. The Discount
    /// and DiscountType snippets clear Discount and DiscountAmount on every line.
    /// </summary>
    [ProtoContract]
    [Attributes.Subscription("To", "if (!data) return; self.BillingAddress(data.BillingAddress || '');")]
    [Attributes.Subscription("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Attributes.Subscription("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class SalesQuote : Object
    {
        [ProtoMember(1)]
        public DateTime IssueDate;
        [ProtoMember(2)]
        public string Reference;
        [ProtoMember(3)]
        public Guid? To;
        [ProtoMember(4)]
        public string BillingAddress;
        [ProtoMember(5)]
        public TransactionLine[] Lines;
        [ProtoMember(6)]
        public DateTime? DueDate;
        /// <summary>
        /// The Obsolete_ members still hold tags 7, 12 and 15. Those numbers therefore remain taken
        /// in this contract, since protobuf tags must be unique within a type.
        /// </summary>
        [ProtoMember(7)]
        public string Obsolete_InternalNotes;
        [ProtoMember(8)]
        public bool AmountsIncludeTax;
        [ProtoMember(9)]
        public string QuoteSummary;
        [ProtoMember(10)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(11)]
        public string Notes;
        [ProtoMember(12)]
        public bool Obsolete_TotalRounded;
        [ProtoMember(13)]
        public Enums.RoundingMethod RoundingMethod;
        [ProtoMember(14)]
        public string DocumentHeader;
        [ProtoMember(15)]
        public bool Obsolete_CustomDocumentHeader;
        [ProtoMember(16)]
        public bool Rounding;
        [ProtoMember(17)]
        public bool Discount;
        [ProtoMember(18)]
        public Enums.DiscountType DiscountType;

        /// <summary>
        /// A null or empty Reference leaves a trailing space, which Trim removes, so only the
        /// localized label remains.
        /// </summary>
        public override string ToString() => (Globalization.Strings.SalesQuote + " " + this.Reference).Trim();

        /// <summary>
        /// Walks Lines and skips null entries. It rewrites each Item equal to oldKey to newKey and
        /// reports whether anything changed. A null Lines array returns false.
        /// </summary>
        public bool Replace(Guid oldKey, Guid newKey)
        {
            var changed = false;

            if (this.Lines is not null)
            {
                foreach (var l in this.Lines)
                {
                    if (l is not null)
                    {
                        if (l.Item == oldKey)
                        {
                            l.Item = newKey;
                            changed = true;
                        }
                    }
                }
            }

            return changed;
        }

    }
}
