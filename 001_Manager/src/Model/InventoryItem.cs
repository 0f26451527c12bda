/*
 * Stores an inventory item's prices, starting balance, account overrides and starting location,
 * and resolves which ledger accounts the item uses. Each Get method falls back to a
 * ChartOfAccounts default when its override can't be used. The expense and income overrides also
 * require their Custom flag to be set.
 */
using System;
using System.Collections.Generic;
using Manager.Model.Attributes;
using ProtoBuf;

namespace Manager.Model
{
	/// <summary>
	/// The scripts compute StartingBalanceTotal as quantity times unit cost, treating blank or
	/// unparsable values as zero; for example, 4 × 2.50 = 10. FormattedStartingBalanceTotal, at
	/// index 1, then formats that total with its own decimal places.
	/// </summary>
	[ProtoContract, ComputedObservable(0, "StartingBalanceTotal", "var qty = Globalize.parseFloat((self.StartingBalanceQty() || '').toString()); var unitPrice = Globalize.parseFloat((self.StartingBalanceCost() || '').toString()); if (isNaN(qty)) { qty = 0; }; if (isNaN(unitPrice)) { unitPrice = 0; }; return qty*unitPrice;"), ComputedObservable(1, "FormattedStartingBalanceTotal", "var total = self.StartingBalanceTotal(); return Globalize.format(total, 'n'+total.getDecimals());")]
	public sealed class InventoryItem : Object
	{
		[ProtoMember(1)] public string Code;
		[ProtoMember(11)] public string Name;
		[ProtoMember(4)] public string Description;
		[ProtoMember(13)] public string UnitName;
		[ProtoMember(2)] public decimal? PurchasePrice;
		[ProtoMember(3)] public decimal? SalePrice;
		[ProtoMember(12)] public Guid? TaxCode;
		[ProtoMember(14)] public bool HasStartingBalance;
		[ProtoMember(6)] public decimal StartingBalanceCost;
		[ProtoMember(7)] public decimal StartingBalanceQty;
		[ProtoMember(10)] public bool Inactive;
		[ProtoMember(9)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(15)] public Guid? ExpenseAccount;
		[ProtoMember(16)] public bool CustomExpenseAccount;
		[ProtoMember(17)] public Guid? TrackingCode;
		[ProtoMember(18)] public Guid? IncomeAccount;
		[ProtoMember(19)] public bool CustomIncomeAccount;
		[ProtoMember(20)] public Guid? ControlAccount;
        [ProtoMember(21)] public Guid? StartingBalanceInventoryLocation;

        /// <summary>
        /// The Obsolete_ fields keep tags 5 and 8 in the contract.
        /// </summary>
        [ProtoMember(5)] public bool Obsolete_HasOpeningBalance;
		[ProtoMember(8)] public DateTime Obsolete_OpeningBalanceDate;

		/// <summary>
		/// Unlike GetControlAccount, returns ControlAccount whenever it is set, without checking it
		/// against any set of known accounts.
		/// </summary>
		public Guid GetAssetAccount()
		{
			return ControlAccount ?? ChartOfAccounts.InventoryOnHand;
		}

		/// <summary>
		/// An ExpenseAccount that is set while CustomExpenseAccount is false is ignored.
		/// </summary>
		public Guid GetExpenseAccount()
		{
			return CustomExpenseAccount && ExpenseAccount.HasValue ? ExpenseAccount.Value : ChartOfAccounts.InventoryPurchases;
		}

        /// <summary>
        /// IncomeAccount follows the same rule: it is used only when CustomIncomeAccount is true.
        /// </summary>
        public Guid GetIncomeAccount()
        {
            return CustomIncomeAccount && IncomeAccount.HasValue ? IncomeAccount.Value : ChartOfAccounts.InventorySales;
        }

        /// <summary>
        /// Falls back to InventoryOnHand when ControlAccount is unset or not in keys.
        /// </summary>
        public Guid GetControlAccount(HashSet<Guid> keys)
		{
			return ControlAccount.HasValue && keys.Contains(ControlAccount.Value) ? ControlAccount.Value : ChartOfAccounts.InventoryOnHand;
		}

		/// <summary>
		/// Only ExpenseAccount is compared; the income, control and tax code keys are not checked.
		/// </summary>
		public override bool Contains(Guid key)
		{
			return ExpenseAccount == key;
		}

		public override string ToString()
		{
			// Trim removes the stray space when either Code or Name is empty.
			return (Code + " " + Name).Trim();
		}
	}
}
