/*
 * Transaction kinds with explicit values from 0 to 45, so each number stays fixed even if the
 * members are reordered. Values 0 to 15 all name opening balances, and 16 onward name the other
 * kinds. Because 0 is the first member, a default TransactionType is BankAccountOpeningBalance.
 */
namespace Manager.Query
{
    public enum TransactionType
    {
        BankAccountOpeningBalance = 0,
        CashAccountOpeningBalance = 1, 
        GeneralLedgerAccountOpeningBalance = 2,
        InventoryItemOpeningBalance = 3,
        FixedAssetOpeningBalance = 4,
        FixedAssetAccumulatedDepreciationOpeningBalance = 5,
        IntangibleAssetOpeningBalance = 6,
        IntangibleAssetAccumulatedAmortizationOpeningBalance = 7,
        CapitalAccountOpeningBalance = 8,
        SuspenseOpeningBalance = 9,
        CustomerAdvancePaymentsOpeningBalance = 10,
        SupplierAdvancePaymentsOpeningBalance = 11,
        AccountsReceivableOpeningBalance = 12,
        AccountsPayableOpeningBalance = 13,
        EmployeeOpeningBalance = 14,
        ControlAccountOpeningBalance = 15,
        /// <summary>
        /// JournalEntry, at 16, is the first kind that is not an opening balance.
        /// </summary>
        JournalEntry = 16,
        BankPayment = 17,
        BankReceipt = 18,
        CashPayment = 19,
        CashReceipt = 20,
        Transfer = 21,
        ExpenseClaim = 22,
        SalesInvoice = 23,
        CreditNote = 24,
        PurchaseInvoice = 25,
        BillableTimeEntry = 26,
        FixedAssetDepreciation = 27,
        IntangibleAssetAmortization = 28,
        Payslip = 29,
        DebitNote = 30,
        ProductionOrder = 31,
        WithholdingTaxReceipt = 32,
        DeliveryNote = 33,
        GoodsReceipt = 34,
        InventoryTransfer = 35,
        /// <summary>
        /// The cash basis invoice kinds have their own values, 36 and 37, separate from
        /// SalesInvoice at 23 and PurchaseInvoice at 25.
        /// </summary>
        CashBasisSalesInvoice = 36,
        CashBasisPurchaseInvoice = 37,
        FixedAssetDisposal = 38,
        IntangibleAssetDisposal = 39,
        ExchangeGainLoss = 40,
        ExchangeGainLossAccountAdjustment = 41,
        BillableTimeAdjustment = 42,
        DisbursementWriteOff = 43,
        InventoryWriteOff = 44,
        LatePaymentFees = 45
	}
}
