/*
 * Defines protobuf-net contracts for a stored index and two standalone records. The root Index
 * holds users and entities keyed by Guid, plus a license record. The standalone License and User
 * reuse the tags of the nested LicenseObject and UserObject. Each ProtoMember number is the field
 * tag written to the stream, so stored data depends on those numbers and their types staying
 * fixed, while member names can change freely. The classes hold only fields and no logic. A user's
 * permissions live inside that user's record, keyed by Guid, not in the root.
 */
using System;
using System.Collections.Generic;

namespace Manager.Model.Obsolete.Obsolete12
{
    #region Index

    [ProtoBuf.ProtoContract()]
    public sealed class Index
    {
        /// <summary>
        /// Keyed by Guid and set by the initializer at construction, so a new Index starts with an
        /// empty map rather than null.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Dictionary<Guid, UserObject> Users = new Dictionary<Guid, UserObject>();

        [ProtoBuf.ProtoMember(2)]
        public Dictionary<Guid, EntityObject> Entities = new Dictionary<Guid, EntityObject>();

        [ProtoBuf.ProtoMember(3)]
        public LicenseObject License;

        /// <summary>
        /// The initializer runs on construction, so a fresh Index records the current UTC time.
        /// When deserialized data carries tag 4, that value replaces it; when the tag is missing,
        /// the construction time remains. The type is nullable, so the field can also hold no date.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public DateTime? Created = DateTime.UtcNow;

        /// <summary>
        /// Stored as its integer value, and the members have no explicit numbers: NoAccess is 0,
        /// CustomAccess 1 and FullAccess 2. Inserting or reordering members would change what
        /// existing stored values mean.
        /// </summary>
        public enum AccessType
        {
            NoAccess,
            CustomAccess,
            FullAccess
        }

        /// <summary>
        /// The numbers are explicit, so Administrator is stored as 0 and Restricted as 1. A
        /// UserType field left at its default therefore reads as Administrator.
        /// </summary>
        public enum UserType
        {
            Administrator = 0,
            Restricted = 1
        }

        [ProtoBuf.ProtoContract()]
        public sealed class UserObject : Object
        {
            [ProtoBuf.ProtoMember(1)]
            public string Name;

            [ProtoBuf.ProtoMember(2)]
            public string Username;

            [ProtoBuf.ProtoMember(3)]
            public string Password;

            [ProtoBuf.ProtoMember(4)]
            public string Session;

            [ProtoBuf.ProtoMember(5)]
            public UserType Type;

            /// <summary>
            /// An array with no initializer, so it stays null unless it is assigned or read from
            /// data.
            /// </summary>
            [ProtoBuf.ProtoMember(6)]
            public Guid[] Obsolete_Entities;

            /// <summary>
            /// Holds one UserPermissions per Guid key and starts empty.
            /// </summary>
            [ProtoBuf.ProtoMember(7)]
            public Dictionary<Guid, UserPermissions> AccessControl = new Dictionary<Guid, UserPermissions>();
        }

        [ProtoBuf.ProtoContract()]
        public sealed class UserPermissions : Object
        {
            /// <summary>
            /// Tags start at 3, so tag 2 has no member in this class. The default AccessType is
            /// NoAccess (0).
            /// </summary>
            [ProtoBuf.ProtoMember(1)]
            public AccessType AccessType;

            /// <summary>
            /// Each flag from here on defaults to false, so an area counts as off unless its bool
            /// is set.
            /// </summary>
            [ProtoBuf.ProtoMember(3)]
            public bool Summary;

            [ProtoBuf.ProtoMember(4)]
            public bool BankAccounts;

            [ProtoBuf.ProtoMember(5)]
            public bool CashAccounts;

            [ProtoBuf.ProtoMember(6)]
            public bool Customers;

            [ProtoBuf.ProtoMember(7)]
            public bool Suppliers;

            [ProtoBuf.ProtoMember(8)]
            public bool ChartOfAccounts;

            [ProtoBuf.ProtoMember(9)]
            public bool JournalEntries;

            [ProtoBuf.ProtoMember(10)]
            public bool EmailSettings;

            [ProtoBuf.ProtoMember(11)]
            public bool AgedReceivables;

            [ProtoBuf.ProtoMember(12)]
            public bool AgedPayables;

            [ProtoBuf.ProtoMember(13)]
            public bool ProfitAndLossStatement;

            [ProtoBuf.ProtoMember(14)]
            public bool BalanceSheet;

            [ProtoBuf.ProtoMember(15)]
            public bool TrialBalance;

            [ProtoBuf.ProtoMember(16)]
            public bool GeneralLedgerSummary;

            [ProtoBuf.ProtoMember(17)]
            public bool TaxAudit;

            [ProtoBuf.ProtoMember(18)]
            public bool TaxSummary;

            [ProtoBuf.ProtoMember(19)]
            public bool TaxCodes;

            [ProtoBuf.ProtoMember(20)]
            public bool StatementOfChangesInEquity;

            [ProtoBuf.ProtoMember(21)]
            public bool GeneralLedgerTransactions;

            [ProtoBuf.ProtoMember(22)]
            public bool Australia_GstCalculationWorksheet;

            [ProtoBuf.ProtoMember(23)]
            public bool UnitedKingdom_VatReturn;

            [ProtoBuf.ProtoMember(24)]
            public bool CustomerStatements;

            [ProtoBuf.ProtoMember(25)]
            public bool RemittanceAdvices;

            [ProtoBuf.ProtoMember(26)]
            public bool InventoryMovement;

            [ProtoBuf.ProtoMember(27)]
            public bool InventoryProfitMargin;

            [ProtoBuf.ProtoMember(28)]
            public bool FixedAssetSummary;

            [ProtoBuf.ProtoMember(29)]
            public bool StatementOfChangesInCapitalAccounts;

            [ProtoBuf.ProtoMember(30)]
            public bool BusinessDetails;

            [ProtoBuf.ProtoMember(31)]
            public bool SalesInvoiceItems;

            [ProtoBuf.ProtoMember(32)]
            public bool PurchaseInvoiceItems;

            [ProtoBuf.ProtoMember(33)]
            public bool SalesQuoteTemplate;

            [ProtoBuf.ProtoMember(34)]
            public bool SalesInvoiceTemplate;

            [ProtoBuf.ProtoMember(35)]
            public bool PurchaseOrderTemplate;

            [ProtoBuf.ProtoMember(36)]
            public bool CurrencyPrefixSuffix;

            [ProtoBuf.ProtoMember(37)]
            public bool WindowFacedEnvelope;

            [ProtoBuf.ProtoMember(38)]
            public bool BusinessLogo;

            [ProtoBuf.ProtoMember(39)]
            public bool CapitalAccounts;

            [ProtoBuf.ProtoMember(40)]
            public bool ConversionBalances;

            [ProtoBuf.ProtoMember(41)]
            public bool ExpenseClaims;

            [ProtoBuf.ProtoMember(42)]
            public bool SalesQuotes;

            [ProtoBuf.ProtoMember(43)]
            public bool SalesInvoices;

            [ProtoBuf.ProtoMember(44)]
            public bool CreditNotes;

            [ProtoBuf.ProtoMember(45)]
            public bool DeliveryNotes;

            [ProtoBuf.ProtoMember(46)]
            public bool PurchaseOrders;

            [ProtoBuf.ProtoMember(47)]
            public bool PurchaseInvoices;

            [ProtoBuf.ProtoMember(48)]
            public bool InventoryItems;

            [ProtoBuf.ProtoMember(49)]
            public bool BillableTime;

            [ProtoBuf.ProtoMember(50)]
            public bool FixedAssets;

            [ProtoBuf.ProtoMember(51)]
            public bool Reports;

            [ProtoBuf.ProtoMember(52)]
            public bool Settings;

            [ProtoBuf.ProtoMember(53)]
            public bool CustomFields;

            [ProtoBuf.ProtoMember(54)]
            public bool TrackingCodes;

            [ProtoBuf.ProtoMember(55)]
            public bool ClassifiedBalanceSheet;
        }

        /// <summary>
        /// Holds only a name. Its identity is the Guid key it is stored under in Index.Entities.
        /// </summary>
        [ProtoBuf.ProtoContract()]
        public sealed class EntityObject : Object
        {
            [ProtoBuf.ProtoMember(1)]
            public string Name;
        }

        /// <summary>
        /// Uses the same five nullable ints under the same tags as the top-level License, so the
        /// two types encode identically.
        /// </summary>
        [ProtoBuf.ProtoContract()]
        public sealed class LicenseObject : Object
        {
            [ProtoBuf.ProtoMember(1)]
            public int? Value1;

            [ProtoBuf.ProtoMember(2)]
            public int? Value2;

            [ProtoBuf.ProtoMember(3)]
            public int? Value3;

            [ProtoBuf.ProtoMember(4)]
            public int? Value4;

            [ProtoBuf.ProtoMember(5)]
            public int? Value5;
        }
    }

    #endregion

    #region Global

    /// <summary>
    /// Matches Index.LicenseObject tag for tag. A null value has no stored number, which is
    /// different from 0.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class License : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public int? Value1;

        [ProtoBuf.ProtoMember(2)]
        public int? Value2;

        [ProtoBuf.ProtoMember(3)]
        public int? Value3;

        [ProtoBuf.ProtoMember(4)]
        public int? Value4;

        [ProtoBuf.ProtoMember(5)]
        public int? Value5;
    }

    #endregion

    #region Local

    /// <summary>
    /// Tags 1 to 4 match UserObject's Name, Username, Password and Session, so those four fields
    /// share one wire layout. UserObject's type, entity and access-control fields have no
    /// counterpart here.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class User : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        [ProtoBuf.ProtoMember(2)]
        public string Username;

        [ProtoBuf.ProtoMember(3)]
        public string Password;

        [ProtoBuf.ProtoMember(4)]
        public string Session;
    }

    #endregion
}
