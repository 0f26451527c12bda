namespace Manager.Query
{
    using System;

    /// <summary>
    /// Represents a transaction (saleable or not)
    /// </summary>
    public sealed class Transaction
    {
        /// <summary>
        /// Reference to the <see cref="Manager.Model.ITransaction"/> instance the transaction was derived from (this value cannot be null)
        /// </summary>
        public Guid? Key;

        /// <summary>
        /// Reference to the <see cref="TransactionType"/> instance the transaction was derived from (this value cannot be null)
        /// </summary>
        public TransactionType? Type;

        /// <summary>
        /// Returns the reference (this value can be null if it was not specified)
        /// </summary>
        public string Reference;

        /// <summary>
        /// Returns the date (this value cannot be null)
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// Returns the description (this value cannot be null)
        /// </summary>
        public string Description;

        /// <summary>
        /// Returns the description used in inventory movement and item usage (this value cannot be null)
        /// </summary>
        public string EquityDescription;

        /// <summary>
        /// Returns the contact (this value can be null if it was not specified)
        /// </summary>
        public string Contact;

        /// <summary>
        /// Indicates if the transaction was originated from a cash account (default is false)
        /// </summary>
        public bool IsCashTransaction;

        /// <summary>
        /// Returns the base amount (in the base currency) not including the tax amount (this value cannot be null)
        /// </summary>
        public decimal BaseAmount;

        /// <summary>
        /// Returns the tax amount (in the base currency) (this value cannot be null)
        /// </summary>
        public decimal BaseTaxAmount;

        /// <summary>
        /// Returns the amount in the foreign currency (set to zero if not available) not including the tax amount (this value cannot be null)
        /// </summary>
        public decimal TransactionAmount;

        /// <summary>
        /// Returns the currency reference of the foreign currency (this value can be null if no currency was specified)
        /// </summary>
        public Guid? TransactionCurrency;

        /// <summary>
        /// Returns the amount in the account currency (set to zero if cannot be determined)
        /// </summary>
        public decimal AccountAmount;

        /// <summary>
        /// Returns the account currency
        /// </summary>
        public Guid? AccountCurrency;

        /// <summary>
        /// Returns the qty (set to null if not available) (this value can be null if has not been provided)
        /// </summary>
        public decimal? Qty;

        /// <summary>
        /// Returns the tax amounts in the transaction currency (this value can be null if no taxes were calculated or the transaction was not in a foreign currency)
        /// </summary>
        public decimal[] TransactionTaxAmounts;

        /// <summary>
        /// Returns true if it is a tax transaction otherwise false (defaults to false)
        /// </summary>
        public bool IsTaxTransaction;

        /// <summary>
        /// Returns the account affected (this value cannot be null)
        /// </summary>
        public Guid Account;

        /// <summary>
        /// Returns the tax code reference, if the tax is used in the transaction (this value can be null if no tax was specified)
        /// </summary>
        public Guid? Tax;

        /// <summary>
        /// Returns the tax code component reference, if the tax is used in the transaction (this value can be null if not specified)
        /// </summary>
        public string TaxComponent;

        /// <summary>
        /// Returns the tracking code reference (this value can be null if not specified)
        /// </summary>
        public Guid? TrackingCode;

        /// <summary>
        /// Returns the inventory location reference (this value can be null if not specified)
        /// </summary>
        public Guid? InventoryLocation;

        /// <summary>
        /// Returns the invoice reference (this value can be null if not specified)
        /// </summary>
        public Guid? Invoice;

        /// <summary>
        /// Returns the customer reference (this value can be null if not specified)
        /// </summary>
        public Guid? MemberAccount;

        /// <summary>
        /// Returns the billable expense customer reference (this value can be null if not specified)
        /// </summary>
        public Guid? BillableExpenseCustomer;

        /// <summary>
        /// Returns the withholding tax customer reference (this value can be null if not specified)
        /// </summary>
        public Guid? WithholdingTaxCustomer;

        /// <summary>
        /// Returns the billable time sales invoice reference (this value can be null if not specified)
        /// </summary>
        public Guid? BillableTimeSalesInvoice;

        /// <summary>
        /// Returns the billable time customer reference (this value can be null if not specified)
        /// </summary>
        public Guid? BillableTimeCustomer;

        /// <summary>
        /// Returns the sales invoice reference (this value can be null if not specified)
        /// </summary>
        public Guid? BillableExpenseSalesInvoice;

        /// <summary>
        /// Returns the fixed asset reference (this value can be null if not specified)
        /// </summary>
        public Guid? DepreciatedFixedAsset;

        /// <summary>
        /// Returns the intangible asset reference (this value can be null if not specified)
        /// </summary>
        public Guid? AmortizedIntangibleAsset;

        /// <summary>
        /// Returns the inventory item sale price (this value can be null of not specified)
        /// </summary>
        public decimal? InventoryItemSalePrice;

        /// <summary>
        /// Returns the billable expense reference (this value can be null of not specified)
        /// </summary>
        public Guid? Disbursement;

        /// <summary>
        /// Indicates if the transaction is an opening balance transaction (defaults to false)
        /// </summary>
        public bool IsOpeningBalance;

        /// <summary>
        /// Indicates if the transaction is an automatically generated (defaults to false)
        /// </summary>
        public bool IsAutomaticEntry;

        /// <summary>
        /// Indicates if the transaction is between 2 or more entities (defaults to false)
        /// </summary>
        public bool IntraAccountTransaction;

        /// <summary>
        /// Returns the proposed account amount, which might differ from the actual calculated value that is consider to be the account amount (defaults to null)
        /// </summary>
        public decimal? ProposedAccountAmount;
    }
}
