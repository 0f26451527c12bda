/*
 * Serializable transfer of stock between two inventory locations: a dated, referenced header with
 * from and to location keys, plus lines naming items and quantities. GetTransactions turns each
 * usable line into a pair of quantity-only entries on the item, taking the quantity out of the
 * source location and adding it at the destination. Replace swaps item keys in the lines.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InventoryTransfer : Object, ITransaction
    {
        [ProtoMember(1)]
        public String Reference;
        [ProtoMember(2)]
        public DateTime Date;
        [ProtoMember(3)]
        public Guid? FromInventoryLocation;

        [ProtoMember(4)]
        public Guid? ToInventoryLocation;

        [ProtoMember(5)]
        public String Description;
        [ProtoMember(6)]
        public TransactionLine[] Lines = null;

        [ProtoMember(7)]
        public Dictionary<Guid, String> CustomFields;

        /// <summary>
        /// Returns true if at least one non-null line had its Item changed from oldKey to newKey.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            bool result = false;

            if(Lines != null)
            {
                foreach(var l in Lines)
                {
                    if(l != null)
                    {
                        if(l.Item == oldKey)
                        {
                            l.Item = newKey;
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        public override string ToString()
        {
            // A null Reference counts as empty and Trim removes the trailing space, leaving only
            // the localized label.
            return (Globalization.Strings.InventoryTransfer + " " + Reference).Trim();
        }

        /// <summary>
        /// No amounts, currency or balancing entry are produced; each pair nets to zero quantity
        /// for its item.
        /// </summary>
        public Query.Transaction[] GetTransactions(Query.GeneralLedgerContext.Context context)
        {
            List<Query.Transaction> result = new List<Query.Transaction>();

            if (Lines == null)
                return result.ToArray();

            foreach(var line in Lines)
            {
                // A line is used only if it is non-null, has both an item and a quantity, and its
                // item is in the context's inventory items. Any other line is dropped.
                if(line != null && line.Item.HasValue && line.Qty.HasValue && context.InventoryItems.ContainsKey(line.Item.Value))
                {
                    // Outgoing half: a quantity of 4 posts as -4 at the source location, with the
                    // item key as the account.
                    result.Add(
                        new Query.Transaction
                            {
                                Key = Key,
                                Account = line.Item.Value,
                                Date = Date,
                                Reference = this.Reference,
                                Description = this.Description,
                                Qty = line.Qty.Value * -1M,
                                InventoryLocation = this.FromInventoryLocation,
                                Type = Query.TransactionType.InventoryTransfer
                            });

                    // Incoming half: the same 4 posts as +4 at the destination location.
                    result.Add(
                        new Query.Transaction
                            {
                                Key = Key,
                                Account = line.Item.Value,
                                Date = Date,
                                Reference = this.Reference,
                                Description = this.Description,
                                Qty = line.Qty.Value,
                                InventoryLocation = this.ToInventoryLocation,
                                Type = Query.TransactionType.InventoryTransfer
                            });

                }
            }

            return result.ToArray();
        }
    }
}
