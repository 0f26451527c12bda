/*
 * Holds the program's user-facing texts (labels, window titles, report headings and messages) as
 * public static string fields of one static class. Callers read a field directly. Texts with
 * numbered placeholders such as {0} and {1} are composite format strings: each {n} takes the
 * argument at index n, whatever position it has in the sentence. The field initializers run before
 * any field is first read. No field is const or readonly, so an assignment anywhere replaces the
 * text for every later reader in the process. Nothing is keyed or looked up at runtime; the field
 * name is the only handle to a text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Manager.Globalization
{
    /// <summary>
    /// A static class, so it can't be instantiated or inherited, and every member is a public
    /// static string field with an initializer. Because the fields are neither const nor readonly,
    /// callers in other assemblies don't copy the value at compile time; each read fetches the
    /// field's current value, so an assignment takes effect everywhere at once. No lock guards the
    /// fields, so concurrent assignments follow ordinary field semantics.
    /// </summary>
    public static class Strings
    {
        #region Common

        /// <summary>
        /// Inside this class the simple name Convert now refers to this field and hides
        /// System.Convert brought in by the using directive. Any method added to this class that
        /// needs the conversion helpers must write System.Convert in full. Code outside the class
        /// reaches the field as Strings.Convert and is not affected.
        /// </summary>
        public static string Convert = "Convert";
        /// <summary>
        /// This text and the next one share their wording up to the final noun but are independent
        /// fields. Editing one leaves the other untouched, so parallel phrasing has to be kept by
        /// hand.
        /// </summary>
        public static string ConvertIntoCashAccount = "Convert into cash account";
        public static string ConvertIntoBankAccount = "Convert into bank account";
        public static string Invoices = "Invoices";
        public static string Themes = "Themes";
        public static string CustomThemes = "Custom themes";
        public static string InBuiltTheme = "In-built theme";
        public static string NewTheme = "New Theme";
        public static string Unspecified = "Unspecified";
        public static string Theme = "Theme";
        public static string InventoryTransfers = "Inventory Transfers";
        public static string InventoryTransfer = "Inventory Transfer";
        public static string NewInventoryTransfer = "New Inventory Transfer";
        public static string UnspecifiedLocation = "Unspecified location";
        public static string Location = "Location";
        public static string InventoryLocation = "Inventory location";
        public static string SwitchTheme = "Switch Theme";
        /// <summary>
        /// The text reads "Paper size" even though the field is PageSize. A search through this
        /// table by visible wording will not turn up the field name, and renaming either one
        /// doesn't change the other.
        /// </summary>
        public static string PageSize = "Paper size";
        public static string NewAttachment = "New Attachment";
        /// <summary>
        /// FromDate and ToDate hold the same texts as the separate From and To fields further down.
        /// They are distinct fields, so changing the wording of one pair leaves the other pair as
        /// it was.
        /// </summary>
        public static string FromDate = "From";
        public static string ToDate = "To";
        public static string TaxReport = "Tax Report";
        public static string TaxReports = "Tax Reports";
        public static string AddNonInventoryCostIntoProduction = "Add non-inventory cost into production";
        public static string TestEmailSettings = "Test email settings";
        public static string TestMessage = "Test Message";
        /// <summary>
        /// A complete sentence with a closing full stop, like the other message texts here. Short
        /// labels carry no punctuation, so keep that split when adding entries.
        /// </summary>
        public static string TestEmailSuccessfullySent = "Test message has been successfully sent.";
        public static string EmailSendingFormat = "Email sending format";
        public static string PlainText = "Plain text";
        public static string FreightIn = "Freight-in";
        /// <summary>
        /// Placeholders appear out of order: {1} is used twice and {0} once, and the text names {0}
        /// as the period's start and {1} as its end. Formatting with "A" and "B" gives "...balance
        /// sheet as at B and profit and loss statement for the period from A to B." Fewer than two
        /// arguments makes string.Format throw FormatException, because index 1 has nothing to bind
        /// to.
        /// </summary>
        public static string SummaryDescription = "This summary is set to show balance sheet as at {1} and profit and loss statement for the period from {0} to {1}.";
        /// <summary>
        /// {0} takes a count and {1} the cut-off value. With 7 and "B" it reads "There are 7
        /// transactions dated after B therefore they are not accounted for in this view." The
        /// sentence has no comma or full stop, and formatting doesn't add any.
        /// </summary>
        public static string TransactionWarning = "There are {0} transactions dated after {1} therefore they are not accounted for in this view.";
        /// <summary>
        /// The fixed ageing labels in this group name contiguous ranges: 1-30, 31-60 and 61-90
        /// days, then 90+. They carry no placeholders. The numbers are part of the text and nothing
        /// here computes them, so a change to the bands means editing each label by hand.
        /// </summary>
        public static string _1_30_days_overdue = "1-30 days overdue";
        /// <summary>
        /// The singular counterpart of the plural "{0} days" text held in XXX_days. It has no
        /// placeholder, so it always reads "1 day".
        /// </summary>
        public static string _1_day = "1 day";
        public static string _31_60_days_overdue = "31-60 days overdue";
        public static string _61_90_days_overdue = "61-90 days overdue";
        public static string _90plus_days_overdue = "90+ days overdue";
        /// <summary>
        /// The open-ended variant of the fixed ageing labels above, with one placeholder for the
        /// day count. Formatting with 120 gives "120 days overdue".
        /// </summary>
        public static string _XXX_days_overdue = "{0} days overdue";
        /// <summary>
        /// The hash sign is ordinary text. Only braces have meaning to composite formatting, so
        /// this value passes through string.Format unchanged.
        /// </summary>
        public static string AbbreviatedPurchaseOrderNumber = "PO #";
        public static string AboutManager = "About Manager";
        public static string Account = "Account";
        public static string Accounting_fees = "Accounting fees";
        public static string Accounting_Method = "Accounting method";
        public static string Accounts_payable = "Accounts payable";
        public static string Accounts_receivable = "Accounts receivable";
        public static string Accrual_basis = "Accrual basis";
        public static string Amortization = "Amortization";
        public static string AccumulatedAmortization = "Accumulated amortization";
        public static string AccumulatedDepreciation = "Accumulated depreciation";
        public static string ActualBalance = "Actual balance";
        public static string Add_Business = "Add Business";
        public static string AddComparativeColumn = "Add comparative column";
        public static string Additional_information = "Additional information";
        public static string Additions = "Additions";
        public static string AddLine = "Add line";
        public static string Address = "Address";
        public static string Administrator = "Administrator";
        public static string Advertising_and_promotion = "Advertising and promotion";
        public static string Aged_payables = "Aged Payables";
        public static string Aged_receivables = "Aged Receivables";
        /// <summary>
        /// The word "Error." is written into this text itself. That is separate from the standalone
        /// Error field, so showing both would repeat the word.
        /// </summary>
        public static string AllFieldsRequiredError = "Error. Please complete all fields.";
        public static string Allocation = "Allocation";
        public static string Amount = "Amount";
        public static string Amount_credited = "Amount credited";
        public static string Amount_paid = "Amount paid";
        public static string AmountsAreTaxInclusive = "Amounts are tax inclusive";
        public static string AmountToPay = "Amount to pay";
        public static string ApplicationData = "Application Data";
        public static string Are_you_sure = "Are you sure?";
        /// <summary>
        /// With "B" as the argument it yields "As at B". When a date or number is passed, its
        /// rendering follows the culture given to string.Format, or the current culture if none is
        /// given. The text only fixes the words around it.
        /// </summary>
        public static string As_at_XXX = "As at {0}";
        public static string Assets = "Assets";
        public static string AtCost = "At cost";
        public static string AuthorizedBy = "Authorized by";
        public static string AutomaticPaymentUsingAvailableCredit = "Automatic payment using available credit";
        public static string AvailableCredit = "Available credit";
        public static string Back = "Back";
        public static string Backup = "Backup";
        public static string Balance = "Balance";
        public static string Balance_due = "Balance due";
        /// <summary>
        /// Same single-placeholder shape as As_at_XXX. Formatting with "B" gives "Balance due on
        /// B".
        /// </summary>
        public static string Balance_due_on_XXX = "Balance due on {0}";
        public static string Balance_sheet = "Balance Sheet";
        public static string BalanceAtBeginningOfPeriod = "Balance at beginning of period";
        public static string BalanceAtEndOfPeriod = "Balance at end of period";
        public static string Balanced = "Balanced";
        /// <summary>
        /// Bank_account and BankAccount both hold "Bank account". They are separate fields, so any
        /// rewording has to be applied to each one that should change.
        /// </summary>
        public static string Bank_account = "Bank account";
        public static string Bank_charges = "Bank charges";
        public static string BankAccount = "Bank account";
        public static string LastReconciliation = "Last reconciliation";
        public static string BankReconciliation = "Bank Reconciliation";
        public static string BankReconciliations = "Bank Reconciliations";
        public static string BankReconciliationStatement = "Bank Reconciliation Statement";
        /// <summary>
        /// These two texts form the top and bottom of a bank reconciliation: one for the bank
        /// statement side and one for the balance sheet side. They share the "Closing balance as
        /// per" wording, so a change to that wording has to be made in both.
        /// </summary>
        public static string ClosingBalanceAsPerBank = "Closing balance as per bank statement";
        public static string ClosingBalanceAsPerBalanceSheet = "Closing balance as per balance sheet";
        /// <summary>
        /// This text and the pending withdrawals text below take one argument each at {0}.
        /// Formatting with "B" gives "No pending deposits as at B" and "No pending withdrawals as
        /// at B".
        /// </summary>
        public static string NoPendingDepositsAsAt = "No pending deposits as at {0}";
        public static string NoPendingWithdrawalsAsAt = "No pending withdrawals as at {0}";
        public static string BankRules = "Bank Rules";
        public static string BaseCurrency = "Base Currency";
        public static string Billable_expenses = "Billable expenses";
        public static string Billable_expenses_markup = "Billable expenses - markup";
        public static string Billable_expenses_unrecoverable = "Billable expenses - unrecoverable";
        public static string Billable_time = "Billable time";
        public static string Billable_time_invoiced = "Billable time - invoiced";
        public static string BillableExpense = "Billable expense";
        public static string BillableExpenses = "Billable Expenses";
        public static string BillableTime = "Billable Time";
        public static string BillableTime_Movement = "Billable time - movement";
        public static string BillableTimeAdjustment = "Billable time adjustment";
        public static string Billing_address = "Billing address";
        public static string BillOfMaterials = "Bill of materials";
        public static string BookValue = "Book value";
        public static string BulkUpdate = "Bulk Update";
        public static string Business_Name = "Business Name";
        public static string BusinessDetails = "Business Details";
        public static string Businesses = "Businesses";
        public static string BusinessIdentifier = "Business Identifier";
        /// <summary>
        /// The XXX groups here are literal characters, not placeholders. The string has no braces,
        /// so string.Format returns it unchanged and expects no arguments.
        /// </summary>
        public static string BusinessIdentifierExamples = "VAT XXX XXX XXX, TIN XXX XXX XXX, ABN XXX XXX XXX etc.";
        public static string BusinessLogo = "Business Logo";
        public static string By = "By";
        public static string Cancel = "Cancel";
        public static string CapitalAccount = "Capital Account";
        public static string CapitalAccounts = "Capital Accounts";
        public static string CapitalAccountsSummary = "Capital Accounts Summary";
        public static string CapitalSubaccounts = "Capital subaccounts";
        public static string Cash_basis = "Cash basis";
        public static string CashAccount = "Cash account";
        public static string CashAccounts = "Cash Accounts";
        public static string BankAccounts = "Bank Accounts";
        public static string NewBankAccount = "New Bank Account";
        public static string CashAtTheBeginningOfThePeriod = "Cash at the beginning of the period";
        public static string CashAtTheEndOfThePeriod = "Cash at the end of the period";
        public static string CashSummary = "Cash Summary";
        public static string ChargeMonthly = "Charge monthly";
        public static string Chart_of_accounts = "Chart of Accounts";
        public static string Cleared = "Cleared";
        public static string Clone = "Clone";
        public static string Closing = "Closing";
        public static string Closing_balance = "Closing balance";
        public static string ClosingBalanceAfterImport = "Closing balance after import";
        /// <summary>
        /// A question with two placeholders. {0} takes the account and {1} the date value. With
        /// "Main account" and "B" it reads "What was the closing balance of Main account as at B as
        /// per bank statement?" Both arguments are needed, or formatting throws.
        /// </summary>
        public static string ClosingBalanceAsPerBankStatement = "What was the closing balance of {0} as at {1} as per bank statement?";
        public static string ClosingBalanceBeforeImport = "Closing balance before import";
        public static string ClosingBalances = "Closing balances";
        public static string Code = "Code";
        public static string Computer_equipment = "Computer equipment";
        public static string Contact = "Contact";
        public static string ContactDetails = "Contact details";
        public static string ContactDetailsDescription = "Enter contact details as they should appear at the top of all invoices you print or send";
        public static string Contribution = "Contribution";
        public static string CopyTo = "Copy to";
        public static string CostAdjustmentToRecoverFromNegativeInventory = "Cost adjustment to recover from negative inventory";
        public static string Create = "Create";
        public static string CreateAndAddAnother = "Create & add another";
        public static string CreateNewBusiness = "Create New Business";
        public static string Credit = "Credit";
        public static string CreditLimit = "Credit limit";
        public static string CreditNote = "Credit Note";
        public static string CreditNotes = "Credit Notes";
        public static string Currency = "Currency";
        /// <summary>
        /// The text names foreign exchange gains with losses in brackets, whatever the field name
        /// suggests. The separate ForeignExchangeGain and ForeignExchangeLoss fields near the end
        /// of the table hold the two sides as single words.
        /// </summary>
        public static string CurrencyGainsLosses = "Foreign exchange gains (losses)";
        public static string Current = "Current";
        public static string Custom = "Custom";
        public static string ColumnName = "Column name";
        public static string Customer = "Customer";
        public static string CustomerCredits = "Customer credits";
        public static string Customers = "Customers";
        public static string CustomerStatement = "Customer Statement";
        public static string CustomerStatements = "Customer Statements";
        public static string CustomField = "Custom Field";
        public static string CustomFields = "Custom Fields";
        public static string ControlAccount = "Control account";
        public static string CashAndCashEquivalents = "Cash & cash equivalents";
        public static string CashAtBank = "Cash at bank";
        public static string CashOnHand = "Cash on hand";
        public static string Customize = "Customize";
        public static string Date = "Date";
        public static string Priority = "Priority";
        public static string DateFormat = "Date format";
        public static string NumberFormat = "Number format";
        public static string DateOfDisposal = "Date of disposal";
        /// <summary>
        /// A bare lowercase word with no placeholder, unlike XXX_days, which embeds the number.
        /// Combining it with a number is left to whoever reads it.
        /// </summary>
        public static string Days = "days";
        public static string Debit = "Debit";
        public static string DebitNote = "Debit Note";
        public static string DebitNotes = "Debit Notes";
        public static string Deduction = "Deduction";
        public static string Delete = "Delete";
        public static string DeliveryAddress = "Delivery Address";
        public static string DeliveryDate = "Delivery Date";
        public static string DeliveryInstructions = "Delivery Instructions";
        public static string DeliveryNote = "Delivery Note";
        /// <summary>
        /// Two sentences in one field. A translation has to keep both in the one string, because
        /// nothing here splits them.
        /// </summary>
        public static string DeliveryNoteInstructions = "Please check details of this delivery against your order and sign where indicated. Thank you.";
        public static string DeliveryNotes = "Delivery Notes";
        public static string GoodsReceipts = "Goods Receipts";
        public static string GoodsReceipt = "Goods Receipt";
        public static string NewGoodsReceipt = "New Goods Receipt";
        public static string Depreciation = "Depreciation";
        public static string Description = "Description";
        public static string Discount = "Discount";
        public static string Disposals = "Disposals";
        public static string Disposed_intangible_asset = "Disposed intangible asset";
        public static string DisposedFixedAsset = "Disposed fixed asset";
        /// <summary>
        /// One placeholder, so formatting with "B" gives "Disposed on B". The field name's mixed
        /// casing has no effect on the text.
        /// </summary>
        public static string DisposedOnXxx = "Disposed on {0}";
        public static string Donations = "Donations";
        public static string DoNotCharge = "Do not charge";
        public static string Drawings = "Drawings";
        public static string Due_date = "Due date";
        /// <summary>
        /// Formatting with 5 gives "Due in 5 days". The fixed "Due today" and "Due tomorrow" texts
        /// that follow have no placeholder and take no argument.
        /// </summary>
        public static string Due_in_XXX_days = "Due in {0} days";
        public static string Due_today = "Due today";
        public static string Due_tomorrow = "Due tomorrow";
        public static string Earnings = "Earnings";
        public static string Edit = "Edit";
        public static string TaxRate = "Tax rate";
        public static string Electricity = "Electricity";
        public static string EmailAddress = "Email address";
        public static string SendCopyToThisAddress = "Send a copy of every email to this address";
        public static string Emails = "Emails";
        public static string EmailSettings = "Email Settings";
        public static string EmailTemplates = "Email Templates";
        public static string Employee = "Employee";
        public static string EmployeeClearingAccount = "Employee clearing account";
        public static string Employees = "Employees";
        public static string EmployerContribution = "Employer contribution";
        /// <summary>
        /// Strings.Empty holds the visible word "Empty", not a zero-length string. It must not be
        /// confused with string.Empty, which is "".
        /// </summary>
        public static string Empty = "Empty";
        public static string Entertainment = "Entertainment";
        public static string Equity = "Equity";
        public static string Error = "Error";
        public static string ExchangeRates = "Exchange Rates";
        public static string ExchangeRate = "Exchange rate";
        public static string Expense_claims = "Expense claims";
        public static string ExpenseClaim = "Expense Claim";
        public static string ExpenseClaimPayers = "Expense Claim Payers";
        public static string ExpenseClaims = "Expense Claims";
        public static string ExpenseClaimsSummary = "Expense Claims Summary";
        public static string Expenses = "Expenses";
        public static string Export = "Export";
        public static string Fax = "Fax";
        public static string FinancialStatements = "Financial Statements";
        public static string FinishedInventoryItem = "Finished item";
        public static string Fixed_assets = "Fixed assets";
        public static string Fixed_assets_depreciation = "Fixed assets - depreciation";
        public static string FixedAsset = "Fixed Asset";
        public static string FixedAssetDepreciation = "Fixed Asset Depreciation";
        public static string FixedAssetDisposal = "Fixed Asset Disposal";
        public static string FixedAssets = "Fixed Assets";
        public static string FixedAssetsAccumulatedDepreciation = "Fixed assets, accumulated depreciation";
        public static string FixedAssetsLossOnDisposal = "Fixed assets - loss on disposal";
        public static string FixedAssetSummary = "Fixed Asset Summary";
        public static string IntangibleAssetSummary = "Intangible Asset Summary";
        public static string Footer = "Footer";
        /// <summary>
        /// Two placeholders in natural order. With "A" and "B" it gives "For the period from A to
        /// B".
        /// </summary>
        public static string For_the_period_from_XXX_to_XXX = "For the period from {0} to {1}";
        public static string From = "From";
        public static string FullAccess = "Full access";
        public static string FundsContributed = "Funds contributed";
        public static string General_ledger = "General Ledger";
        public static string General_Ledger_Summary = "General Ledger Summary";
        public static string GeneralLedgerTransactions = "General Ledger Transactions";
        public static string GrossPay = "Gross pay";
        public static string Group = "Group";
        /// <summary>
        /// {0} takes the number of hidden rows and {1} the text they were tested against. With 3
        /// and "rent" it reads "3 rows hidden because they don't contain rent". The apostrophe
        /// needs no escaping in a regular C# string literal.
        /// </summary>
        public static string HiddenRowsCount = "{0} rows hidden because they don't contain {1}";
        public static string Host = "Host";
        public static string HourlyRate = "Hourly rate";
        public static string Hours = "Hours";
        public static string Import = "Import";
        public static string ImportBusiness = "Import Business";
        public static string ImportBankStatement = "Import bank statement";
        /// <summary>
        /// A full sentence without a closing full stop, unlike most other messages here. Callers
        /// get the text exactly as written.
        /// </summary>
        public static string ImportedFileInvalid = "The file you are trying to import is invalid";
        public static string Inactive = "Inactive";
        public static string InBuiltTaxCode = "In-built Tax Code";
        public static string Includes_XXX = "Includes {0}";
        public static string Income = "Income";
        public static string Inflows = "Inflows";
        public static string Intangible_assets = "Intangible assets";
        public static string IntangibleAsset = "Intangible Asset";
        public static string IntangibleAssetAmortization = "Intangible Asset Amortization";
        public static string IntangibleAssets = "Intangible Assets";
        public static string IntangibleAssetsAccumulatedAmortization = "Intangible assets, accumulated amortization";
        public static string IntangibleAssetsAmortization = "Intangible assets - amortization";
        public static string IntangibleAssetsLossOnDisposal = "Intangible assets - loss on disposal";
        public static string Interest_received = "Interest received";
        public static string Internal_information = "Internal information";
        /// <summary>
        /// Two sentences in one field, both ending with a full stop. It takes no format arguments.
        /// </summary>
        public static string InvalidUsernameOrPassword = "Invalid username or password. Please try again.";
        public static string Inventory_on_hand = "Inventory on hand";
        public static string InventoryCost = "Inventory - cost";
        public static string InventoryItem = "Inventory Item";
        public static string InventoryItems = "Inventory Items";
        public static string InventoryKits = "Inventory Kits";
        public static string InventoryMovement = "Inventory Movement";
        public static string InventoryPriceList = "Inventory Price List";
        public static string InventoryProfitMargin = "Inventory Profit Margin";
        public static string InventoryQuantityMovement = "Inventory Quantity Movement";
        public static string InventorySales = "Inventory - sales";
        public static string InventoryValueMovement = "Inventory Value Movement";
        public static string InventoryWriteOff = "Inventory Write-off";
        public static string InventoryWriteOffs = "Inventory Write-offs";
        public static string Invoice = "Invoice";
        public static string Invoiced = "Invoiced";
        public static string InvoiceDate = "Invoice date";
        public static string InvoiceNumber = "Invoice number";
        public static string InvoiceTotal = "Invoice total";
        public static string Issue_date = "Issue date";
        public static string Item = "Item";
        public static string ItemCode = "Item code";
        public static string ItemName = "Item name";
        public static string JoinTranslationTeam = "Join translation team";
        public static string Journal_entries = "Journal Entries";
        public static string Journal_entry = "Journal entry";
        public static string Label = "Label";
        public static string Language = "Language";
        public static string LatePaymentFees = "Late payment fees";
        public static string LearnMore = "Learn More";
        public static string Legal_fees = "Legal fees";
        public static string Less = "Less";
        public static string Add = "Add";
        public static string Liabilities = "Liabilities";
        public static string LimitedAccess = "Limited access";
        public static string LockDate = "Lock Date";
        public static string Login = "Login";
        public static string Logout = "Logout";
        public static string AuditTrail = "Audit Trail";
        public static string ProductionOrder = "Production Order";
        public static string NewProductionOrder = "New Production Order";
        public static string ProductionOrders = "Production Orders";
        public static string Margin = "Margin";
        public static string Member = "Member";
        public static string Members = "Members";
        public static string Message_body = "Message body";
        public static string Minutes = "Minutes";
        public static string Mobile_number = "Mobile";
        public static string Motor_vehicle_expenses = "Motor vehicle expenses";
        /// <summary>
        /// Message text with no placeholder. It stands alone, separate from the suggestion to try
        /// the cloud edition held in its own field.
        /// </summary>
        public static string MultiUserAccessNotAvailableInDesktopEdition = "Multi-user access is not available in desktop edition.";
        public static string Folder = "Folder";
        public static string Folders = "Folders";
        public static string NewFolder = "New Folder";
        public static string Name = "Name";
        public static string Filter = "Filter";
        public static string Narration = "Narration";
        public static string Net = "Net";
        public static string Never = "Never";
        public static string Net_assets = "Net assets";
        public static string Total_assets = "Total assets";
        public static string Total_liabilities_and_equity = "Total liabilities & equity";
        public static string Net_loss = "Net loss";
        public static string Net_movement = "Net movement";
        public static string Net_profit = "Net profit";
        public static string Net_profit_loss = "Net profit (loss)";
        public static string NetIncreaseOrDecreaseInCashHeld = "Net increase (decrease) in cash held";
        public static string NetPay = "Net pay";
        public static string NetPurchases = "Net Purchases";
        public static string NetSales = "Net Sales";
        public static string New_account = "New Account";
        public static string NewAmortizationEntry = "New Amortization Entry";
        public static string NewBillableTimeEntry = "New Billable Time";
        public static string NewCapitalAccount = "New Capital Account";
        public static string NewSpecialAccount = "New Special Account";
        public static string SpecialAccount = "Special Account";
        public static string SpecialAccounts = "Special Accounts";
        public static string NewCashAccount = "New Cash Account";
        public static string NewCashTransaction = "New Cash Transaction";
        public static string NewBankTransaction = "New Bank Transaction";
        public static string NewCreditNote = "New Credit Note";
        public static string NewCustomer = "New Customer";
        public static string NewCustomField = "New Custom Field";
        public static string NewCustomTaxCode = "New custom tax code";
        public static string NewDeliveryNote = "New Delivery Note";
        public static string NewDepreciationEntry = "New Depreciation Entry";
        public static string NewExchangeRates = "New Exchange Rates";
        public static string NewExpenseClaim = "New Expense Claim";
        public static string NewFixedAsset = "New Fixed Asset";
        public static string NewGroup = "New Group";
        public static string NewInventoryItem = "New Inventory Item";
        public static string NewJournalEntry = "New Journal Entry";
        public static string NewPurchaseInvoice = "New Purchase Invoice";
        public static string NewPurchaseOrder = "New Purchase Order";
        public static string NewReport = "New Report";
        public static string NewBankReconciliation = "New Bank Reconciliation";
        public static string NewSalesInvoice = "New Sales Invoice";
        public static string NewSalesOrder = "New Sales Order";
        public static string NewSalesQuote = "New Sales Quote";
        public static string NewSupplier = "New Supplier";
        public static string NewTaxCode = "New Tax Code";
        public static string NewTrackingCode = "New Tracking Code";
        public static string NewUser = "New User";
        public static string NewWriteOff = "New Write-off";
        public static string Next = "Next";
        public static string No_due_date = "No due date";
        public static string NoMatchesFound = "No matches found";
        public static string None = "None";
        public static string NoTax = "No tax";
        public static string Notes = "Notes";
        public static string NumberOfTransactionsAlreadyImported = "Number of transactions already imported";
        public static string NumberOfTransactionsInTheFile = "Number of transactions in the file";
        public static string NumberOfTransactionsToImport = "Number of transactions to import";
        /// <summary>
        /// A complete sentence with a full stop and no arguments. It is returned as written.
        /// </summary>
        public static string OnlyAdminsCanRenameBusinessName = "Only administrators can rename business name.";
        public static string Opening = "Opening";
        public static string Opening_balance = "Opening balance";
        public static string Automatic = "Automatic";
        public static string Optional = "Optional";
        public static string QuoteNumber = "Quote number";
        public static string OrderNumber = "Order number";
        public static string OtherMovements = "Other movements";
        public static string Outflows = "Outflows";
        public static string Overdue = "Overdue";
        public static string Overdue_yesterday = "Overdue yesterday";
        public static string Overpaid = "Overpaid";
        public static string Overpayment = "Overpayment";
        /// <summary>
        /// {0} takes the current page and {1} the page count. With 2 and 5 it gives "Page 2 of 5".
        /// Swapping the arguments swaps the numbers in the output, because placement is fixed by
        /// index.
        /// </summary>
        public static string Page_XXX_of_XXX = "Page {0} of {1}";
        public static string Paid_in_full = "Paid in full";
        public static string PaidFrom = "Paid from";
        public static string PaidInAdvance = "Paid in advance";
        public static string Password = "Password";
        public static string Payee = "Payee";
        public static string Payer = "Payer";
        public static string BankTransaction = "Bank Transaction";
        public static string BankTransactions = "Bank Transactions";
        public static string CashTransaction = "Cash Transaction";
        public static string CashTransactions = "Cash Transactions";
        public static string Payment = "Payment";
        public static string Payments = "Payments";
        public static string PayrollLiabilities = "Payroll liabilities";
        public static string Payslip = "Payslip";
        public static string PayslipContributionsSummary = "Payslip Contributions Summary";
        public static string PayslipDeductionsSummary = "Payslip Deductions Summary";
        public static string PayslipItems = "Payslip Items";
        public static string Payslips = "Payslips";
        public static string PayslipSummary = "Payslip Summary";
        public static string Popular = "Popular";
        public static string Port = "Port";
        public static string Preferences = "Preferences";
        public static string Print = "Print";
        public static string Printing_and_stationery = "Printing and stationery";
        public static string Profit = "Profit";
        public static string Profit_and_loss_statement = "Profit and Loss Statement";
        public static string Profit_and_loss_statement_Actual_vs_Budget = "Profit and Loss Statement (Actual vs Budget)";
        public static string ProfitLossForThePeriod = "Profit (loss) for the period";
        public static string PurchaseCost = "Purchase cost";
        public static string AverageCost = "Average cost";
        public static string PurchaseInvoice = "Purchase Invoice";
        public static string PurchaseInvoices = "Purchase Invoices";
        public static string PurchaseOrder = "Purchase Order";
        public static string PurchaseOrders = "Purchase Orders";
        public static string PurchasePrice = "Purchase price";
        public static string Purchases = "Purchases";
        public static string Qty = "Qty";
        public static string QtyOnHand = "Qty on hand";
        public static string QtyToReceive = "Qty to receive";
        public static string QtyToDeliver = "Qty to deliver";
        public static string QtyOwned = "Qty owned";
        public static string ValueOnHand = "Value on hand";
        public static string Quote = "Quote";
        public static string Rate = "Rate";
        public static string Receipt = "Receipt";
        public static string ReceivedIn = "Received in";
        public static string ReceiveMoney = "Receive money";
        public static string Reconciled = "Reconciled";
        public static string NotReconciled = "Not reconciled";
        public static string RecurringSalesInvoices = "Recurring Sales Invoices";
        public static string Reference = "Reference";
        public static string Refund = "Refund";
        public static string Remove_Business = "Remove Business";
        public static string Rename = "Rename";
        public static string Rent = "Rent";
        public static string Repairs_and_maintenance = "Repairs and maintenance";
        public static string Reports = "Reports";
        public static string RestrictedUser = "Restricted user";
        public static string Guides = "Guides";
        public static string Visible = "Visible";
        public static string Hidden = "Hidden";
        public static string Retained_earnings = "Retained earnings";
        public static string Role = "Role";
        public static string RoundDown = "Round down";
        public static string Percentage = "Percentage";
        public static string Budget = "Budget";
        public static string Actual = "Actual";
        public static string ExactAmount = "Exact amount";
        public static string Rounding = "Rounding";
        public static string RoundOffTheTotal = "Round off the total";
        public static string RoundingExpense = "Rounding expense";
        public static string RoundToNearest = "Round to nearest";
        public static string SalesPrice = "Sales price";
        public static string Sales = "Sales";
        public static string CostOfSales = "Cost of sales";
        public static string SalesInvoice = "Sales Invoice";
        public static string Line = "Line";
        public static string SalesInvoices = "Sales Invoices";
        public static string SalesOrder = "Sales Order";
        public static string SalesOrders = "Sales Orders";
        public static string SalesQuote = "Sales Quote";
        public static string NonInventoryItem = "Non-inventory Item";
        public static string NonInventoryItems = "Non-inventory Items";
        public static string NewNonInventoryItem = "New Non-inventory Item";
        public static string SalesQuotes = "Sales Quotes";
        public static string Search = "Search";
        public static string Searching = "Searching ...";
        public static string SelectFileFromYourComputer = "Select file from your computer";
        public static string SelectInBuiltTaxCode = "Select in-built tax code";
        public static string Send_email = "Email";
        public static string Send = "Send";
        /// <summary>
        /// All lowercase, unlike most labels here. The casing is part of the value, and nothing
        /// here changes it.
        /// </summary>
        public static string SetDefault = "set default";
        public static string SetPeriod = "Set Period";
        public static string Settings = "Settings";
        public static string Plain = "Plain";
        public static string ShareOfProfit = "Share of profit";
        public static string ShowAccountCodes = "Show account codes";
        public static string FilterByCustomField = "Filter by custom field";
        public static string ShowBalancesForSpecifiedPeriod = "Show balances for specified period";
        public static string SmtpServerRequiresAutentication = "SMTP server requires autentication";
        public static string SpendMoney = "Spend money";
        public static string StartDate = "Start Date";
        public static string Statement = "Statement";
        public static string StatementOfChangesInEquity = "Statement of Changes in Equity";
        public static string StatementType = "Statement type";
        public static string Status = "Status";
        public static string SubAccount = "Sub Account";
        public static string Subject = "Subject";
        public static string Subtotal = "Sub-total";
        public static string Summary = "Summary";
        public static string Supplier = "Supplier";
        public static string SupplierCredits = "Supplier credits";
        public static string Suppliers = "Suppliers";
        public static string SupplierStatements = "Supplier Statements";
        public static string Suspense = "Suspense";
        public static string Tax = "Tax";
        public static string Tax_Audit = "Tax Audit";
        public static string Tax_liability = "Tax liability";
        public static string Tax_summary = "Tax Summary";
        public static string TaxCode = "Tax Code";
        public static string TaxCodes = "Tax Codes";
        public static string TaxCollected = "Tax Collected";
        public static string TaxPaid = "Tax Paid";
        public static string TaxPayable = "Tax payable";
        public static string TaxReconciliation = "Tax Reconciliation";
        public static string TaxTransactions = "Tax Transactions";
        public static string Telephone = "Telephone";
        public static string TimeSpent = "Time spent";
        public static string Title = "Title";
        public static string Heading = "Heading";
        public static string To = "To";
        public static string Today = "Today";
        public static string Total = "Total";
        public static string Total_cost = "Total cost";
        public static string Total_credits = "Total credits";
        public static string Total_debits = "Total debits";
        public static string Total_equity = "Total equity";
        /// <summary>
        /// A general total label built around one placeholder. Formatting with "Assets" gives
        /// "Total Assets". The fixed totals nearby, such as Total_assets, are separate texts with
        /// their own casing.
        /// </summary>
        public static string Total_XXX = "Total {0}";
        public static string TotalContributions = "Total contributions";
        public static string TotalDeductions = "Total deductions";
        public static string TotalPurchases = "Total Purchases";
        public static string TotalSales = "Total Sales";
        public static string TrackingCode = "Tracking Code";
        public static string TrackingCodes = "Tracking Codes";
        public static string TrackingExceptionReport = "Tracking Exception Report";
        public static string TradingName = "Trading name";
        public static string TradingNameDescription = "Enter trading name as it should appear at the top of all invoices you print or send";
        public static string Transaction = "Transaction";
        public static string Transactions = "Transactions";
        public static string TransferMoney = "Transfer money";
        public static string Transfer = "Transfer";
        public static string InterAccountTransfers = "Inter Account Transfers";
        public static string InterAccountTransfer = "Inter Account Transfer";
        public static string NewInterAccountTransfer = "New Inter Account Transfer";
        public static string TranslationProgress = "Translation Progress";
        public static string Translators = "Translators";
        public static string Trial_balance = "Trial Balance";
        public static string TryCloudEditionForMultiUserAccessAndOtherBenefits = "Try cloud edition for multi-user access and other benefits.";
        /// <summary>
        /// Inside this class the simple name Type now refers to this string field and hides
        /// System.Type from the using directive. A method added here that needs the reflection type
        /// must write System.Type.
        /// </summary>
        public static string Type = "Type";
        public static string Layout = "Layout";
        public static string Unbalanced = "Unbalanced";
        public static string UncategorizedTransactions = "Uncategorized transactions";
        public static string Pending = "Pending";
        public static string StatementBalance = "Statement balance";
        public static string PendingDeposits = "Pending deposits";
        public static string PendingWithdrawals = "Pending withdrawals";
        public static string Undo = "Undo";
        public static string Uninvoiced = "Uninvoiced";
        public static string Unit_price = "Unit price";
        public static string UnitName = "Unit Name";
        public static string Unnamed = "Unnamed";
        public static string UnpaidInvoices = "Unpaid invoices";
        public static string Until = "Until";
        public static string Update = "Update";
        /// <summary>
        /// A two-sentence message with no placeholders. The program name is written into the text
        /// twice, so it isn't supplied by formatting.
        /// </summary>
        public static string Upgrade_necessary = "It appears you are trying to open a file which has been already accessed by newer version of Manager. Upgrade to the latest version of Manager and try to open this file again.";
        public static string UseCustomSmtpServer = "Use custom SMTP server";
        public static string User = "User";
        public static string Username = "Username";
        public static string UserPermissions = "User Permissions";
        public static string Users = "Users";
        public static string UseSSL = "Use SSL";
        public static string View = "View";
        public static string WagesAndSalaries = "Wages & salaries";
        public static string WriteOff = "Write-off";
        public static string WriteOn = "Write-on";
        public static string WrittenOff = "Written-off";
        /// <summary>
        /// One placeholder followed by a fixed suffix. Formatting with "150.00" gives "150.00 Cr".
        /// The matching XXX_Dr field gives "150.00 Dr" the same way.
        /// </summary>
        public static string XXX_Cr = "{0} Cr";
        /// <summary>
        /// The plural day text with its number embedded. Formatting with 14 gives "14 days". The
        /// fixed singular text is held in _1_day.
        /// </summary>
        public static string XXX_days = "{0} days";
        public static string XXX_Dr = "{0} Dr";
        /// <summary>
        /// Formatting with 12 gives "12 transactions". The lowercase noun follows the number
        /// directly.
        /// </summary>
        public static string XXX_Transactions = "{0} transactions";
        /// <summary>
        /// This field and the next each append a one-letter unit straight after {0}, with no space.
        /// Formatting with 2 and 15 gives "2h" and "15m". Joining the two into one duration is left
        /// to the caller.
        /// </summary>
        public static string XxxHours = "{0}h";
        public static string XxxMinutes = "{0}m";
        public static string Bank_rule = "Bank rule";
        public static string NewBankRule = "New Bank Rule";
        public static string NewSubaccount = "New Subaccount";
        public static string Merge = "Merge";
        public static string FindAndMerge = "Find & merge";
        public static string FindAndRecode = "Find & recode";
        public static string DoNotRecode = "Do not recode";
        public static string ThereAreDuplicatesInThisView = "There are duplicates in this view.";
        public static string Position = "Position";
        public static string ShowCustomFieldAsColumn = "Show custom field as a column";
        public static string SingleLineText = "Single line text";
        public static string ParagraphText = "Paragraph text";
        public static string DropdownList = "Drop-down list";
        public static string Image = "Image";
        public static string OptionsForDropdownList = "Options for drop-down list";
        public static string OneOptionPerLine = "One option per line";
        public static string Small = "Small";
        public static string Medium = "Medium";
        public static string Large = "Large";
        public static string EmailTemplate = "Email template";
        public static string InventoryKit = "Inventory kit";
        public static string NewInventoryKit = "New Inventory Kit";
        /// <summary>
        /// The sentence says the lock date itself is included ("on lock date or before"). Nothing
        /// here enforces that rule; it is only the text shown.
        /// </summary>
        public static string LockDateDescription = "If lock date is specified, all transactions dated on lock date or before will be read-only.";
        public static string NewTotal = "New Total";
        public static string PayslipDeductionItem = "Payslip Deduction Item";
        public static string PayslipEarningsItem = "Payslip Earnings Item";
        public static string PayslipContributionItem = "Payslip Contribution Item";
        public static string PayslipDeductionItems = "Payslip Deduction Items";
        public static string PayslipEarningsItems = "Payslip Earnings Items";
        public static string PayslipContributionItems = "Payslip Contribution Items";
        public static string NewPayslipItem = "New Payslip Item";
        public static string LiabilityAccount = "Liability account";
        public static string ExpenseAccount = "Expense account";
        public static string RecurringSalesInvoice = "Recurring Sales Invoice";
        public static string RecurringPayslip = "Recurring Payslip";
        public static string NewRecurringPayslip = "New Recurring Payslip";
        public static string RecurringPayslips = "Recurring Payslips";
        public static string NextIssueDate = "Next issue date";
        public static string Interval = "Interval";
        public static string Every = "Every";
        /// <summary>
        /// The "(s)" suffix covers singular and plural in one text. That is why this field and
        /// Months take no number and no placeholder.
        /// </summary>
        public static string Weeks = "Week(s)";
        public static string Months = "Month(s)";
        public static string DaysAfterIssueDate = "days after issue date";
        public static string NewRecurringSalesInvoice = "New Recurring Sales Invoice";
        /// <summary>
        /// A single sentence with a full stop and no arguments. It pairs with the Start Date label
        /// held in StartDate.
        /// </summary>
        public static string StartDateDescription = "If start date is specified, all accounts will have an option to set starting balances as of start date.";
        public static string CreditAllocationStatement = "Credit Allocation Statement";
        public static string Allocations = "Allocations";
        public static string On = "On";
        public static string Off = "Off";
        public static string Uncategorized = "Uncategorized";
        public static string SupplierStatement = "Supplier Statement";
        public static string Receipts = "Receipts";
        public static string NewTaxLiability = "New tax liability";
        public static string Adjustments = "Adjustments";
        public static string CustomReports = "Custom Reports";
        public static string CustomReport = "Custom Report";
        public static string Query = "Query";
        public static string ShowCustomFieldOnView = "Show custom field on printed documents";
        public static string StartingBalance = "Starting balance";
        /// <summary>
        /// The text embeds HTML bold tags around "Start date" and "Settings". The tags are part of
        /// the string, so a translation has to keep each opening tag matched by its closing tag to
        /// preserve the same emphasis where the text is rendered as HTML.
        /// </summary>
        public static string StartingBalanceNoStartDate = "You will be able to enter starting balance once you set <b>Start date</b> under <b>Settings</b> tab.";
        public static string StartingBalances = "Starting Balances";
        /// <summary>
        /// Also contains bold tags, around "as per bank statement". The two sentences form one
        /// value, and neither takes format arguments.
        /// </summary>
        public static string StartingBalanceBankAccountDescription = "Enter starting balance <b>as per bank statement</b>. Pending deposits and pending withdrawals at start date need to be entered individually.";
        /// <summary>
        /// This text and the supplier one below share a structure: a condition, then a bold
        /// reference to the tab where the invoices belong. Keep them parallel when rewording, since
        /// they are separate fields.
        /// </summary>
        public static string StartingBalanceCustomerDescription = "If this customer owes you money, do not enter starting balance. Enter all their unpaid invoices individually under <b>Sales Invoices</b> tab.";
        public static string StartingBalanceSupplierDescription = "If you owe this supplier money, do not enter starting balance. Enter all their unpaid invoices individually under <b>Purchase Invoices</b> tab.";
        public static string StartingBalanceEquity = "Starting balance equity";
        /// <summary>
        /// Formatting with "B" gives "Starting balance as at B". It follows the same one-argument
        /// pattern as As_at_XXX.
        /// </summary>
        public static string StartingBalanceAsAt = "Starting balance as at {0}";
        public static string ForeignExchangeGain = "Foreign exchange gain";
        public static string ForeignExchangeLoss = "Foreign exchange loss";
        public static string DeductWithholdingTax = "Deduct withholding tax";
        public static string WithholdingTax = "Withholding tax";
        public static string WithholdingTaxReceivable = "Withholding tax receivable";
        public static string NewReceipt = "New Receipt";
        public static string Run = "Run";
        public static string Result = "Result";
        public static string BatchCreate = "Batch Create";
        public static string BatchUpdate = "Batch Update";
        public static string BatchDelete = "Batch Delete";
        public static string CopyDataFromSpreadsheatAndPasteBelow = "Copy data from a spreadsheet and paste it into the text field below";
        public static string OpenEmptyTemplateInYourSpreadsheetProgram = "Open empty template in your spreadsheet program";
        public static string FillInDataInYourSpreadsheetProgram = "Fill in data in your spreadsheet program";
        public static string OpenDataInYourSpreadsheetProgram = "Open data in your spreadsheet program";
        public static string UpdateDataInYourSpreadsheetProgram = "Update data in your spreadsheet program";
        /// <summary>
        /// A full sentence stored without a closing full stop. It takes no arguments.
        /// </summary>
        public static string BackupReminder = "Remember to always backup your business before executing any batch operations";
        public static string NewEmployee = "New Employee";
        public static string NewPayslip = "New Payslip";
        /// <summary>
        /// Entries follow no single sort order, and identical texts already exist under different
        /// names. Search by both name and value before adding a field, so a duplicate doesn't drift
        /// out of step with its twin.
        /// </summary>
        public static string NewIntangibleAsset = "New Intangible Asset";

        #endregion
    }
}
