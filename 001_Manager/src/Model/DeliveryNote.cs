/*
 * Stores a delivery note and turns its lines into inventory quantity movements. GetTransactions
 * walks Lines and, for each line that has both an item and a quantity, looks the item up first in
 * context.InventoryItems and then in context.InventoryKits. A kit is expanded through its bill of
 * materials into its component items. Every matched item yields a pair of entries under this
 * note's Key and DeliveryNoteNumber: the quantity leaves InventoryLocation and the same quantity
 * is recorded against Customer. Replace swaps a new key into every line that points to an old item
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model.Attributes;
using Manager.Model.Enums;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DeliveryNote : Object, ITransaction
    {
        /// <summary>
        /// ProtoMember numbers are the serialized field tags, so changing a number stops existing
        /// stored notes from reading back into the same field.
        /// </summary>
        [ProtoMember(1)] public string DeliveryNoteNumber;
        [ProtoMember(2)] public string OrderNumber;
        [ProtoMember(3)] public DateTime DeliveryDate;
        [ProtoMember(4)] public Guid? Customer;
        [ProtoMember(5)] public string DeliveryAddress;
        [ProtoMember(6)] public string DeliveryNoteSummary;
        [ProtoMember(7)] public TransactionLine[] Lines;
        [ProtoMember(8)] public Dictionary<Guid, string> CustomFields;
        [ProtoMember(9)] public string Notes;
        [ProtoMember(10)] public string InvoiceNumber;
        [ProtoMember(11)] public Guid? InventoryLocation;

        /// <summary>
        /// Rewrites every line whose Item equals oldKey and skips null lines. Returns true if at
        /// least one line changed, and false when Lines is null or nothing matched.
        /// </summary>
        public override bool Replace(Guid oldKey, Guid newKey)
        {
            var replaced = false;
            if (Lines != null)
            {
                foreach (var line in Lines)
                {
                    if (line != null && line.Item == oldKey)
                    {
                        line.Item = newKey;
                        replaced = true;
                    }
                }
            }
            return replaced;
        }

        public override string ToString()
        {
            // Trim drops the trailing space when DeliveryNoteNumber is null or empty, leaving just
            // the label.
            return (Globalization.Strings.DeliveryNote + " " + DeliveryNoteNumber).Trim();
        }

        public Transaction[] GetTransactions(Context context)
        {
            var transactions = new List<Transaction>();
            if (Lines != null)
            {
                foreach (var line in Lines)
                {
                    // Lines missing either an item or a quantity produce no movement at all.
                    if (line.Item.HasValue && line.Qty.HasValue)
                    {
                        // Plain items are checked before kits, so a key found in both dictionaries
                        // is treated as a single item and is never expanded.
                        if (context.InventoryItems.ContainsKey(line.Item.Value))
                        {
                            // Outgoing half of the pair: a line quantity of 5 is recorded as -5 at
                            // the note's InventoryLocation.
                            transactions.Add(new Transaction
                            {
                                Key = Key,
                                Account = line.Item.Value,
                                Date = DeliveryDate,
                                Reference = DeliveryNoteNumber,
                                Description = DeliveryNoteSummary,
                                Qty = line.Qty.Value * -1,
                                InventoryLocation = InventoryLocation,
                                Type = TransactionType.DeliveryNote

                            });
                            // Incoming half: the same 5 is recorded with Customer in the
                            // InventoryLocation field, so the pair nets to zero across the two
                            // locations.
                            transactions.Add(new Transaction
                            {
                                Key = Key,
                                Account = line.Item.Value,
                                Date = DeliveryDate,
                                Reference = DeliveryNoteNumber,
                                Description = DeliveryNoteSummary,
                                Qty = line.Qty.Value,
                                InventoryLocation = Customer,
                                Type = TransactionType.DeliveryNote

                            });


                        }
                        else if (context.InventoryKits.ContainsKey(line.Item.Value))
                        {
                            // The kit's own key is never posted; only its component items move.
                            var kit = context.InventoryKits[line.Item.Value];
                            if (kit.BillOfMaterials != null)
                            {
                                foreach (var bill in kit.BillOfMaterials)
                                {
                                    // Components with no item, or whose item isn't in
                                    // context.InventoryItems, are skipped without error.
                                    if (bill.InventoryItem.HasValue && context.InventoryItems.ContainsKey(bill.InventoryItem.Value))
                                    {
                                        // A missing component quantity counts as one per kit; for
                                        // example, a component Qty of 3 on a line of 2 kits moves
                                        // 6 units.
                                        var qty = (bill.Qty ?? 1) * line.Qty.Value;
                                        transactions.Add(new Transaction
                                        {
                                            Key = Key,
                                            Account = bill.InventoryItem.Value,
                                            Date = DeliveryDate,
                                            Reference = DeliveryNoteNumber,
                                            Description = DeliveryNoteSummary,
                                            Qty = qty * -1,
                                            InventoryLocation = InventoryLocation,
                                            Type = TransactionType.DeliveryNote
                                        });
                                        transactions.Add(new Transaction
                                        {
                                            Key = Key,
                                            Account = bill.InventoryItem.Value,
                                            Date = DeliveryDate,
                                            Reference = DeliveryNoteNumber,
                                            Description = DeliveryNoteSummary,
                                            Qty = qty,
                                            InventoryLocation = Customer,
                                            Type = TransactionType.DeliveryNote
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns an empty array, not null, when Lines is null or nothing matched.
            return transactions.ToArray();
        }
    }
}
