/*
 * Defines the protobuf-serialized records of an accounting model, such as accounts, items, assets,
 * report settings and transactions, each derived from Object. Many types override Contains to say
 * whether they reference a given key, and InventoryKit also overrides Replace to rewrite such
 * references. The ITransaction types build general-ledger Transaction rows from a record. They use
 * a context that supplies bank accounts, customers, rounding and item sale accounts. In each
 * GetTransactions shown, the returned rows' TransactionAmount values sum to zero. ProtoMember
 * numbers are the wire identity of each field, so a tag must keep its field and must not be
 * reused.
 */
using Manager.Model;
using Manager.Query;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model
{
	/// <summary>
	/// protobuf-net matches fields by tag, not by declaration order, so tags 9 and 7 after 11 are
	/// fine; the Obsolete_ fields still hold their tags 7 and 9.
	/// </summary>
	[ProtoContract]
	public sealed class BalanceSheetAccount : Object
	{
		[ProtoMember(1)]
		public string Name = default(string);

		[ProtoMember(2)]
		public int? Code = default(int?);

		[ProtoMember(3)]
		public Guid? Group = default(Guid?);

		[ProtoMember(4)]
		public bool HasStartingBalance = default(bool);

		[ProtoMember(5)]
		public decimal StartingBalance = default(decimal);

		[ProtoMember(6)]
		public Enums.StartingBalanceType StartingBalanceType = default(Enums.StartingBalanceType);

		[ProtoMember(8)]
		public Guid? TaxCode = default(Guid?);

		[ProtoMember(10)]
		public bool ControlAccount = default(bool);

		[ProtoMember(11)]
		public Manager.Model.Enums.ControlAccountType? ControlAccountType = default(Enums.ControlAccountType?);

		[ProtoMember(9)]
		public Obsolete.Obsolete18.GeneralLedgerAccount Obsolete_GeneralLedgerAccount = default(Obsolete.Obsolete18.GeneralLedgerAccount);

		[ProtoMember(7)]
		public Guid? Obsolete_Currency = default(Guid?);

		/// <summary>
		/// Code 1200 with Name "Cash" gives "1200 - Cash"; with no Code the result is just Name,
		/// which may be null.
		/// </summary>
		public string NameWithCode
		{
			get
			{
				if (Code.HasValue)
					return Code.Value + " - " + Name;
				else
					return Name;
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// A receipt into a bank account, split over TransactionLine entries that each post to their
	/// own account.
	/// </summary>
	[ProtoContract]
	public sealed class BankReceipt : Object, ITransaction
	{
		[ProtoMember(1)]
		public DateTime Date = default(DateTime);

		[ProtoMember(2)]
		public Guid? BankAccount = default(Guid?);

		[ProtoMember(3)]
		public string Description = default(string);

		[ProtoMember(4)]
		public TransactionLine[] Lines = default(TransactionLine[]);

		[ProtoMember(5)]
		public string Reference = default(string);

		[ProtoMember(6)]
		public string Payer = default(string);

		[ProtoMember(8)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		[ProtoMember(10)]
		public string Notes = default(string);

		[ProtoMember(11)]
		public DateTime? BankClearDate = default(DateTime?);

		[ProtoMember(12)]
		public Enums.BankClearStatus BankClearStatus = default(Enums.BankClearStatus);

		[ProtoMember(14)]
		public Guid? InventoryLocation = default(Guid?);

		[ProtoMember(15)]
		internal Obsolete.Obsolete33.Receipt Obsolete_Receipt = default(Obsolete.Obsolete33.Receipt);

		public override string ToString()
		{
			return Date.ToShortDateString();
		}

		/// <summary>
		/// Returns false when Lines is null, and skips null entries inside Lines.
		/// </summary>
		public override bool Contains(Guid key)
		{
			// A receipt with no bank account still has its lines checked.
			if (BankAccount.HasValue && BankAccount.Value == key)
				return true;

			if (Lines != null)
			{
				foreach (var line in Lines)
				{
					if (line != null && line.Contains(key))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Emits one row per posted line, with its amount negated, and then one row on the bank
		/// account carrying the positive total. Lines of 100 and 50 give rows of -100 and -50 plus
		/// a bank row of +150.
		/// </summary>
		Transaction[] ITransaction.GetTransactions(Query.GeneralLedgerContext.Context context)
		{
			// With no lines, no bank row is produced either.
			if (Lines == null)
				return new Query.Transaction[] { };

			string lineDescription = this.Description;
			// currency stays null when there is no bank account or the context has no entry for
			// it. That null is passed both to Round and to every row.
			Guid? currency = null;
			if (this.BankAccount.HasValue && context.BankAccounts.ContainsKey(this.BankAccount.Value))
				currency = context.BankAccounts[this.BankAccount.Value].Currency;

			decimal totalAmount = 0;

			var transactions = new List<Transaction>();
			foreach (var line in Lines)
			{
				// A blank or whitespace line description falls back to the receipt's Description.
				string description = !string.IsNullOrWhiteSpace(line.Description) ? line.Description : lineDescription;
				decimal lineAmount = line.Amount;
				// Amount is a unit price when Qty is set: Amount 2.505 with Qty 3 gives 7.515
				// before rounding.
				if (line.Qty.HasValue)
					lineAmount *= line.Qty.Value;

				// Rounding happens before the total is accumulated, so the bank row equals the sum
				// of the rounded line rows and the receipt stays balanced.
				lineAmount = context.Round(lineAmount, currency);

				totalAmount += lineAmount;

				// A line is skipped only when its rounded amount is zero and its Qty is missing or
				// zero. A zero-amount line with Qty 2 still posts, so the quantity is recorded.
				// Skipped lines add zero to the total.
				if (lineAmount == 0 && (line.Qty ?? 0) == 0)
					continue;

				#region Item
				// A line with no account goes to Suspense, and a set Item overrides any line
				// account with the item's sale account from the context.
				Guid account = line.Account ?? ChartOfAccounts.Suspense;

				if (line.Item.HasValue)
					account = context.GetSaleAccountFromItem(line.Item.Value);
				#endregion

				// Qty and ProposedAccountAmount are negated along with the amount, and a null
				// value stays null.
				transactions.Add(new Transaction()
				{
					Account = account,
					BillableExpenseCustomer = line.BillableExpenseCustomer,
					Invoice = line.Invoice,
					Date = this.Date,
					Contact = this.Payer,
					Reference = this.Reference,
					Description = description,
					Tax = line.TaxCode,
					Type = TransactionType.BankReceipt,
					Key = this.Key,
					TransactionAmount = (lineAmount * -1),
					TransactionCurrency = currency,
					Qty = line.Qty == null ? default(decimal?) : line.Qty.Value * -1,
					TrackingCode = line.TrackingCode,
					MemberAccount = line.MemberAccount,
					Disbursement = line.Disbursement,
					IsCashTransaction = true,
					InventoryLocation = this.InventoryLocation,
					ProposedAccountAmount = line.ProposedAccountAmount == null ? default(decimal?) : line.ProposedAccountAmount.Value * -1
				});
			}

			// The bank row is appended last and falls back to Suspense when BankAccount is unset.
			// It has no tax, tracking or quantity data.
			return transactions.Concat(new Transaction[] {
			new Transaction()
				{
					Date = this.Date,
					Reference = this.Reference,
					Description = this.Description,
					Type = TransactionType.BankReceipt,
					Key = this.Key,
					Account = this.BankAccount ?? ChartOfAccounts.Suspense,
					Contact = this.Payer,
					TransactionAmount = totalAmount,
					TransactionCurrency = currency,
					IsCashTransaction = true
				}
			}).ToArray();
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// A payslip template for an employee, holding earnings, deductions, contributions and a
	/// NextPayslip date.
	/// </summary>
	[ProtoContract]
	public sealed class RecurringPayslip : Object
	{
		[ProtoMember(1)]
		public Guid? Employee = default(Guid?);

		[ProtoMember(2)]
		public Payslip.Earned[] Earnings = default(Payslip.Earned[]);

		[ProtoMember(3)]
		public Payslip.Deduction[] Deductions = default(Payslip.Deduction[]);

		[ProtoMember(4)]
		public Payslip.Contribution[] Contributions = default(Payslip.Contribution[]);

		[ProtoMember(5)]
		public string Notes = default(string);

		[ProtoMember(6)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		[ProtoMember(7)]
		public Enums.Period PeriodType = default(Enums.Period);

		[ProtoMember(8)]
		public int? PeriodNumber = default(int?);

		[ProtoMember(9)]
		public DateTime NextPayslip = default(DateTime);

		/// <summary>
		/// Only Employee is checked; keys referenced inside Earnings, Deductions or Contributions
		/// are not searched.
		/// </summary>
		public override bool Contains(Guid key)
		{
			if (Employee.HasValue && Employee.Value == key)
				return true;
			return false;
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// An item that is bought or sold without stock, carrying its own accounts, tax codes and
	/// prices.
	/// </summary>
	[ProtoContract]
	public sealed class NonInventoryItem : Object
	{
		[ProtoMember(1)]
		public string Code = default(string);

		[ProtoMember(2)]
		public string Name = default(string);

		[ProtoMember(3)]
		public string Description = default(string);

		[ProtoMember(4)]
		public decimal? SalePrice = default(decimal?);

		[ProtoMember(5)]
		public decimal? PurchasePrice = default(decimal?);

		[ProtoMember(6)]
		public Guid? SaleAccount = default(Guid?);

		[ProtoMember(7)]
		public Guid? PurchaseAccount = default(Guid?);

		[ProtoMember(8)]
		public Guid? SaleTaxCode = default(Guid?);

		[ProtoMember(9)]
		public Guid? PurchaseTaxCode = default(Guid?);

		[ProtoMember(10)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		[ProtoMember(11)]
		public Guid? TrackingCode = default(Guid?);

		[ProtoMember(12)]
		public bool Inactive = default(bool);

		[ProtoMember(13)]
		public bool IsSaleItem = default(bool);

		[ProtoMember(14)]
		public bool IsPurchaseItem = default(bool);

		[ProtoMember(15)]
		public string UnitName;

		/// <summary>
		/// Comparing a Guid? with a Guid is false when the field is null. Only the two account
		/// fields are searched; tax codes and TrackingCode are not.
		/// </summary>
		public override bool Contains(Guid key)
		{
			if (SaleAccount == key)
				return true;
			if (PurchaseAccount == key)
				return true;
			return false;
		}

		/// <summary>
		/// A null part concatenates as empty and Trim drops the spare space, so Code null and Name
		/// "Widget" give "Widget".
		/// </summary>
		public override string ToString()
		{
			return (Code + " " + Name).Trim();
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// Holds a single string value under tag 1.
	/// </summary>
	[ProtoContract]
	public sealed class SalesQuoteDefaultHeading : Object
	{
		[ProtoMember(1)]
		public string Value = default(string);
	}
}

namespace Manager.Model
{
	/// <summary>
	/// An account with an optional starting balance, currency, tax code and control account.
	/// </summary>
	[ProtoContract]
	public sealed class SpecialAccount : Object
	{
		[ProtoMember(1)]
		public string Name = default(string);

		[ProtoMember(2)]
		public bool HasStartingBalance = default(bool);

		[ProtoMember(3)]
		public decimal StartingBalance = default(decimal);

		[ProtoMember(4)]
		public Enums.StartingBalanceType StartingBalanceType = default(Enums.StartingBalanceType);

		[ProtoMember(5)]
		public Guid? Currency = default(Guid?);

		[ProtoMember(6)]
		public Guid? TaxCode = default(Guid?);

		[ProtoMember(7)]
		public Guid? ControlAccount = default(Guid?);

		[ProtoMember(8)]
		public BalanceSheetAccount Obsolete_BalanceSheetAccount = default(BalanceSheetAccount);

		/// <summary>
		/// Returns ControlAccount only when it is set and present in keys; otherwise it returns the
		/// fixed SpecialAccounts account, so the result is never empty.
		/// </summary>
		public Guid GetControlAccount(HashSet<Guid> keys)
		{
			if (ControlAccount.HasValue && keys.Contains(ControlAccount.Value))
				return ControlAccount.Value;
			else
				return ChartOfAccounts.SpecialAccounts;
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// Report settings: From is required, To is optional, and Description is what ToString shows.
	/// </summary>
	[ProtoContract]
	public sealed class TrackingExceptionReport : Object
	{
		[ProtoMember(1)]
		public DateTime From = default(DateTime);

		[ProtoMember(2)]
		public DateTime? To = default(DateTime?);

		[ProtoMember(3)]
		public string Description = default(string);

		public override string ToString()
		{
			return Description;
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// The attribute's script computes a book value of cost minus accumulated amortization,
	/// treating unparseable input as 0. Cost 1000 and amortization 250 display as 750.
	/// </summary>
	[Attributes.ComputedObservable(0, "StartingBalanceBookValue", "var cost = Globalize.parseFloat((self.StartingBalanceCost() || '').toString()); var amortization = Globalize.parseFloat((self.StartingBalanceAccumulatedAmortization() || '').toString()); if (isNaN(cost)) { cost = 0; }; if (isNaN(amortization)) { amortization = 0; }; var bookValue = cost-amortization; return Globalize.format(bookValue, 'n'+bookValue.getDecimals());;")]
	[ProtoContract]
	public sealed class IntangibleAsset : Object
	{
		[ProtoMember(10)]
		public string Code = default(string);

		[ProtoMember(1)]
		public string Name = default(string);

		[ProtoMember(2)]
		public string Description = default(string);

		[ProtoMember(11)]
		public bool HasStartingBalance = default(bool);

		[ProtoMember(4)]
		public decimal StartingBalanceCost = default(decimal);

		[ProtoMember(8)]
		public decimal StartingBalanceAccumulatedAmortization = default(decimal);

		[ProtoMember(6)]
		public bool IsDisposed = default(bool);

		[ProtoMember(7)]
		public DateTime? DisposalDate = default(DateTime?);

		[ProtoMember(9)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		[ProtoMember(12)]
		public Guid? ControlAccount = default(Guid?);

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Works the same way as SpecialAccount.GetControlAccount, falling back to IntangibleAssets
		/// when ControlAccount is unset or not in keys.
		/// </summary>
		public Guid GetControlAccount(HashSet<Guid> keys)
		{
			if (ControlAccount.HasValue && keys.Contains(ControlAccount.Value))
				return ControlAccount.Value;
			else
				return ChartOfAccounts.IntangibleAssets;
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// Records an amortization amount against one intangible asset on a date.
	/// </summary>
	[ProtoContract]
	public sealed class IntangibleAssetAmortization : Object, ITransaction
	{
		[ProtoMember(1)]
		public Guid IntangibleAsset = default(Guid);

		[ProtoMember(2)]
		public DateTime Date = default(DateTime);

		[ProtoMember(3)]
		public decimal Amount = default(decimal);

		[ProtoMember(4)]
		public string Description = default(string);

		[ProtoMember(5)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		[ProtoMember(6)]
		public Guid? TrackingCode = default(Guid?);

		public override string ToString()
		{
			return Description;
		}

		public override bool Contains(Guid key)
		{
			if (this.IntangibleAsset == key)
				return true;
			return false;
		}

		/// <summary>
		/// Posts +Amount to amortization expense and -Amount to accumulated amortization, with only
		/// the second row tagged with the asset key. Amount is neither rounded nor given a currency
		/// here.
		/// </summary>
		Transaction[] ITransaction.GetTransactions(Query.GeneralLedgerContext.Context context)
		{
			return new Transaction[] 
			{
				new Transaction()
				{
					Account = ChartOfAccounts.IntangibleAssetsAmortization,
					Description = this.Description,
					TransactionAmount = this.Amount,
					Date = this.Date,
					Key = this.Key,
					TrackingCode = this.TrackingCode,
					Type = TransactionType.IntangibleAssetAmortization,
				},
				new Transaction()
				{
					Account = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization,
					AmortizedIntangibleAsset = this.IntangibleAsset,
					Description = this.Description,
					TransactionAmount = this.Amount * -1,
					Date = this.Date,
					Key = this.Key,
					TrackingCode = this.TrackingCode,
					Type = TransactionType.IntangibleAssetAmortization,
				}
			};
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// A kit sold as one unit, whose BillOfMaterials lists inventory items with optional
	/// quantities.
	/// </summary>
	[ProtoContract]
	public sealed class InventoryKit : Object
	{
		[ProtoMember(1)]
		public string Name = default(string);

		[ProtoMember(2)]
		public string Description = default(string);

		[ProtoMember(3)]
		public Item[] BillOfMaterials = default(Item[]);

		[ProtoMember(4)]
		public decimal? SalePrice = default(decimal?);

		[ProtoMember(5)]
		public Guid? TaxCode = default(Guid?);

		[ProtoMember(6)]
		public string Code = default(string);

		[ProtoMember(7)]
		public string UnitName;

		[ProtoMember(8)]
		public bool Inactive;

		/// <summary>
		/// Rewrites every non-null bill-of-materials item that points at oldKey, and returns true
		/// if at least one item changed. A null array returns false.
		/// </summary>
		public override bool Replace(Guid oldKey, Guid newKey)
		{
			bool modified = false;
			if (BillOfMaterials != null)
			{
				foreach (var b in BillOfMaterials)
				{
					if (b != null)
					{
						if (b.InventoryItem == oldKey)
						{
							b.InventoryItem = newKey;
							modified = true;
						}
					}
				}
			}
			return modified;
		}

		/// <summary>
		/// Returns true when any non-null item references key; a null array or null entries never
		/// match.
		/// </summary>
		public override bool Contains(Guid key)
		{
			if (BillOfMaterials == null)
				return false;

			return BillOfMaterials.Any(x =>
			{
				if (x != null)
					return x.InventoryItem == key;
				return false;
			});
		}

		public override string ToString()
		{
			return (Code + " " + Name).Trim();
		}

		/// <summary>
		/// InventoryItem and Qty are both nullable, and an item with a null InventoryItem never
		/// matches a key.
		/// </summary>
		[ProtoContract]
		public sealed class Item
		{
			[ProtoMember(1)]
			public Guid? InventoryItem = default(Guid?);

			[ProtoMember(2)]
			public decimal? Qty = default(decimal?);
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// DueDateType selects how a due date is set, and DueDateDays is an optional day count.
	/// </summary>
	[ProtoContract]
	public sealed class SalesInvoiceDefaultDueDate : Object
	{
		[ProtoMember(21)]
		public Enums.DueDateType DueDateType = default(Enums.DueDateType);

		[ProtoMember(22)]
		public int? DueDateDays = default(int?);
	}
}

namespace Manager.Model
{
	/// <summary>
	/// Moves an amount from the withholding-tax receivable for one customer into the WithholdingTax
	/// account.
	/// </summary>
	[ProtoContract]
	public sealed class WithholdingTaxReceipt : Object, ITransaction
	{
		[ProtoMember(1)]
		public Guid Customer = default(Guid);

		[ProtoMember(2)]
		public DateTime Date = default(DateTime);

		[ProtoMember(3)]
		public decimal Amount = default(decimal);

		[ProtoMember(4)]
		public string Description = default(string);

		[ProtoMember(5)]
		public Dictionary<Guid, string> CustomFields = default(Dictionary<Guid, string>);

		public override string ToString()
		{
			return Description;
		}

		public override bool Contains(Guid key)
		{
			if (this.Customer == key)
				return true;
			return false;
		}

		/// <summary>
		/// Produces two rows of opposite sign in one currency, so AccountAmount equals
		/// TransactionAmount in each row.
		/// </summary>
		Transaction[] ITransaction.GetTransactions(Query.GeneralLedgerContext.Context context)
		{
			Guid? accountCurrency = null;
			// The currency stays null unless the context has a base currency; when it does, the
			// customer's own currency is used if set, and the base currency otherwise.
			if (context.BaseCurrency.HasValue)
				accountCurrency = context.Customers[this.Customer].Currency ?? context.BaseCurrency.Value;

			return new Transaction[] 
			{
				new Transaction() 
				{
					Account = ChartOfAccounts.WithholdingTaxReceivable,
					WithholdingTaxCustomer = this.Customer,
					TransactionAmount = Amount * -1,
					TransactionCurrency = accountCurrency,
					AccountCurrency = accountCurrency,
					AccountAmount = Amount * -1,
					Contact = context.Customers[this.Customer].Name,
					Date = this.Date,
					Description = this.Description,
					Key = this.Key,
					Type = TransactionType.WithholdingTaxReceipt
				},
				new Transaction()
				{
					Account = ChartOfAccounts.WithholdingTax,
					TransactionAmount = Amount,
					TransactionCurrency = accountCurrency,
					AccountCurrency = accountCurrency,
					AccountAmount = Amount,
					Description = this.Description,
					Contact = context.Customers[this.Customer].Name,
					Date = this.Date,
					Key = this.Key,
					Type = TransactionType.WithholdingTaxReceipt
				}
			};
		}
	}
}

namespace Manager.Model
{
	/// <summary>
	/// A closing balance for one account on a date, displayed by its date.
	/// </summary>
	[ProtoContract]
	public sealed class AccountReconciliationBalance : Object
	{
		[ProtoMember(2)]
		public Guid Account = default(Guid);

		[ProtoMember(3)]
		public DateTime Date = default(DateTime);

		[ProtoMember(4)]
		public decimal ClosingBalance = default(decimal);

		public override string ToString()
		{
			return Date.ToShortDateString();
		}
	}

	/// <summary>
	/// Settings for an aged payables report: an as-of date, a sort order and the date type used.
	/// </summary>
	[ProtoContract]
	public sealed class AgedPayables : Object
	{
		[ProtoMember(1)]
		public DateTime Date = default(DateTime);

		[ProtoMember(2)]
		public string Description = default(string);

		[ProtoMember(3)]
		public Enums.SortBy SortBy = default(Enums.SortBy);

		[ProtoMember(4)]
		public Enums.DateType DateType = default(Enums.DateType);

		public override string ToString()
		{
			return Date.ToShortDateString();
		}
	}

	/// <summary>
	/// Same shape as AgedPayables, but for receivables.
	/// </summary>
	[ProtoContract]
	public sealed class AgedReceivables : Object
	{
		[ProtoMember(1)]
		public DateTime Date = default(DateTime);

		[ProtoMember(2)]
		public string Description = default(string);

		[ProtoMember(3)]
		public Enums.SortBy SortBy = default(Enums.SortBy);

		[ProtoMember(4)]
		public Enums.DateType DateType = default(Enums.DateType);

		public override string ToString()
		{
			return Date.ToShortDateString();
		}
	}
}
namespace Manager.Model
{
    /// <summary>
    /// Holds one optional currency key under tag 1.
    /// </summary>
    [ProtoContract]
    public sealed class BaseCurrency : Object
    {
        [ProtoMember(1)]
		public Guid? Currency = default(Guid?);
    }
}
