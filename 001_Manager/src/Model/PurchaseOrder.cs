/*
 * Stores a purchase order from a supplier, with dates, delivery details, authorisation and priced
 * lines, serialized by field tag; Replace swaps an item key across the lines.
 */
using System;
using System.Collections.Generic;
using Manager.Globalization;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model {
    /// <summary>
    /// Created without running a constructor; the scripts on Discount and DiscountType clear
    /// Discount and DiscountAmount on every line.
    /// </summary>
    [ProtoContract (SkipConstructor = true)]
    [Subscription ("Discount", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    [Subscription ("DiscountType", "for (var i = 0; i < self.Lines().length; i++) { self.Lines()[i].Discount(null); self.Lines()[i].DiscountAmount(null); };")]
    public sealed class PurchaseOrder : Object {
        [ProtoMember (1)]
        public DateTime Date;

        [ProtoMember (2)]
        public string Reference;

        [ProtoMember (3)]
        public Guid? Supplier;

        [ProtoMember (4)]
        public TransactionLine[] Lines;

        [ProtoMember (5)]
        public string DeliveryInstructions;

        [ProtoMember (6)]
        public string AuthorizedBy;

        [ProtoMember (7)]
        public DateTime? DeliveryDate;

        [ProtoMember (8)]
        public string DeliveryAddress;

        [ProtoMember (9)]
        public bool AmountsIncludeTax;

        [ProtoMember (10)]
        public Dictionary<Guid, string> CustomFields;

        [ProtoMember (11)]
        public string Description;

        [ProtoMember (12)]
        public bool Discount;

        [ProtoMember (13)]
        public DiscountType DiscountType;

        public override string ToString ()
        {
            // Trim removes the trailing space when Reference is null or empty.
            return (Strings.PurchaseOrder + " " + Reference).Trim ();
        }

        /// <summary>
        /// Sets Item to newKey on each non-null line whose Item equals oldKey and returns true if
        /// any changed; the supplier key is not touched.
        /// </summary>
        public bool Replace (Guid oldKey, Guid newKey)
        {
            bool res = false;
            if (Lines != null) {
                foreach (TransactionLine line in Lines) {
                    if (line != null && line.Item == oldKey) {
                        line.Item = newKey;
                        res = true;
                    }
                }
            }
            return res;
        }
    }
}
