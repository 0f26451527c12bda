/*
 * Protobuf-net contract made only of boolean flags, one per report name, each stored under its own
 * tag. A flag left unset in the data reads back as false, the bool default. The flags do not
 * depend on each other, and nothing in this class reads or sets them.
 */
namespace Manager.Model.Obsolete.Obsolete15
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class Reports : Model.Object
    {
        /// <summary>
        /// Tag 2 is not used in this class; tags run 1 and then 3 to 19.
        /// </summary>
        [ProtoMember(1)]
        public bool GeneralLedgerSummary;
        [ProtoMember(3)]
        public bool AgedReceivables;
        [ProtoMember(4)]
        public bool AgedPayables;
        [ProtoMember(5)]
        public bool TaxAudit;
        [ProtoMember(6)]
        public bool TaxSummary;
        [ProtoMember(7)]
        public bool GeneralLedgerTransactions;
        [ProtoMember(8)]
        public bool CapitalAccountsSummary;
        [ProtoMember(9)]
        public bool TrialBalance;
        [ProtoMember(10)]
        public bool RemittanceAdvices;
        [ProtoMember(11)]
        public bool InventoryProfitMargin;
        [ProtoMember(12)]
        public bool InventoryValueMovement;
        [ProtoMember(13)]
        public bool StatementOfChangesInEquity;
        [ProtoMember(14)]
        public bool FixedAssetSummary;
        [ProtoMember(15)]
        public bool CashSummary;
        [ProtoMember(16)]
        public bool CustomerStatements;
        [ProtoMember(17)]
        public bool InventoryQuantityMovement;
        [ProtoMember(18)]
        public bool TaxTransactions;
        [ProtoMember(19)]
        public bool TaxReconciliation;

        /// <summary>
        /// Numbering jumps from 19 to 40. A field added later needs a tag that none of these fields
        /// use, because the wire format identifies each field by its number alone.
        /// </summary>
        [ProtoMember(40)]
        public bool WorkInProgressReport;

        // opening balances
        [ProtoMember(41)]
        public bool OpeningBalancesReport;

        // payroll
        [ProtoMember(42)]
        public bool PayslipSummary;
        /// <summary>
        /// Each payslip flag has its own tag, 42 to 44, so each one is stored and read on its own.
        /// </summary>
        [ProtoMember(43)]
        public bool PayslipDeductionsSummary;
        [ProtoMember(44)]
        public bool PayslipContributionsSummary;

        // expense claims
        [ProtoMember(45)]
        public bool ExpenseClaimsSummary;
    }
}
