/*
 * Stores an expense claim and converts it into ledger entries. GetTransactions turns each non-null
 * line into one cash entry worth Amount times Qty, rounded in the claim's Currency. It then adds
 * one balancing entry against ExpenseClaimPayer for the negated sum of those rounded amounts.
 * Replace and Contains scan Lines for item and key references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model.Attributes;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ExpenseClaim : Object, ITransaction
    {
		[ProtoMember(1)] public DateTime Date;
		[ProtoMember(3)] public string Description;
		[ProtoMember(4)] public TransactionLine[] Lines;
		[ProtoMember(5)] public string Reference;
		[ProtoMember(7)] public string Payee;
		[ProtoMember(8)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(9)] public Guid? ExpenseClaimPayer;
		[ProtoMember(10)] public Guid? Currency;
		[ProtoMember(12)] public Guid? InventoryLocation;

		/// <summary>
		/// The Obsolete_ fields keep tags 2, 6 and 11 in the contract; GetTransactions reads none
		/// of them.
		/// </summary>
		[ProtoMember(2)] public Guid? Obsolete_CreditAccount;
		[ProtoMember(6)] public string Obsolete_Payor;
		[ProtoMember(11)] public TransactionLine[] Obsolete_Lines;

	    public override string ToString()
	    {
	        return Description;
	    }
		/// <summary>
		/// Replaces every non-null line whose Item equals oldKey. Returns false when Lines is null
		/// or no line matched.
		/// </summary>
		public override bool Replace(Guid oldKey, Guid newKey)
		{
			var replaced = false;
			if (Lines != null)
			{
				foreach (var line in Lines)
				{
					if(line != null && line.Item == oldKey)
					{
						line.Item = newKey;
						replaced = true;
					}
				}
			}
			return replaced;
		}

		/// <summary>
		/// True when the key is the payer or any line's own Contains reports it; false when Lines
		/// is null and the payer differs.
		/// </summary>
		public override bool Contains(Guid key)
		{
			if (ExpenseClaimPayer == key)
				return true;

			return Lines != null && Lines.Any(l => l.Contains(key));
		}

		Transaction[] ITransaction.GetTransactions(Context context)
	    {
	        // With no lines there is neither a line entry nor a balancing entry.
	        if (Lines == null)
	            return new Transaction[] { };

            List<Transaction> transactions = new List<Transaction>();
            decimal Total = 0;
	        foreach (var l in Lines.Where(x => x != null))
	        {
	            var description = !string.IsNullOrWhiteSpace(l.Description) ? l.Description : Description;
	            decimal gross = l.Amount;
	            // A line without Qty is taken at its Amount alone; for example, Amount 12.50 with
	            // Qty 4 gives a gross of 50.00 before rounding.
	            if (l.Qty.HasValue)
	                gross *= l.Qty.Value;

                // Rounding before adding to Total keeps the balancing entry equal to the sum of
                // the posted line amounts, so the claim nets to zero.
                gross = context.Round(gross, Currency);
                Total += gross;

                // A line with zero value and a zero or missing quantity is dropped; its zero has
                // already gone into Total, which leaves the total unchanged.
                if (gross == 0 && (l.Qty ?? 0) == 0)
	            {
	                continue;
	            }

	            // A line with no account falls back to Suspense. An Item overrides any Account
	            // with the purchase account the context derives from that item.
	            var account = l.Account ?? ChartOfAccounts.Suspense;
	            if (l.Item.HasValue)
	            {
	                account = context.GetPurchaseAccountFromItem(l.Item.Value);
	            }

                transactions.Add(new Transaction
                {
                    Key = Key,
                    Description = description,
                    Reference = Reference,
                    Contact = Payee,
                    Type = TransactionType.ExpenseClaim,
                    Date = Date,
                    Account = account,
                    Invoice = l.Invoice,
                    BillableExpenseCustomer = l.BillableExpenseCustomer,
                    Tax = l.TaxCode,
                    Qty = l.Qty,
                    MemberAccount = l.MemberAccount,
                    TrackingCode = l.TrackingCode,
                    Disbursement = l.Disbursement,
                    IsCashTransaction = true,
                    TransactionCurrency = Currency,
                    TransactionAmount = gross,
                    InventoryLocation = InventoryLocation,
                    ProposedAccountAmount = l.ProposedAccountAmount
                });
            }

            // Balancing entry: for example, lines of 50.00 and 20.00 give -70.00 against the
            // payer, or against Suspense when no payer is set, under the ExpenseClaims member
            // account.
            transactions.Add(new Transaction {
                Key = Key,
                Description = Description,
                Reference = Reference,
                Contact = Payee,
                Type = TransactionType.ExpenseClaim,
                Account = ExpenseClaimPayer ?? ChartOfAccounts.Suspense,
                MemberAccount = Manager.Model.Master.CapitalAccounts.ExpenseClaims,
                Date = Date,
                TransactionAmount = Total * -1,
                IsCashTransaction = true,
                TransactionCurrency = Currency
            });

            return transactions.ToArray();
	    }
	}
}
