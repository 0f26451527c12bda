/*
 * Protobuf-serialized set of boolean flags, one per named area such as sales invoices, suppliers,
 * payslips or bank transactions. A flag missing from the serialized data keeps the bool default of
 * false.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Tabs : Object
    {
        /// <summary>
        /// Obsolete_BankAccounts (tag 1) and BankAccounts (tag 2) are separate members. Each reads
        /// only its own tag, so a value stored under one never fills the other.
        /// </summary>
        [ProtoMember(1)]
        public bool Obsolete_BankAccounts;
        [ProtoMember(2)]
        public bool BankAccounts;
        [ProtoMember(3)]
        public bool SalesInvoices;
        [ProtoMember(4)]
        public bool SalesQuotes;
        [ProtoMember(5)]
        public bool CreditNotes;
        [ProtoMember(6)]
        public bool PurchaseInvoices;
        [ProtoMember(7)]
        public bool PurchaseOrders;
        /// <summary>
        /// No member uses tag 8; numbering jumps from 7 to 9.
        /// </summary>
        [ProtoMember(9)]
        public bool ExpenseClaims;
        [ProtoMember(10)]
        public bool DeliveryNotes;
        [ProtoMember(11)]
        public bool InventoryItems;
        [ProtoMember(12)]
        public bool FixedAssets;
        [ProtoMember(13)]
        public bool BillableTime;
        [ProtoMember(14)]
        public bool Customers;
        [ProtoMember(15)]
        public bool Suppliers;
        [ProtoMember(16)]
        public bool Emails;
        [ProtoMember(17)]
        public bool SalesOrders;
        [ProtoMember(18)]
        public bool Employees;
        [ProtoMember(19)]
        public bool Payslips;
        [ProtoMember(20)]
        public bool DebitNotes;
        [ProtoMember(21)]
        public bool InventoryWriteOffs;
        [ProtoMember(22)]
        public bool ProductionOrders;
        [ProtoMember(23)]
        public bool BillableExpenses;
        /// <summary>
        /// No member uses tags 24 or 25; numbering jumps from 23 to 26.
        /// </summary>
        [ProtoMember(26)]
        public bool CapitalAccounts;
        [ProtoMember(27)]
        public bool IntangibleAssets;
        /// <summary>
        /// The two Obsolete_ members still occupy tags 28 and 29, so those numbers stay taken in
        /// this contract.
        /// </summary>
        [ProtoMember(28)]
        public bool Obsolete_TaxDeductionsAtSource;
        [ProtoMember(29)]
        public bool Obsolete_InventoryReturns;
        [ProtoMember(30)]
        public bool SpecialAccounts;
        [ProtoMember(31)]
        public bool Folders;
        [ProtoMember(32)]
        public bool GoodsReceipts;
        [ProtoMember(33)]
        public bool InventoryTransfers;
        [ProtoMember(34)]
        public bool CashAccounts;
        [ProtoMember(35)]
        public bool InterAccountTransfers;
        [ProtoMember(36)]
        public bool BankTransactions;
        /// <summary>
        /// CashTransactions has the highest tag in use, 37.
        /// </summary>
        [ProtoMember(37)]
        public bool CashTransactions;
    }
}
