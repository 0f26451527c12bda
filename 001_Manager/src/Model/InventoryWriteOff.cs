/*
 * Stores an inventory write-off: a dated list of item and quantity pairs, plus the account, tax
 * code, tracking code, fixed asset and location it applies to. Replace swaps an item key across
 * Items.
 */
using System;
using System.Collections.Generic;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class InventoryWriteOff : Object
	{
		/// <summary>
		/// Each entry pairs an item key with a quantity, and either may be null.
		/// </summary>
		[ProtoContract]
		public sealed class Item
		{
			[ProtoMember(1)] public Guid? InventoryItem;
			[ProtoMember(2)] public decimal? Qty;
		}

		[ProtoMember(1)] public DateTime Date;
		[ProtoMember(2)] public string Description;
		[ProtoMember(3)] public Item[] Items;
		[ProtoMember(4)] public Guid? Account;
		[ProtoMember(5)] public Guid? TrackingCode;
		[ProtoMember(6)] public Guid? TaxCode;
		[ProtoMember(7)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(9)] public Guid? FixedAsset;
		[ProtoMember(10)] public Guid? InventoryLocation;

		/// <summary>
		/// Obsolete_JournalEntry keeps tag 8 in the contract.
		/// </summary>
		[ProtoMember(8)] public JournalEntry Obsolete_JournalEntry;

		/// <summary>
		/// Skips null entries and replaces every match. Returns false when Items is null or no
		/// entry matched.
		/// </summary>
		public override bool Replace(Guid oldKey, Guid newKey)
		{
			var replaced = false;
			if (Items != null)
			{
				foreach (var item in Items)
				{
                    if (item != null && item.InventoryItem == oldKey)
					{
						item.InventoryItem = newKey;
						replaced = true;
					}
				}
			}
			return replaced;
		}

		public override string ToString()
		{
			return Description;
		}
	}
}
