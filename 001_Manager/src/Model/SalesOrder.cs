/*
 * Protobuf-serialized sales order with a date, a reference, an optional customer Guid, an array of
 * TransactionLine, delivery and billing details, custom fields keyed by Guid and discount
 * settings. Replace swaps one item key for another across its lines.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Each Subscription pairs a field name with a script snippet. The Customer snippet copies the
    /// chosen record's BillingAddress, or an empty string, into BillingAddress. The Discount and
    /// DiscountType snippets reset every line's Discount and DiscountAmount to null.
    /// </summary>
    [ProtoContract]
    [Attributes.Subscription("Customer", "if (!data) return; self.BillingAddress(data.BillingAddress || '');")]
    [Attributes.Subscription("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Attributes.Subscription("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class SalesOrder : Object
    {
        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public string Reference;
        [ProtoMember(3)]
        public Guid? Customer;
        [ProtoMember(4)]
        public TransactionLine[] Lines;
        [ProtoMember(5)]
        public string DeliveryInstructions;
        [ProtoMember(6)]
        public string AuthorizedBy;
        [ProtoMember(7)]
        public DateTime? DeliveryDate;
        [ProtoMember(8)]
        public string DeliveryAddress;
        [ProtoMember(9)]
        public bool AmountsIncludeTax;
        [ProtoMember(10)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(11)]
        public string BillingAddress;
        [ProtoMember(12)]
        public string Summary;
        [ProtoMember(13)]
        public bool Discount;
        [ProtoMember(14)]
        public Enums.DiscountType DiscountType;

        /// <summary>
        /// With a null or empty Reference the concatenation ends in a space, and Trim leaves just
        /// the localized label.
        /// </summary>
        public override string ToString() => (Globalization.Strings.SalesOrder + " " + this.Reference).Trim();

        /// <summary>
        /// Sets Item to newKey on every non-null line whose Item equals oldKey. It returns true if
        /// any line changed; a null Lines array or no match gives false. Example: two lines holding
        /// oldKey both receive newKey and the result is true.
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
