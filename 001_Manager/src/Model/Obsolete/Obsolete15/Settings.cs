/*
 * Protobuf-net contract of boolean flags, one per settings area, each under a fixed tag. Tags 12
 * and 24 are not used. Tag 20 is declared last but falls between 19 and 21 in number. The order of
 * declaration does not affect the encoding, since fields are matched by number. Any flag missing
 * from the data reads back as false.
 */
namespace Manager.Model.Obsolete.Obsolete15
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class Settings : Model.Object
    {
        /// <summary>
        /// Tags 1 to 11 follow declaration order; after that the numbering skips 12 and resumes at
        /// 13.
        /// </summary>
        [ProtoMember(1)]
        public bool SalesInvoiceItems;
        [ProtoMember(2)]
        public bool TaxCodes;
        [ProtoMember(3)]
        public bool BusinessLogo;
        [ProtoMember(4)]
        public bool PurchaseInvoiceItems;
        [ProtoMember(5)]
        public bool CurrencyPrefixSuffix;
        [ProtoMember(6)]
        public bool WindowFacedEnvelope;
        [ProtoMember(7)]
        public bool CapitalAccounts;
        [ProtoMember(8)]
        public bool EmailSettings;
        [ProtoMember(9)]
        public bool SalesQuoteTemplate;
        [ProtoMember(10)]
        public bool SalesInvoiceTemplate;
        [ProtoMember(11)]
        public bool PurchaseOrderTemplate;
        [ProtoMember(13)]
        public bool BusinessDetails;
        [ProtoMember(14)]
        public bool CustomFields;
        [ProtoMember(15)]
        public bool TrackingCodes;
        [ProtoMember(16)]
        public bool ClassifiedBalanceSheet;
        [ProtoMember(17)]
        public bool PaymentAdviceCutaway;
        [ProtoMember(18)]
        public bool ExchangeRates;
        [ProtoMember(19)]
        public bool BaseCurrency;
        [ProtoMember(21)]
        public bool HtmlThemes;
        [ProtoMember(22)]
        public bool ExpenseClaimPayers;
        [ProtoMember(23)]
        public bool MultiStepIncomeStatement;
        [ProtoMember(25)]
        public bool EmailTemplates;
        [ProtoMember(26)]
        public bool RecurringSalesInvoices;
        [ProtoMember(27)]
        public bool PayslipItems;
        [ProtoMember(28)]
        public bool LockDate;

        /// <summary>
        /// OpeningBalances uses tag 29, separate from Obsolete_OpeningBalances under tag 20, so a
        /// value stored under one tag never fills the other field.
        /// </summary>
        [ProtoMember(29)]
        public bool OpeningBalances;

        [ProtoMember(30)]
        public bool ViewTemplates;

        [ProtoMember(31)]
        public bool AutomaticCreditAllocations;

        [ProtoMember(32)]
        public bool InventoryKits;

        [ProtoMember(33)]
        public bool BankRules;

        /// <summary>
        /// Declared out of order but numbered 20, between BaseCurrency (19) and HtmlThemes (21);
        /// the wire format goes by this number, not by the field's position.
        /// </summary>
        [ProtoMember(20)]
        public bool Obsolete_OpeningBalances;
    }
}
