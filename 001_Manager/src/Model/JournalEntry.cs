/*
 * Defines protobuf-serialized model records that share the Object base and its Guid Key.
 * JournalEntry is the only one here that produces ledger data. Through ITransaction it turns each
 * non-null line into a query transaction, rounded for the entry's currency, and posts any leftover
 * imbalance to the suspense account. JournalEntry and ProductionOrder override Replace to rewrite
 * item keys in place, and JournalEntry overrides Contains to search its lines. The remaining
 * classes are plain field holders whose ProtoMember tags fix the serialized layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using Manager.Globalization;
using Manager.Query;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class JournalEntry : Object, ITransaction
	{
		[ProtoMember(1)]
		public DateTime Date;

		[ProtoMember(2)]
		public string Reference;

		[ProtoMember(3)]
		public string Narration;

		[ProtoMember(4)]
		public TransactionLine[] Lines;

		[ProtoMember(5)]
		public string Notes;

		[ProtoMember(6)]
		public bool Obsolete_IsReversing;

		[ProtoMember(7)]
		public Dictionary<Guid, string> CustomFields = null;

		[ProtoMember(8)]
		public Guid? Currency = null;

		public override string ToString()
		{
			return (Strings.Journal_entry + " " + Reference).Trim();
		}

		public override bool Replace(Guid oldKey, Guid newKey)
		{
			bool result = false;
			// A null line array means nothing to replace; only TransactionLine.Item is rewritten,
			// and every matching line is updated, not just the first.
			if (this.Lines != null)
			{
				foreach (TransactionLine item in this.Lines)
				{
					if (item != null)
					{
						if (item.Item == oldKey)
						{
							item.Item = newKey;
							result = true;
						}
					}
				}
			}
			return result;
		}

		public override bool Contains(Guid key)
		{
			bool result = false;
			if (this.Lines != null)
			{
				foreach (TransactionLine item in this.Lines)
				{
					if (item != null)
					{
						// Matching is delegated to each line, and the scan stops at the first hit.
						if (item.Contains(key))
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}

		Query.Transaction[] ITransaction.GetTransactions(Query.GeneralLedgerContext.Context context)
		{
			// Used to flip the proposed account amount onto the same side as a credit line.
			int sign = -1;
			if (this.Lines == null)
			{
				// No lines yields an empty array and no balancing entry.
				return new Query.Transaction[0];
			}
			string defaultNarration = !string.IsNullOrWhiteSpace(this.Narration) ? this.Narration : Strings.Journal_entry;
			decimal balance = 0;
			List<Query.Transaction> transactions = new List<Query.Transaction>();
			foreach (TransactionLine line in this.Lines)
			{
				if (line == null)
					continue;
				string narration = !string.IsNullOrWhiteSpace(line.Description) ? line.Description : defaultNarration;
				// Debit minus credit, with a missing side counted as zero: debit 100 and credit 30
				// gives 70, and a credit of 50 alone gives -50.
				decimal amount = (line.Debit ?? 0) - (line.Credit ?? 0);
				decimal? proposedBudgetedAmount = null;
				if (line.ProposedAccountAmount.HasValue)
				{
					proposedBudgetedAmount = line.ProposedAccountAmount.Value;
					// For a credit line the proposed amount is negated, so 20 becomes -20; for
					// debit or zero-amount lines it passes through unchanged.
					if (amount < 0)
						proposedBudgetedAmount *= sign;
				}
				// Lines without an account fall back to suspense, the amount is rounded by the
				// context for the entry's currency, and every generated transaction carries the
				// entry's Key.
				Query.Transaction pushingTransaction = new Query.Transaction
				{
					Account = line.Account ?? ChartOfAccounts.Suspense,
					Date = this.Date,
					Reference = this.Reference,
					Description = narration,
					Tax = line.TaxCode,
					Type = TransactionType.JournalEntry,
					Key = this.Key,
					Disbursement = line.Disbursement,
					Qty = line.Qty,
					TransactionAmount = context.Round(amount, this.Currency),
					TransactionCurrency = this.Currency,
					TrackingCode = line.TrackingCode,
					MemberAccount = line.MemberAccount,
					Invoice = line.Invoice,
					ProposedAccountAmount = proposedBudgetedAmount
				};

				// The check uses the rounded amount, so a zero amount leaves Qty's sign as
				// entered.
				if (pushingTransaction.Qty.HasValue)
				{
					// If a negative quantity must be used for an increasing
					// amount transaction the qty should be flipped
					if (pushingTransaction.TransactionAmount > 0 && pushingTransaction.Qty.Value < 0)
						pushingTransaction.Qty *= -1;
					// If a positive quantity and decreasing amount transaction then
					// flip the sign.
					if (pushingTransaction.TransactionAmount < 0 && pushingTransaction.Qty.Value > 0)
						pushingTransaction.Qty *= -1;
				}
				
				// The running balance sums rounded amounts, so the balancing line offsets exactly
				// what was posted.
				balance += pushingTransaction.TransactionAmount;
                transactions.Add(pushingTransaction);
			}
			// An unbalanced entry gets one suspense line for the negated total: debits of 100 and
			// credits of 60 leave 40, so suspense receives -40. Its description is Narration as
			// stored, without the default fallback.
			if (balance != 0)
			{
				Query.Transaction balancingTransaction = new Query.Transaction
				{
					Account = ChartOfAccounts.Suspense,
					Date = this.Date,
					Type = TransactionType.JournalEntry,
					Reference = this.Reference,
					Description = this.Narration,
					Key = this.Key,
					TransactionCurrency = this.Currency,
					TransactionAmount = balance*-1
				};
                transactions.Add(balancingTransaction);
			}

			return transactions.ToArray();
		}
	}
	[ProtoContract]
	public sealed class Timezone : Object
	{
		[ProtoMember(1)]
		public string Obsolete_Value;

		[ProtoMember(2)]
		public int BaseUtcOffset;
	}
	[ProtoContract]
	public sealed class Language : Object
	{
		[ProtoMember(1)]
		public string Value;
	}
	[ProtoContract]
	public sealed class License : Object
	{
		[ProtoMember(1)]
		public DateTime Obsolete_Timestamp;

		[ProtoMember(2)]
		public bool Obsolete_IsTrial;

		[ProtoMember(3)]
		public string Obsolete_CustomerToken;

		[ProtoMember(4)]
		public bool Obsolete_IsDelinquent;

		[ProtoMember(5)]
		public DateTime? Obsolete_SuppressDelinquentUntil = null;
	}
	[ProtoContract]
	public sealed class LockDate : Object
	{
		[ProtoMember(1)]
		public DateTime? Date = null;
	}
	[ProtoContract]
	public sealed class Logo : Object
	{
		[ProtoMember(1)]
		public string ContentType;
		
		/// <summary>
		/// Tag numbers, not declaration order, define the serialized layout, so Content keeps tag 3
		/// after Obsolete_BlobID's tag 2.
		/// </summary>
		[ProtoMember(3)]
		public byte[] Content = null;
		
		[ProtoMember(2)]
		public Guid Obsolete_BlobID;

		public override string ToString()
		{
			return this.ContentType;
		}
	}
	[ProtoContract]
	public sealed class ProductionOrder : Object
	{
		[ProtoMember(1)]
		public DateTime Date;

		[ProtoMember(2)]
		public string Description;

		[ProtoMember(3)]
		public Item[] InputItems;

		[ProtoMember(4)]
		public Guid? OutputInventoryItem;

		[ProtoMember(5)]
		public decimal? Qty;

		[ProtoMember(6)]
		public Dictionary<Guid, string> CustomFields = null;

		[ProtoMember(7)]
		public Guid? Obsolete_ExpenseAccount = null;

		[ProtoMember(8)]
		public decimal? Obsolete_Amount = null;

		[ProtoMember(9)]
		public bool AddNonInventoryCostIntoProduction = false;

		[ProtoMember(10)]
		public ExpenseItem[] ExpenseItems = null;
		
		[ProtoMember(11)]
		public int? Priority = null;

		[ProtoMember(12)]
		public JournalEntry Obsolete_JournalEntry;

		[ProtoMember(13)]
		public Guid? InventoryLocation = null;

		public override string ToString()
		{
			return this.Date.ToShortDateString();
		}

		public override bool Replace(Guid oldKey, Guid newKey)
		{
			bool result = false;
			// A nullable comparison, so a null output item never matches; only the output item and
			// input items are rewritten, not expense accounts or the location.
			if (this.OutputInventoryItem == oldKey)
			{
				this.OutputInventoryItem = newKey;
				result = true;
			}
			if (this.InputItems != null)
			{
				foreach (Item item in this.InputItems)
				{
					if (item != null)
					{
						if (item.InventoryItem == oldKey)
						{
							item.InventoryItem = newKey;
							result = true;
						}
					}
				}
			}
			return result;
		}
		[ProtoContract]
		public sealed class Item
		{
			[ProtoMember(1)]
			public Guid? InventoryItem;

			[ProtoMember(2)]
			public decimal? Qty;
		}
		[ProtoContract]
		public sealed class ExpenseItem
		{
			[ProtoMember(1)]
			public Guid? ExpenseAccount;

			[ProtoMember(2)]
			public decimal? Amount;
		}
	}
}
