/*
 * Keeps a two-way registry between fixed GUIDs and the model types written with protobuf-net, and
 * uses it to turn objects into tagged byte arrays and back again. The static constructor builds
 * the guids and types dictionaries once from a single table of GUID and type pairs. Serialize
 * looks up an object's runtime type in types to tag its protobuf bytes, and Deserialize looks the
 * tag up in guids to choose the type protobuf-net reads into. The public GUID fields give names to
 * some of those tags, and many further tags all read back as ObsoleteObject, which writes back
 * under one tag only. GetDisplayName separately maps a type to a label from Strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ProtoBuf;
using Manager.Model;
using Manager.Globalization;

namespace Manager
{
    /// <summary>
    /// Static only: all lookup state is the two dictionaries filled by the static constructor.
    /// Because the class has an explicit static constructor, the CLR runs it once before the first
    /// access to any static member, the public GUID fields included, so callers never need an init
    /// call.
    /// </summary>
    public static class Serialization
    {
        /// <summary>
        /// Each public field holds the tag for one kind of record. Field initializers run in
        /// textual order before the static constructor body, so the table in the constructor can
        /// read them. The constructor copies these Guid values, which are structs, into the
        /// dictionaries once, so assigning a new value to a field later changes neither
        /// GetTypeByGuid nor Serialize.
        /// </summary>
        public static Guid SummaryStartDate = new Guid("2631d044-861d-4710-a871-d7a11461b4ba");
        /// <summary>
        /// The table pairs this field with typeof(Schema), so GetTypeByGuid(Schema) returns that
        /// class and Serialize of a Schema instance returns this value as Item1. GetDisplayName has
        /// no case for Schema, so its label is the class name.
        /// </summary>
        public static Guid Schema = new Guid("a9a71e47-82b3-49db-8aec-898adb460a80");
        /// <summary>
        /// Despite its spelling, this tag is paired with the GeneralSettings class in the
        /// Model.Obsolete.Obsolete11 namespace. Deserialize(GeneralSettings, bytes) therefore
        /// yields an instance of that type, and Serialize of such an instance returns this field's
        /// value.
        /// </summary>
        public static Guid GeneralSettings = new Guid("2518d618-03dd-474b-ac66-5192f9df2b66");
        /// <summary>
        /// Paired in the table with the SampleChartOfAccounts class in the
        /// Model.Obsolete.Obsolete10 namespace, not with a type directly under Model.
        /// </summary>
        public static Guid SampleChartOfAccounts = new Guid("d50d33a6-f7a7-4002-9250-6a26efae9988");
        public static Guid EmailSettings = new Guid("a4ddb0e3-b207-4fee-aa01-f104b6c09932");
        /// <summary>
        /// Like ViewTemplate, Installation, SalesInvoiceDefaultHtmlTheme, PdfTemplate, CustomTheme
        /// and CustomDomain below, this tag is paired with a class of the same name in the
        /// Model.Obsolete.Obsolete32 namespace. GetTypeByGuid therefore returns that namespaced
        /// type for it.
        /// </summary>
        public static Guid WindowFacedEnvelope = new Guid("955304b5-effc-491b-818c-959499448a4d");
        /// <summary>
        /// Paired with BusinessDetails. The separate Business type has its own inline GUID in the
        /// table, and only BusinessDetails gets a Strings label in GetDisplayName, so Business
        /// shows as its class name.
        /// </summary>
        public static Guid BusinessDetails = new Guid("38cf4712-6e95-4ce1-b53a-bff03edad273");
        /// <summary>
        /// The Tabs type registered under this tag is the one GetDisplayName labels with
        /// Strings.Customize rather than a label spelled like its name.
        /// </summary>
        public static Guid Tabs = new Guid("ac789d1f-034f-4964-a8b5-ebfffc3511f2");
        /// <summary>
        /// This tag and Reports on the next line are both paired with classes in the
        /// Model.Obsolete.Obsolete15 namespace.
        /// </summary>
        public static Guid Settings = new Guid("78ccd6d7-a071-452c-95d6-e7a0ffcfefd2");
        public static Guid Reports = new Guid("5241ae5d-9df0-4bae-80ef-ffa8a6510b38");
        /// <summary>
        /// StartDate and SummaryStartDate are separate tags for separate types, but GetDisplayName
        /// gives both the same StartDate label.
        /// </summary>
        public static Guid StartDate = new Guid("76ed5255-f1a8-463a-8132-2b58c68300c1");
        /// <summary>
        /// Round trip example: Serialize of a Customer looks up types[typeof(Customer)], which the
        /// constructor filled with this field's value, and returns it with the bytes. Deserialize
        /// with that GUID finds typeof(Customer) in guids and has protobuf-net read the bytes into
        /// a Customer.
        /// </summary>
        public static Guid Customer = new Guid("ec37c11e-2b67-49c6-8a58-6eccb7dd75ee");
        /// <summary>
        /// Language and License are paired with model types of the same name. GetDisplayName has no
        /// case for either, so their label is the class name.
        /// </summary>
        public static Guid Language = new Guid("b05acce7-06ba-414c-a88c-b2cf9881569e");
        public static Guid Installation = new Guid("f1833c1b-a81b-4472-83f1-b4a3eda1a631");
        public static Guid License = new Guid("874bce81-e976-4323-bfcd-b2412868c34a");
        /// <summary>
        /// Paired with BaseCurrency. ExchangeRates, a separate type, has its own inline GUID in the
        /// table.
        /// </summary>
        public static Guid BaseCurrency = new Guid("39dde4fc-7af8-44cc-8572-3b1ff4cfb918");
        /// <summary>
        /// The purchase order and sales invoice tax-inclusive defaults are separate tags and types.
        /// GetDisplayName tests neither, so both display as their class names.
        /// </summary>
        public static Guid PurchaseOrderAmountsTaxInclusiveDefault = new Guid("7ad7d874-9084-4c7e-a4ee-bd80936d8999");
        public static Guid SalesInvoiceAmountsTaxInclusiveDefault = new Guid("061a37e0-5d8b-4d76-b149-c3df6401611a");
        /// <summary>
        /// The notes defaults for sales invoices, sales quotes and delivery notes each have their
        /// own tag and type. None of them, nor the quote heading or invoice due-date defaults, is
        /// tested in GetDisplayName.
        /// </summary>
        public static Guid SalesInvoiceDefaultNotes = new Guid("8e9ee26c-e685-4aaf-8a11-da5068e09a25");
        public static Guid SalesInvoiceDefaultDueDate = new Guid("d2400a96-6537-4b04-a349-4d4513e836b6");
        public static Guid SalesQuoteDefaultNotes = new Guid("66fb2adf-55a5-4d02-a3f6-3b4440ee010c");
        public static Guid SalesQuoteDefaultHeading = new Guid("888da62a-d33c-42f6-b15e-39c151306135");
        /// <summary>
        /// Paired with the Obsolete32 class of the same name, as noted for WindowFacedEnvelope.
        /// </summary>
        public static Guid SalesInvoiceDefaultHtmlTheme = new Guid("11d909b8-a386-410e-a6b9-b021ad2dc7b3");
        /// <summary>
        /// This field and the six EmailTemplate fields after it are not paired with any type in the
        /// constructor's table. GetTypeByGuid therefore returns null for them, and Deserialize
        /// throws SerializationException if given one. The EmailTemplate type itself is registered
        /// under a separate GUID written inline in the table.
        /// </summary>
        public static Guid EmailTemplatePayslip = new Guid("61648ae7-4613-459a-aca6-9913928f776f");
        public static Guid EmailTemplateDeliveryNote = new Guid("4768f2b1-4388-4cc3-ac50-c00284434dd6");
        public static Guid EmailTemplateCustomerStatement = new Guid("aacecb53-f501-4db7-9879-f03d3304e08a");
        public static Guid EmailTemplateCreditNote = new Guid("85bf4dd0-fd18-4d03-b106-460839d2e3f7");
        public static Guid EmailTemplateSalesQuote = new Guid("cc707d1f-5a8d-43f1-84a4-22732fb0ccd6");
        public static Guid EmailTemplatePurchaseOrder = new Guid("a45a2ffe-2c07-4564-8a98-431032a3387f");
        public static Guid EmailTemplateSalesInvoice = new Guid("48279506-e1bc-4011-bb47-97c0336401a0");
        public static Guid DeliveryNotesDefaultNotes = new Guid("28b482b6-c22e-4333-a9e8-ad727d057f4b");
        /// <summary>
        /// Paired with LockDate, which GetDisplayName labels with Strings.LockDate.
        /// </summary>
        public static Guid LockDate = new Guid("4c5dac8f-2d5e-4634-a51b-0bbdd021a499");
        /// <summary>
        /// Tags the TaxCode type. InBuiltTaxCode and a TaxCode class in an Obsolete7 namespace are
        /// registered under their own inline GUIDs, and GetDisplayName gives InBuiltTaxCode the
        /// same TaxCode label.
        /// </summary>
        public static Guid TaxCode = new Guid("7f368d97-8b7f-4b39-b156-dc66afd9496a");
        public static Guid Timezone = new Guid("ba78726c-1eef-46e7-b808-0dc458834568");
        public static Guid Supplier = new Guid("6d2dc48d-2053-4e45-8330-285ebd431242");
        public static Guid FixedAsset = new Guid("00082353-9fca-4ab4-91ae-20505479cbda");
        /// <summary>
        /// Inventory items and non-inventory items are separate types with separate tags, and each
        /// gets its own Strings label.
        /// </summary>
        public static Guid InventoryItem = new Guid("0dbdbf8a-d80c-48e6-b453-bb7862445b7c");
        public static Guid Employee = new Guid("dadb7f95-a5dd-45c0-945d-6ad4ee28776e");
        public static Guid SalesQuote = new Guid("ba89de75-cb87-4bde-b20f-314f01b31037");
        /// <summary>
        /// Tags the SalesInvoice type under Model. Same-named classes under Model.Obsolete and
        /// Model.Obsolete.Obsolete2 are different types with their own inline GUIDs, so the
        /// exact-type lookup in Serialize keeps them apart.
        /// </summary>
        public static Guid SalesInvoice = new Guid("ad12b60b-23bf-4421-94df-8be79cef533e");
        public static Guid PurchaseOrder = new Guid("a26bbea1-57aa-4fd9-b7c9-e26b83114385");
        public static Guid SalesOrder = new Guid("2dac5598-128d-4954-b2e4-21515047b3a7");
        public static Guid WithholdingTaxReceipt = new Guid("8f7510d9-a92d-4b4c-9421-fd745e198b3c");
        /// <summary>
        /// Payslip and RecurringPayslip have separate tags. The payslip item and summary types are
        /// registered under inline GUIDs in the table.
        /// </summary>
        public static Guid Payslip = new Guid("1d103fa7-6fc1-4951-811e-972968b842cc");
        public static Guid InventoryWriteOff = new Guid("d7ff6694-f1ef-419f-8ae2-55527a02e95f");
        public static Guid ExpenseClaim = new Guid("02572e0c-0167-4dbd-a392-08d8f67f3fe4");
        /// <summary>
        /// Tags the PurchaseInvoice type under Model. Same-named classes in Model.Obsolete and
        /// Model.Obsolete.Obsolete2 are separate types with their own inline GUIDs.
        /// </summary>
        public static Guid PurchaseInvoice = new Guid("58b9eb90-f6b8-4abc-8ea1-12fd77b8336e");
        public static Guid ProductionOrder = new Guid("da996523-e77e-493c-b134-31c6c6ccae4a");
        public static Guid CreditNote = new Guid("245e5943-0092-409d-96ae-e2ee10eac75b");
        public static Guid DeliveryNote = new Guid("a0f6a539-f6a4-4a38-a69a-546a608a1f6d");
        /// <summary>
        /// Tags BankAccount under Model. A BankAccount class in an Obsolete22 namespace is
        /// registered separately under an inline GUID.
        /// </summary>
        public static Guid BankAccount = new Guid("1408c33b-6284-4f50-9e31-48cbea21f3cf");
        public static Guid NonInventoryItem = new Guid("7affe9ee-731f-4936-8acf-15cae7bcacee");
        public static Guid BillableTimeEntry = new Guid("6bfb652c-11cb-46fa-9e5a-c5950ccbae15");
        /// <summary>
        /// DateFormat and NumberFormat have their own tags. A separate inline GUID in the table is
        /// paired with the DateNumberFormat class in an Obsolete30 namespace. GetDisplayName tests
        /// neither of these two types.
        /// </summary>
        public static Guid DateFormat = new Guid("9514eb71-8e8b-4d91-b58b-76a5ce7e21d4");
        public static Guid NumberFormat = new Guid("7bf18ff5-d0a5-4413-8268-dbc463316c57");
        /// <summary>
        /// Attachments, tagged here, and Attachment, under an inline GUID, are separate types.
        /// Neither has a case in GetDisplayName.
        /// </summary>
        public static Guid Attachments = new Guid("b25c47e4-3e2d-4103-897f-10d2a9abcf67");
        /// <summary>
        /// Paired with CloudEdition. DesktopEdition is registered under an inline GUID.
        /// </summary>
        public static Guid CloudEdition = new Guid("cde47a4b-0021-4f6b-9122-6f4d08615cf5");
        /// <summary>
        /// This tag, ViewTemplate and CustomTheme below are paired with Obsolete32 classes of the
        /// same names.
        /// </summary>
        public static Guid PdfTemplate = new Guid("81a959a7-67f7-4139-b2f0-890e1f1bd2de");
        public static Guid ViewTemplate = new Guid("fca69b5a-f453-4a7f-a9dc-a51c16f4e402");
        public static Guid CustomTheme = new Guid("517a0621-ae92-4104-b9fe-c90563da34e1");
        public static Guid GoodsReceipt = new Guid("866217a4-f841-47de-a4e6-87152405c88d");
        public static Guid InventoryTransfer = new Guid("7eaafddc-54c9-4235-98d2-e8a1ee438150");
        public static Guid RecurringSalesInvoice = new Guid("81385989-81e5-48c7-a819-c344324c1c01");
        public static Guid RecurringPayslip = new Guid("ae6e14e3-1d3d-4996-b466-ba41732a8dbe");
        /// <summary>
        /// Paired with the Obsolete32 CustomDomain class, like the other Obsolete32 tags.
        /// </summary>
        public static Guid CustomDomain = new Guid("46b80941-7e14-4498-ae7b-8d63b1d8c646");
        /// <summary>
        /// Tags JournalEntry under Model. Same-named classes under Model.Obsolete and
        /// Model.Obsolete.Obsolete2 carry their own inline GUIDs.
        /// </summary>
        public static Guid JournalEntry = new Guid("5ea52bc4-90ae-4e4a-aec4-ef1224b279ad");
        /// <summary>
        /// Paired with the PrintTemplate type under Model. Other template classes in Obsolete26,
        /// Obsolete27 and Obsolete9 namespaces have inline GUIDs of their own.
        /// </summary>
        public static Guid PrintTemplate = new Guid("01e1bcb2-74c1-467d-aedc-5e8f738fe776");
        /// <summary>
        /// Tags CashAccount under Model, separate from the Obsolete22 CashAccount class.
        /// GetDisplayName has a case for BankAccount but none for CashAccount, so the cash account
        /// label is the class name.
        /// </summary>
        public static Guid CashAccount = new Guid("25064eec-02ab-46f3-b71f-f8e78ad4ca45");
        /// <summary>
        /// CashTransaction and BankTransaction are not paired with any type in the table, so
        /// GetTypeByGuid returns null for them. In GetDisplayName, the CashTransaction and
        /// BankTransaction labels are given to the payment and receipt types instead.
        /// </summary>
        public static Guid CashTransaction = new Guid("60996786-a5dd-49fc-8899-c124dcb982fd");
        public static Guid BankTransaction = new Guid("699401fe-23fd-4b52-9699-b88b36fa6b26");
        /// <summary>
        /// Cash and bank payments and receipts are four separate types with four tags, although
        /// GetDisplayName folds them into two labels.
        /// </summary>
        public static Guid CashPayment = new Guid("a2adda4e-4767-4cb2-a452-8f5507070e69");
        public static Guid CashReceipt = new Guid("ce976453-4e11-4457-875c-361e44edb7d2");
        public static Guid BankPayment = new Guid("091e11d8-29dd-4207-8cd5-ee5b169b4560");
        public static Guid BankReceipt = new Guid("ee6594b8-b0f9-4f02-9cbf-94418d6270e0");

        /// <summary>
        /// Reading direction. Every GUID in the constructor's table is a key here, each one paired
        /// with ObsoleteObject included, so Deserialize accepts all of them. It is assigned only in
        /// the static constructor.
        /// </summary>
        static Dictionary<Guid, Type> guids;
        /// <summary>
        /// Writing direction, one GUID per type. Types are unique keys, so the many ObsoleteObject
        /// pairs are skipped in the loop, and that type gets a single GUID added afterwards.
        /// </summary>
        static Dictionary<Type, Guid> types;

        /// <summary>
        /// Exact-type lookup: a subclass or an unregistered type is not found, and the indexer
        /// throws KeyNotFoundException rather than returning a default. For typeof(ObsoleteObject),
        /// it returns the one GUID added after the loop.
        /// </summary>
        public static Guid GetGuidByType(Type t)
        {
            return types[t];
        }

        /// <summary>
        /// Unlike GetGuidByType, an unknown key gives null instead of an exception, so callers must
        /// check for null before using the result. Any GUID paired with ObsoleteObject returns
        /// typeof(ObsoleteObject).
        /// </summary>
        public static Type GetTypeByGuid(Guid guid)
        {
            if (!guids.ContainsKey(guid))
                return null;
            return guids[guid];
        }

        /// <summary>
        /// Returns a new array of every writable type, one per key in types, with ObsoleteObject
        /// exactly once. Because the array is a fresh copy, changing it does not change the
        /// registry.
        /// </summary>
        public static Type[] GetTypes()
        {
            return types.Keys.ToArray();
        }

        /// <summary>
        /// Any exception here, such as a duplicate key added below, surfaces as
        /// TypeInitializationException and leaves every member of this class unusable for the rest
        /// of the application domain. A new table entry must therefore use a GUID not already
        /// listed and, unless it maps to ObsoleteObject, a type not already listed.
        /// </summary>
        static Serialization()
        {
            // In each pair, a bare name such as Customer in the first position is this class's
            // static GUID field. typeof(Customer), by contrast, must name a type, so it resolves
            // through the using directive to the model class. The remaining pairs use GUID
            // literals. Guid parsing ignores case, so the upper-case literal in the list is read
            // like the others.
            Tuple<Guid, Type>[] t = new[]
            {
                new Tuple<Guid, Type>(new Guid("a3b1d610-b5e8-4f17-8e97-e53e69b78bb5"), typeof(AccountReconciliationBalance)),
                new Tuple<Guid, Type>(new Guid("7b4f463a-470d-44c4-9e75-fafc630b5851"), typeof(BalanceSheet)),
                new Tuple<Guid, Type>(new Guid("165c0392-9aad-4067-b855-a2393ead5df4"), typeof(ProfitAndLossStatement)),
                new Tuple<Guid, Type>(new Guid("6c1d3132-7978-45c8-a6e2-2387c7de46b0"), typeof(GeneralLedgerSummary)),
                new Tuple<Guid, Type>(new Guid("a43c996d-707a-48cb-91c8-191feab4411f"), typeof(TaxAudit)),
                new Tuple<Guid, Type>(new Guid("096d0af9-df72-425d-aae8-d59c0497f119"), typeof(Logo)),
                new Tuple<Guid, Type>(new Guid("e5dc98ef-4662-4a68-8a9d-b3e2d12b55d6"), typeof(TrialBalance)),
                new Tuple<Guid, Type>(Customer, typeof(Customer)),
                new Tuple<Guid, Type>(Supplier, typeof(Supplier)),
                new Tuple<Guid, Type>(SalesQuote, typeof(SalesQuote)),
                new Tuple<Guid, Type>(SalesInvoice, typeof(SalesInvoice)),
                new Tuple<Guid, Type>(PurchaseInvoice, typeof(PurchaseInvoice)),
                new Tuple<Guid, Type>(JournalEntry, typeof(JournalEntry)),
                new Tuple<Guid, Type>(new Guid("69e98f0a-fa50-4185-b06d-e32edfb06771"), typeof(OutOfPocketExpensePayor)),
                new Tuple<Guid, Type>(ExpenseClaim, typeof(ExpenseClaim)),
                new Tuple<Guid, Type>(TaxCode, typeof(TaxCode)),
                new Tuple<Guid, Type>(new Guid("68e0d57b-4a59-453e-b8d4-6166f097eacd"), typeof(TaxSummary)),
                new Tuple<Guid, Type>(CreditNote, typeof(CreditNote)),
                new Tuple<Guid, Type>(PurchaseOrder, typeof(PurchaseOrder)),
                new Tuple<Guid, Type>(new Guid("d7ea8299-1479-43ac-a237-a3a513a3986b"), typeof(InBuiltTaxCode)),
                new Tuple<Guid, Type>(DeliveryNote, typeof(DeliveryNote)),
                new Tuple<Guid, Type>(Schema, typeof(Schema)),
                new Tuple<Guid, Type>(SummaryStartDate, typeof(SummaryStartDate)),
                new Tuple<Guid, Type>(GeneralSettings, typeof(Model.Obsolete.Obsolete11.GeneralSettings)),
                new Tuple<Guid, Type>(SampleChartOfAccounts, typeof(Model.Obsolete.Obsolete10.SampleChartOfAccounts)),
                new Tuple<Guid, Type>(EmailSettings, typeof(EmailSettings)),
                new Tuple<Guid, Type>(BusinessDetails, typeof(BusinessDetails)),
                new Tuple<Guid, Type>(new Guid("6abe86ec-a6c9-46a8-a9c9-7104056a2730"), typeof(AgedPayables)),
                new Tuple<Guid, Type>(new Guid("39f00628-27a7-4924-9030-5bc655ee234f"), typeof(AgedReceivables)),
                new Tuple<Guid, Type>(new Guid("a3283b79-76be-44b6-9639-fa22d9b63246"), typeof(GeneralLedgerTransactions)),
                new Tuple<Guid, Type>(InventoryItem, typeof(InventoryItem)),
                new Tuple<Guid, Type>(new Guid("7e9405f2-ed99-4891-8757-5c4c23cabdb2"), typeof(InventoryValueMovement)),
                new Tuple<Guid, Type>(new Guid("796da7cf-3551-4ff4-afad-942d4fc750cc"), typeof(InventoryProfitMargin)),
                new Tuple<Guid, Type>(FixedAsset, typeof(FixedAsset)),
                new Tuple<Guid, Type>(new Guid("b9c4cd62-7569-44f0-bc62-9df3007a6a5c"), typeof(CapitalAccount)),
                new Tuple<Guid, Type>(new Guid("f361339b-932a-4436-b56e-a337c1587c72"), typeof(CapitalSubaccount)),
                new Tuple<Guid, Type>(new Guid("19f661de-d63c-4d25-bd00-3e05578018b1"), typeof(CapitalAccountsSummary)),
                new Tuple<Guid, Type>(BillableTimeEntry, typeof(BillableTimeEntry)),
                new Tuple<Guid, Type>(Tabs, typeof(Tabs)),
                new Tuple<Guid, Type>(new Guid("06d97eb4-27de-41ee-80ef-47b8115b5b36"), typeof(StatementOfChangesInEquity)),
                new Tuple<Guid, Type>(new Guid("2e8089f0-eda0-41c1-b3d2-2593d1c6eac2"), typeof(FixedAssetDepreciation)),
                new Tuple<Guid, Type>(new Guid("0dbf7789-7a6f-4182-b641-6b8e561b4a9c"), typeof(DepreciationSchedule)),
                new Tuple<Guid, Type>(StartDate, typeof(StartDate)),
                new Tuple<Guid, Type>(new Guid("dcb382dc-a4e0-4354-a845-b7d647f610f7"), typeof(CustomField)),
                new Tuple<Guid, Type>(new Guid("cc7fc110-e3e4-4b3b-823d-86c4a4cdabbc"), typeof(TrackingCode)),
                new Tuple<Guid, Type>(Language, typeof(Language)),
                new Tuple<Guid, Type>(License, typeof(License)),
                new Tuple<Guid, Type>(new Guid("8112e1a9-fe00-47c4-9d7a-2d034f8a1f34"), typeof(User)),
                new Tuple<Guid, Type>(new Guid("a4ad8967-717f-4ad7-9909-d24afba2f7e4"), typeof(Model.Obsolete.Obsolete12.Index.UserPermissions)),
                new Tuple<Guid, Type>(new Guid("3dd0b8c5-72a0-4257-8857-557bed47a59d"), typeof(Business)),
                new Tuple<Guid, Type>(new Guid("fa775461-39a2-46a2-b022-adcad6c9b830"), typeof(CashSummary)),
                new Tuple<Guid, Type>(new Guid("3b1da65d-85f0-4264-b128-b79c21348fee"), typeof(Email)),
                new Tuple<Guid, Type>(new Guid("0a3d2c60-4bed-418f-b0ee-c8a479e62174"), typeof(ExchangeRates)),
                new Tuple<Guid, Type>(new Guid("dea4f923-c498-4504-b3ef-30be3c33175e"), typeof(InterAccountTransfer)),
                new Tuple<Guid, Type>(SalesOrder, typeof(SalesOrder)),
                new Tuple<Guid, Type>(BaseCurrency, typeof(BaseCurrency)),
                new Tuple<Guid, Type>(Employee, typeof(Employee)),
                new Tuple<Guid, Type>(Payslip, typeof(Payslip)),
                new Tuple<Guid, Type>(new Guid("bd9e1f26-91e4-4c7b-b410-a62cb966bcfc"), typeof(InventoryQuantityMovement)),
                new Tuple<Guid, Type>(SalesInvoiceAmountsTaxInclusiveDefault, typeof(SalesInvoiceAmountsTaxInclusiveDefault)),
                new Tuple<Guid, Type>(PurchaseOrderAmountsTaxInclusiveDefault, typeof(PurchaseOrderAmountsTaxInclusiveDefault)),
                new Tuple<Guid, Type>(SalesInvoiceDefaultNotes, typeof(SalesInvoiceDefaultNotes)),
                new Tuple<Guid, Type>(SalesQuoteDefaultNotes, typeof(SalesQuoteDefaultNotes)),
                new Tuple<Guid, Type>(new Guid("9a441483-1a09-46d3-aecd-477c91c13ae1"), typeof(TaxTransactions)),
                new Tuple<Guid, Type>(new Guid("82fb1232-ba69-4310-b443-22df87ef18fa"), typeof(TaxReconciliation)),
                new Tuple<Guid, Type>(new Guid("563d7f9e-d64c-49ec-a938-e5531e72f4d8"), typeof(ExpenseClaimsPayer)),
                new Tuple<Guid, Type>(new Guid("274fc6d0-2eac-43d0-8286-79c856e644aa"), typeof(DebitNote)),
                new Tuple<Guid, Type>(InventoryWriteOff, typeof(InventoryWriteOff)),
                new Tuple<Guid, Type>(new Guid("5516d6e5-d1fe-4271-8625-f7f0acc7f961"), typeof(WorkInProgressReport)),
                new Tuple<Guid, Type>(ProductionOrder, typeof(ProductionOrder)),
                new Tuple<Guid, Type>(new Guid("5841ea5a-fc02-4f67-83f3-9b23c5b28241"), typeof(EmailTemplate)),
                new Tuple<Guid, Type>(DeliveryNotesDefaultNotes, typeof(DeliveryNotesDefaultNotes)),
                new Tuple<Guid, Type>(RecurringSalesInvoice, typeof(RecurringSalesInvoice)),
                new Tuple<Guid, Type>(new Guid("ab02f6ab-c91c-4fc2-b979-66a6682c200e"), typeof(PayslipEarningsItem)),
                new Tuple<Guid, Type>(new Guid("0444eb18-6fc5-4d1f-be8b-c114da01832c"), typeof(PayslipDeductionItem)),
                new Tuple<Guid, Type>(new Guid("73af4c68-c347-4088-8846-758f1e7bc5bb"), typeof(PayslipContributionItem)),
                new Tuple<Guid, Type>(LockDate, typeof(LockDate)),
                new Tuple<Guid, Type>(new Guid("13de6e5f-cacf-46a1-adb9-2250f76d77dd"), typeof(PayslipSummary)),
                new Tuple<Guid, Type>(new Guid("8aa5214c-3baa-4c04-a13c-648a48db7afe"), typeof(PayslipDeductionsSummary)),
                new Tuple<Guid, Type>(new Guid("052a5616-1ece-4fbc-b3db-2ae94005234d"), typeof(PayslipContributionsSummary)),
                new Tuple<Guid, Type>(new Guid("15cf9422-7966-4b98-9d9e-e9cb68085abb"), typeof(SalesInvoiceCredit)),
                new Tuple<Guid, Type>(new Guid("b6096843-299d-4790-abdb-4118a724ecfe"), typeof(PurchaseInvoiceCredit)),
                new Tuple<Guid, Type>(new Guid("faa1756c-5aaf-4646-9f33-555e45e37efb"), typeof(ExpenseClaimsSummary)),
                new Tuple<Guid, Type>(Timezone, typeof(Timezone)),
                new Tuple<Guid, Type>(new Guid("efc4f2cc-acf0-4815-a9a8-13bae00c6167"), typeof(InventoryKit)),
                new Tuple<Guid, Type>(SalesInvoiceDefaultDueDate, typeof(SalesInvoiceDefaultDueDate)),
                new Tuple<Guid, Type>(new Guid("79694e0a-65f6-47b2-a655-2007c11c3122"), typeof(BankRule)),
                new Tuple<Guid, Type>(new Guid("94d5307e-4332-4545-ab1e-1528c9032b7d"), typeof(IntangibleAsset)),
                new Tuple<Guid, Type>(new Guid("476672a0-db0c-405a-ae04-09497f23dc9c"), typeof(IntangibleAssetAmortization)),
                new Tuple<Guid, Type>(new Guid("0e7711f8-1db1-4bcd-ac91-020d74a06dab"), typeof(TrackingExceptionReport)),
                new Tuple<Guid, Type>(new Guid("db8fe2da-a637-4581-94f4-7e5013118c66"), typeof(CustomReport)),
                new Tuple<Guid, Type>(new Guid("5859f372-7469-4cff-b7b1-3155fdf1ca2e"), typeof(BillableExpense)),
                new Tuple<Guid, Type>(WithholdingTaxReceipt, typeof(WithholdingTaxReceipt)),
                new Tuple<Guid, Type>(RecurringPayslip, typeof(RecurringPayslip)),
                new Tuple<Guid, Type>(new Guid("6ef13e42-ad89-4d42-9480-546e0c04a411"), typeof(BalanceSheetAccount)),
                new Tuple<Guid, Type>(new Guid("c03d1921-7a45-4eda-8742-a2d9082dcf4f"), typeof(BalanceSheetGroup)),
                new Tuple<Guid, Type>(new Guid("26b9e4a5-ce10-4f30-94c7-23a1ca4428f9"), typeof(ProfitAndLossStatementAccount)),
                new Tuple<Guid, Type>(new Guid("5770616c-0e01-46ca-a172-f7042275da6c"), typeof(ProfitAndLossStatementGroup)),
                new Tuple<Guid, Type>(new Guid("cbc9e14d-660e-4ed9-935a-fe1005b2a430"), typeof(BalanceSheetControlAccount)),
                new Tuple<Guid, Type>(new Guid("8d92f526-af35-4552-af6e-4b403b0cc52f"), typeof(ProfitAndLossStatementControlAccount)),
                new Tuple<Guid, Type>(new Guid("9601ce49-6058-4dac-9405-82f35005ea90"), typeof(ProfitAndLossStatementSubtotal)),
                new Tuple<Guid, Type>(new Guid("15f9edf9-53bd-4432-8dbf-dcaf425e57c4"), typeof(CustomTaxReport)),
                new Tuple<Guid, Type>(new Guid("6f964580-74e7-47f8-ba95-d104545fb371"), typeof(BankReconciliationStatement)),
                new Tuple<Guid, Type>(SalesQuoteDefaultHeading, typeof(SalesQuoteDefaultHeading)),
                new Tuple<Guid, Type>(BankAccount, typeof(BankAccount)),
                new Tuple<Guid, Type>(NonInventoryItem, typeof(NonInventoryItem)),
                new Tuple<Guid, Type>(new Guid("e495f4e8-5fad-48ac-8a66-f35049ac4ef3"), typeof(SpecialAccount)),
                new Tuple<Guid, Type>(DateFormat, typeof(DateFormat)),
                new Tuple<Guid, Type>(NumberFormat, typeof(NumberFormat)),
                new Tuple<Guid, Type>(new Guid("2e541a82-94d7-42fc-a388-26bdc0803455"), typeof(Attachment)),
                new Tuple<Guid, Type>(Attachments, typeof(Attachments)),
                new Tuple<Guid, Type>(new Guid("5d6fae1e-ff34-4870-80e9-8a755842d46e"), typeof(Folder)),
                new Tuple<Guid, Type>(CloudEdition, typeof(CloudEdition)),
                new Tuple<Guid, Type>(new Guid("fae8151d-252e-45e3-b1f4-e048075b8983"), typeof(InventoryLocation)),
                new Tuple<Guid, Type>(GoodsReceipt, typeof(GoodsReceipt)),
                new Tuple<Guid, Type>(InventoryTransfer, typeof(InventoryTransfer)),
                new Tuple<Guid, Type>(new Guid("d76b3a1a-bb37-4767-9f65-f0389ec9d5df"), typeof(IntangibleAssetSummary)),
                new Tuple<Guid, Type>(new Guid("25c7aa0e-536c-42be-a75c-1b5ac71e955a"), typeof(ProfitAndLossStatementActualVsBudget)),
                new Tuple<Guid, Type>(PrintTemplate, typeof(PrintTemplate)),
                new Tuple<Guid, Type>(new Guid("0dcaf0da-634e-4b19-9e00-6540059a90f5"), typeof(DesktopEdition)),
                new Tuple<Guid, Type>(new Guid("14da35e1-9b94-4403-8575-9d64ade4d7b4"), typeof(InventoryPriceList)),
                new Tuple<Guid, Type>(CashAccount, typeof(CashAccount)),
                new Tuple<Guid, Type>(BankPayment, typeof(BankPayment)),
                new Tuple<Guid, Type>(BankReceipt, typeof(BankReceipt)),
                new Tuple<Guid, Type>(CashPayment, typeof(CashPayment)),
                new Tuple<Guid, Type>(CashReceipt, typeof(CashReceipt)),
                new Tuple<Guid, Type>(new Guid("5b706565-0d91-4fd8-a4a5-5338e5f0088f"), typeof(Blob)),
                new Tuple<Guid, Type>(new Guid("a0ef856b-8e18-43a3-91af-9b085abe5574"), typeof(Model.Obsolete.Obsolete34.PurchaseInvoiceOverpaymentFix)),
                new Tuple<Guid, Type>(new Guid("a94200fd-d1f6-4a09-ab71-707f362d4a15"), typeof(Model.Obsolete.Obsolete34.SalesInvoiceOverpaymentFix)),
                new Tuple<Guid, Type>(new Guid("cb120a14-83cf-46e9-b05f-6725342310ad"), typeof(Model.Obsolete.Obsolete33.Payment)),
                new Tuple<Guid, Type>(new Guid("8a995f93-a7a7-4297-a3b6-35a339a5ae0d"), typeof(Model.Obsolete.Obsolete33.Receipt)),
                new Tuple<Guid, Type>(WindowFacedEnvelope, typeof(Model.Obsolete.Obsolete32.WindowFacedEnvelope)),
                new Tuple<Guid, Type>(ViewTemplate, typeof(Model.Obsolete.Obsolete32.ViewTemplate)),
                new Tuple<Guid, Type>(Installation, typeof(Model.Obsolete.Obsolete32.Installation)),
                new Tuple<Guid, Type>(SalesInvoiceDefaultHtmlTheme, typeof(Model.Obsolete.Obsolete32.SalesInvoiceDefaultHtmlTheme)),
                new Tuple<Guid, Type>(PdfTemplate, typeof(Model.Obsolete.Obsolete32.PdfTemplate)),
                new Tuple<Guid, Type>(CustomTheme, typeof(Model.Obsolete.Obsolete32.CustomTheme)),
                new Tuple<Guid, Type>(CustomDomain, typeof(Model.Obsolete.Obsolete32.CustomDomain)),
                new Tuple<Guid, Type>(new Guid("9198505a-0dc3-48a6-8a8c-108206afa35b"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("a47c9a3f-0da3-4de8-98f1-2bc89af8379c"), typeof(Model.Obsolete.Obsolete32.TaxReportDefinition)),
                new Tuple<Guid, Type>(new Guid("48b2fbb6-dcd4-4e9e-9003-c5ab1fbcbc63"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("8d1a9d76-c9b8-47f6-9a65-6ebc0b630644"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("811eefc7-5551-4505-8937-8b5009ade6a6"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("df420d35-fa89-49bd-9416-697d249b80fb"), typeof(Model.Obsolete.Obsolete31.PaymentAdviceCutaway)),
                new Tuple<Guid, Type>(new Guid("beee8855-c7e8-4568-8c10-9146972c2ce3"), typeof(Model.Obsolete.Obsolete30.DateNumberFormat)),
                new Tuple<Guid, Type>(new Guid("aeaf8f26-9c88-49ec-bb37-a51798601447"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("b79737d6-d925-4813-96b2-72bd3ba69a05"), typeof(Model.Obsolete.Obsolete29.CountryUnitedKingdomVatFlatRateTaxCode)),
                new Tuple<Guid, Type>(new Guid("39c21f0f-fadb-4fbd-b995-9bd51129b232"), typeof(Model.Obsolete.Obsolete28.AutomaticCreditAllocations)),
                new Tuple<Guid, Type>(new Guid("b5944ddb-a560-4077-888a-c632cf1c1b65"), typeof(Model.Obsolete.Obsolete27.SalesInvoicePrintTemplate)),
                new Tuple<Guid, Type>(new Guid("55c81ff0-2892-41fb-bff8-3fef6debba85"), typeof(Model.Obsolete.Obsolete26.SalesInvoiceTemplate)),
                new Tuple<Guid, Type>(new Guid("2903bbf5-6c43-4fbf-9eef-9b239b784f87"), typeof(Model.Obsolete.Obsolete26.SalesQuoteTemplate)),
                new Tuple<Guid, Type>(new Guid("2f777546-9a69-44ec-90bf-56c38563b100"), typeof(Model.Obsolete.Obsolete26.PurchaseOrderTemplate)),
                new Tuple<Guid, Type>(new Guid("3e2e733d-f34d-4b8d-b4ee-3f2e012a92e8"), typeof(Model.Obsolete.Obsolete25.SalesInvoiceItem)),
                new Tuple<Guid, Type>(new Guid("a5c544dd-579f-42e5-9039-1e1f3cc60376"), typeof(Model.Obsolete.Obsolete25.PurchaseInvoiceItem)),
                new Tuple<Guid, Type>(new Guid("4872d932-30bc-4f46-a27d-96a93a224789"), typeof(Model.Obsolete.Obsolete24.PurchaseInvoiceItem)),
                new Tuple<Guid, Type>(new Guid("02693518-0c86-464a-9c3d-333053885034"), typeof(Model.Obsolete.Obsolete24.SalesInvoiceItem)),
                new Tuple<Guid, Type>(new Guid("0ad8c1f6-d2dc-4d8f-83f2-583c162fb352"), typeof(Model.Obsolete.Obsolete23.ControlAccountForCashAccounts)),
                new Tuple<Guid, Type>(new Guid("c862a781-56eb-4e92-ac9a-563667d0752c"), typeof(Model.Obsolete.Obsolete22.BankAccount)),
                new Tuple<Guid, Type>(new Guid("6ef63462-17e4-40f0-8428-dee773825dec"), typeof(Model.Obsolete.Obsolete22.CashAccount)),
                new Tuple<Guid, Type>(new Guid("748804f8-d6a0-492e-a264-4e4646b5d839"), typeof(Model.Obsolete.Obsolete21.CountryNetherlandsVatReturn)),
                new Tuple<Guid, Type>(new Guid("b0be5c01-8c5c-47c2-a763-c729f0645cd3"), typeof(Model.Obsolete.Obsolete21.CountryUnitedKingdomVatReturn)),
                new Tuple<Guid, Type>(new Guid("1f89eb6a-de29-4697-ae53-b5eda52560f7"), typeof(Model.Obsolete.Obsolete21.CountryAustraliaGstCalculationWorksheet)),
                new Tuple<Guid, Type>(new Guid("df93d05a-d39a-47d4-a6bf-87736150cc76"), typeof(Model.Obsolete.Obsolete20.InventoryReturn)),
                new Tuple<Guid, Type>(new Guid("77d01ad0-15d8-46f1-b01a-5ba9340e1685"), typeof(Model.Obsolete.Obsolete19.CurrencyPrefixSuffix)),
                new Tuple<Guid, Type>(new Guid("877159c9-e587-430c-bbfd-ea3db132fb66"), typeof(Model.Obsolete.Obsolete18.MultiStepIncomeStatementGroup)),
                new Tuple<Guid, Type>(new Guid("9a8a03cc-14a4-46ed-8875-dc0e0fc9f3b2"), typeof(Model.Obsolete.Obsolete18.MultiStepIncomeStatementTotal)),
                new Tuple<Guid, Type>(new Guid("44364250-7db1-4fc7-bca5-da641e5cb125"), typeof(Model.Obsolete.Obsolete18.ClassifiedBalanceSheetAssetGroup)),
                new Tuple<Guid, Type>(new Guid("ade4affa-d566-4e69-97a7-8a986422f950"), typeof(Model.Obsolete.Obsolete18.ClassifiedBalanceSheetLiabilityGroup)),
                new Tuple<Guid, Type>(new Guid("c1666d5c-0363-408d-9ecd-66b75db8e538"), typeof(Model.Obsolete.Obsolete18.ControlAccount)),
                new Tuple<Guid, Type>(new Guid("c5e1f94a-c15a-400f-9428-e4ccbd2aaf47"), typeof(Model.Obsolete.Obsolete18.GeneralLedgerAccount)),
                new Tuple<Guid, Type>(new Guid("938ccc5e-2bd4-4eb6-b72f-595b75017ac8"), typeof(Model.Obsolete.Obsolete17.TaxDeductionAtSource)),
                new Tuple<Guid, Type>(new Guid("5cabad9a-a31a-4713-9d82-d568d45f471f"), typeof(Model.Obsolete.Obsolete16.UnclearedPayment)),
                new Tuple<Guid, Type>(new Guid("0DB83CBB-95CC-47A2-9016-71DDBE3DA223"), typeof(Model.Obsolete.Obsolete16.UnclearedReceipt)),
                new Tuple<Guid, Type>(Settings, typeof(Model.Obsolete.Obsolete15.Settings)),
                new Tuple<Guid, Type>(Reports, typeof(Model.Obsolete.Obsolete15.Reports)),
                new Tuple<Guid, Type>(new Guid("8d36efb6-e17e-499c-974a-712db5968324"), typeof(Model.Obsolete.Obsolete14.TransactionExchangeRate)),
                new Tuple<Guid, Type>(new Guid("910bd356-43fc-456f-915e-4ac3615c0ead"), typeof(Model.Obsolete.Obsolete13.CapitalControlAccount)),
                new Tuple<Guid, Type>(new Guid("89b898c8-d5f1-4cff-9a56-93120a92c89e"), typeof(Model.Obsolete.Obsolete13.TaxPayableConversionBalance)),
                new Tuple<Guid, Type>(new Guid("01c00313-4790-451e-ae05-1ad6fc6fa476"), typeof(Model.Obsolete.Obsolete13.RetainedEarningsConversionBalance)),
                new Tuple<Guid, Type>(new Guid("0b96900e-552d-4d14-a070-9086e44f188d"), typeof(Model.Obsolete.Obsolete9.SalesInvoiceTemplate)),
                new Tuple<Guid, Type>(new Guid("3d93d7d9-f99b-44cc-a0ef-01f06607e872"), typeof(Model.Obsolete.Obsolete2.PurchaseInvoice)),
                new Tuple<Guid, Type>(new Guid("644a4013-689a-4709-a8d1-aa57c969222e"), typeof(Model.Obsolete.Obsolete2.SalesInvoice)),
                new Tuple<Guid, Type>(new Guid("19115fb2-b4fb-45d8-9a42-730eb6fca288"), typeof(Model.Obsolete.Obsolete2.Payment)),
                new Tuple<Guid, Type>(new Guid("aec22480-da4a-4cba-8dad-a25c8ad2e683"), typeof(Model.Obsolete.Obsolete2.OutOfPocketExpense)),
                new Tuple<Guid, Type>(new Guid("2d6b61ac-9f35-4243-952e-8189af08cc0d"), typeof(Model.Obsolete.Obsolete2.InPocketIncome)),
                new Tuple<Guid, Type>(new Guid("96645ed5-4ed7-490d-a5f0-6ef1c87f91dc"), typeof(Model.Obsolete.Obsolete2.SalesQuote)),
                new Tuple<Guid, Type>(new Guid("897f5b38-d057-408a-a380-14fc5f5db048"), typeof(Model.Obsolete.Obsolete2.JournalEntry)),
                new Tuple<Guid, Type>(new Guid("0da2a4c5-645d-4595-a211-65d018eb8e64"), typeof(Model.Obsolete.Obsolete2.Receipt)),
                new Tuple<Guid, Type>(new Guid("633f63e8-d52a-4bad-b752-9e81f78ad480"), typeof(Model.Obsolete.Obsolete2.Associate)),
                new Tuple<Guid, Type>(new Guid("37972cfb-83c7-48b0-9e6c-838e7402e07c"), typeof(Model.Obsolete.Obsolete3.Country)),
                new Tuple<Guid, Type>(new Guid("44f9f8bd-2938-40b8-93e9-52d5055ef96b"), typeof(Model.Obsolete.Obsolete4.OutOfPocketExpense)),
                new Tuple<Guid, Type>(new Guid("452bdb74-8541-4bc8-80bc-ecc5c591b5d9"), typeof(Model.Obsolete.Obsolete4.InPocketIncome)),
                new Tuple<Guid, Type>(new Guid("12b8e712-a7a7-4510-9022-d1f565652625"), typeof(Model.Obsolete.Obsolete5.InPocketIncomePayee)),
                new Tuple<Guid, Type>(new Guid("9d7c5b46-1bc5-4401-8b05-6e833606724d"), typeof(Model.Obsolete.Obsolete6.Wizard)),
                new Tuple<Guid, Type>(new Guid("e1cf015a-89af-412f-80a2-c9b98d969cd1"), typeof(Model.Obsolete.Obsolete6.GeneralSettings)),
                new Tuple<Guid, Type>(new Guid("f6913cf9-9d2f-4f08-9edd-b29d2a363fe3"), typeof(Model.Obsolete.Obsolete7.TaxCode)),
                new Tuple<Guid, Type>(new Guid("8c4108a6-e7c9-4f58-bc61-ef19acfe384e"), typeof(Model.Obsolete.Obsolete7.CashPayment)),
                new Tuple<Guid, Type>(new Guid("21840c59-e26f-4caa-8b91-81a885b08a30"), typeof(Model.Obsolete.Obsolete7.CashReceipt)),
                new Tuple<Guid, Type>(new Guid("7ee80b9a-f0a6-45eb-8f36-70dda3070312"), typeof(Model.Obsolete.Obsolete8.Plugin)),
                new Tuple<Guid, Type>(new Guid("acf26524-c96a-45fc-a2da-456f38ecab42"), typeof(Model.Obsolete.PurchaseInvoice)),
                new Tuple<Guid, Type>(new Guid("3f768b6a-37f7-469a-9fd0-e7ce39d693e3"), typeof(Model.Obsolete.Receipt)),
                new Tuple<Guid, Type>(new Guid("96def4fb-d88d-4a40-b2a9-f6b90b7df378"), typeof(Model.Obsolete.SalesInvoice)),
                new Tuple<Guid, Type>(new Guid("65339404-ed1d-4168-a65f-ce15a0adac30"), typeof(Model.Obsolete.JournalEntry)),
                new Tuple<Guid, Type>(new Guid("1abdb7e9-d7d4-4247-bf76-b6516d9b8fd3"), typeof(Model.Obsolete.Payment)),
                new Tuple<Guid, Type>(new Guid("ea82d3a4-ab0c-4733-a56f-a49688a56275"), typeof(Model.Obsolete.GeneralLedgerAccount)),
                new Tuple<Guid, Type>(new Guid("ee6fbe3b-630e-43d6-9601-3935d3dd6da7"), typeof(Model.Obsolete.Contact)),
                new Tuple<Guid, Type>(new Guid("270b96f7-5aba-4bbc-9254-345b7b98be9c"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("0aed2636-4557-492f-85bf-d21632958c94"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("9fc9d1c3-1667-43c3-9749-f145c20295d9"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("e8888235-0171-4f9d-9626-605136e23707"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("ab197a70-6771-48f9-8e93-0d5168eaab41"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("f0f53790-e58e-472d-b272-7e96f9c53bed"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("e005a68c-4ef0-454c-82d1-f9b8211e3692"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("60a2952f-7679-4dc7-96e3-1f39f8611b58"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("643d7252-5cb8-4bfc-b467-3390ec9a6e09"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("4fc1fc19-8d95-4db1-8570-29efe33605f6"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("bc1eb06d-3f2a-479f-a498-8fffe27cfc67"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("622a9a08-26ee-40a2-b18f-090f10a28ef1"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("77eaa74b-2bea-443c-bffe-832fb566aa2d"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("cf159872-f579-48ec-9444-72640afdf3e0"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("9c4ea817-de85-4020-ba8e-d88e6fff1822"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("6149826b-bf19-4024-a411-ff61db0e9c09"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("a1c10863-6e23-4a3e-88e1-a8ea12c16877"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("a7e31ec8-816c-425c-8719-b84a7fa63dcd"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("7b684398-40d0-4831-b072-fa0633f41f43"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("97688799-2c82-4ab2-98de-d438f50440a9"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("4d65f60f-839d-415a-afb9-25d55545d7e6"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("874207eb-413e-4422-84ed-8bf74a5e6040"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("959e65a7-a994-4059-b7cb-71a3bddbeb0c"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("7f7c6b74-f9be-408b-9df0-40ff4d0115d5"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("5be3930e-b3c0-4869-a63d-5f1d57e7508a"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("1c0cd2a4-5ad6-457d-baf2-e05f79233d5b"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("0680ccad-b01b-4c33-9a65-749401a43c83"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("28a1a4b0-a4da-4f80-baed-300eea09686e"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("ff1d1047-4dc2-4e4a-9211-98913cd2baef"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("56909e83-5b63-4c6f-81d1-b8f2e6c7770f"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("53b3eaaa-a300-482d-9173-4783607c8c18"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("ab9dca2e-8c18-4d2b-bdce-696b32fe475d"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("4b541099-2e0b-4de7-9cde-b6a8e9b861ea"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("8670675b-2e14-432e-b997-e017b456ae1a"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("c3d40507-5ed2-43ff-b7d9-369aa5f56efb"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("d1255038-4a3e-434a-9f5f-b384a414e127"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("5caf7b0b-8eb5-48a0-9058-5cc206e83bea"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("8e612c20-2418-41e0-a1b8-a48aed9d84e8"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("c1ef17f9-5838-48f8-9ab1-c841d1180ecd"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("1845a05e-d7ff-4e81-963c-d12f51e65636"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("67a34eef-866b-486a-9e8f-854094742c8e"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("236755f9-b020-4faa-bdae-427ff0a28db7"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("5f5edf98-6c3e-40f8-99cc-2f6db1121522"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("c5daa324-39f1-4f69-869a-919899adf6c7"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("435a3d0a-a253-4a2e-b2c8-bd41977837a2"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("b6a960b6-e13a-4f16-b8c8-d413d52a4192"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("be65263f-6e88-4ffe-820b-17f1d5b581b7"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("70b9c420-a9aa-4fa5-96ec-69aa7585c3ef"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("3b44886d-29fc-4a79-8839-f3d8ad53a3f1"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("27f4a1a2-e782-4844-b064-119889d6f65c"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("a35a3496-ece7-4667-b9cd-193684831be3"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("1951e9ed-cc47-49e7-a1b6-bc3e0075a75f"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("7913f25a-d2d2-4002-b323-729e838ee2f6"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("0c7a8455-d0d7-422c-a785-a06a6a0512c9"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("be5f9a64-c650-4e6c-bf79-30a8d0240c24"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("d2e4ceeb-2712-4bfe-b546-412d723ae109"), typeof(Model.Obsolete.ObsoleteObject)),
                new Tuple<Guid, Type>(new Guid("d419550d-6402-42ca-852b-b041b8d76161"), typeof(Model.Obsolete.ObsoleteObject)),
            };

            // Other threads that touch the class wait until the static constructor finishes, so no
            // caller can see these maps half filled.
            guids = new Dictionary<Guid, Type>();
            types = new Dictionary<Type, Guid>();

            // Each pair goes into guids, and all but the ObsoleteObject pairs also go into types.
            // For example, the pair of the Customer field and typeof(Customer) adds both
            // directions. The pair of "270b96f7-5aba-4bbc-9254-345b7b98be9c" and ObsoleteObject
            // adds only the GUID-to-type direction.
            foreach (var r in t)
            {
                // ObsoleteObject appears in many pairs, and Dictionary.Add throws
                // ArgumentException on a repeated key, so adding it here would fail on the second
                // such pair.
                if (r.Item2 != typeof(Model.Obsolete.ObsoleteObject))
                    types.Add(r.Item2, r.Item1);
                // GUIDs must stay unique across the whole table. A repeated GUID throws here even
                // when both pairs name ObsoleteObject.
                guids.Add(r.Item1, r.Item2);
            }

            // Gives ObsoleteObject its single writing tag. This GUID is also in the table paired
            // with ObsoleteObject, so Deserialize accepts what Serialize writes for such an
            // object. Reading a record under any other ObsoleteObject tag and writing it back
            // changes its tag: "270b96f7-…" goes in and "7913f25a-…" comes out.
            types.Add(typeof(Model.Obsolete.ObsoleteObject), new Guid("7913f25a-d2d2-4002-b323-729e838ee2f6"));        
        }

        // Serializes an object to a Tuple containing the type guid and the bytes
        public static Tuple<Guid, byte[]> Serialize(object o)
        {
            // A null has no runtime type for the tag lookup or for protobuf-net, so it is rejected
            // before any bytes are written.
            if (o == null)
                throw new ArgumentNullException();
            // Growable in-memory buffer that protobuf-net writes the whole message into.
            var stream = new MemoryStream();          
            // NonGeneric takes the protobuf contract from the object's runtime type, the same type
            // used for the tag lookup on the next line, so the tag and the bytes describe the same
            // type.
            Serializer.NonGeneric.Serialize(stream, o);
            // The tag lookup comes after the write, so an object protobuf-net can write but whose
            // exact type is missing from types throws KeyNotFoundException here, and nothing is
            // returned. ToArray copies only the bytes written, not the buffer's spare capacity.
            return new Tuple<Guid, byte[]>(types[o.GetType()], stream.ToArray());
            
        }

        // Deserializes an object from an array of bytes using a content type guid
        public static object Deserialize(Guid contentType, byte[] content)
        {
            // The check comes before any reading, so an unknown tag gives a SerializationException
            // naming the GUID rather than a KeyNotFoundException from the indexer. The GUIDs
            // rejected here are exactly those for which GetTypeByGuid returns null.
            if (!guids.ContainsKey(contentType))
                throw new SerializationException("Type not found: " + contentType.ToString());
            // MemoryStream rejects a null array, so null content is read as zero bytes. What comes
            // back for an empty message then depends on protobuf-net and the target type.
            var stream = new MemoryStream(content ?? new byte[0]);
            // Returns an instance of the type registered for the tag, which is not necessarily the
            // type the bytes were written from: any GUID paired with ObsoleteObject reads as
            // ObsoleteObject. Protobuf fields are matched by number, so the bytes are only
            // meaningful when read with the same contract they were written with.
            return Serializer.NonGeneric.Deserialize(guids[contentType], stream);
        }

        /// <summary>
        /// Exact-type comparisons in a fixed chain, where the first match returns. Each type is
        /// tested once, so the order does not change results. A subclass of a listed type does not
        /// match and falls through to the class name, and a null argument throws
        /// NullReferenceException at the first test.
        /// </summary>
        public static string GetDisplayName(Type t)
        {
            if (t.Equals(typeof(Manager.Model.AgedPayables)))
                return Strings.Aged_payables;
            if (t.Equals(typeof(Manager.Model.AgedReceivables)))
                return Strings.Aged_receivables;
            if (t.Equals(typeof(Manager.Model.BalanceSheet)))
                return Strings.Balance_sheet;
            // BalanceSheetAccount, BalanceSheetControlAccount, CapitalSubaccount and the two
            // profit and loss account types below all return the same Account label, so the label
            // alone cannot tell them apart.
            if (t.Equals(typeof(Manager.Model.BalanceSheetAccount)))
                return Strings.Account;
            if (t.Equals(typeof(Manager.Model.BalanceSheetControlAccount)))
                return Strings.Account;
            // ProfitAndLossStatementGroup returns this same Group label further down.
            if (t.Equals(typeof(Manager.Model.BalanceSheetGroup)))
                return Strings.Group;
            if (t.Equals(typeof(Manager.Model.BankReconciliationStatement)))
                return Strings.BankReconciliationStatement;
            if (t.Equals(typeof(Manager.Model.BankRule)))
                return Strings.Bank_rule;
            if (t.Equals(typeof(Manager.Model.BaseCurrency)))
                return Strings.BaseCurrency;
            if (t.Equals(typeof(Manager.Model.BillableExpense)))
                return Strings.BillableExpense;
            if (t.Equals(typeof(Manager.Model.BillableTimeEntry)))
                return Strings.BillableTime;
            if (t.Equals(typeof(Manager.Model.BusinessDetails)))
                return Strings.BusinessDetails;
            if (t.Equals(typeof(Manager.Model.CapitalAccount)))
                return Strings.CapitalAccount;
            if (t.Equals(typeof(Manager.Model.CapitalAccountsSummary)))
                return Strings.CapitalAccountsSummary;
            // Capital subaccounts share the generic Account label rather than the CapitalAccount
            // label used just above.
            if (t.Equals(typeof(Manager.Model.CapitalSubaccount)))
                return Strings.Account;
            if (t.Equals(typeof(Manager.Model.BankAccount)))
                return Strings.BankAccount;
            if (t.Equals(typeof(Manager.Model.CashSummary)))
                return Strings.CashSummary;
            if (t.Equals(typeof(Manager.Model.CreditNote)))
                return Strings.CreditNote;
            if (t.Equals(typeof(Manager.Model.Customer)))
                return Strings.Customer;
            if (t.Equals(typeof(Manager.Model.CustomField)))
                return Strings.CustomField;
            if (t.Equals(typeof(Manager.Model.DebitNote)))
                return Strings.DebitNote;
            if (t.Equals(typeof(Manager.Model.DeliveryNote)))
                return Strings.DeliveryNote;
            if (t.Equals(typeof(Manager.Model.EmailSettings)))
                return Strings.EmailSettings;
            if (t.Equals(typeof(Manager.Model.EmailTemplate)))
                return Strings.EmailTemplate;
            if (t.Equals(typeof(Manager.Model.Employee)))
                return Strings.Employee;
            if (t.Equals(typeof(Manager.Model.ExchangeRates)))
                return Strings.ExchangeRates;
            if (t.Equals(typeof(Manager.Model.ExpenseClaim)))
                return Strings.ExpenseClaim;
            // The expense claims payer type gets the short Payer label.
            if (t.Equals(typeof(Manager.Model.ExpenseClaimsPayer)))
                return Strings.Payer;
            if (t.Equals(typeof(Manager.Model.ExpenseClaimsSummary)))
                return Strings.ExpenseClaimsSummary;
            if (t.Equals(typeof(Manager.Model.FixedAsset)))
                return Strings.FixedAsset;
            // Fixed asset depreciation uses the plain Depreciation label, while the intangible
            // asset amortization type below gets a label of its own.
            if (t.Equals(typeof(Manager.Model.FixedAssetDepreciation)))
                return Strings.Depreciation;
            if (t.Equals(typeof(Manager.Model.Folder)))
                return Strings.Folder;
            if (t.Equals(typeof(Manager.Model.GeneralLedgerSummary)))
                return Strings.General_Ledger_Summary;
            if (t.Equals(typeof(Manager.Model.GeneralLedgerTransactions)))
                return Strings.GeneralLedgerTransactions;
            if (t.Equals(typeof(Manager.Model.GoodsReceipt)))
                return Strings.GoodsReceipt;
            // InBuiltTaxCode and TaxCode both return the TaxCode label, so the two kinds of tax
            // code look alike by label.
            if (t.Equals(typeof(Manager.Model.InBuiltTaxCode)))
                return Strings.TaxCode;
            if (t.Equals(typeof(Manager.Model.IntangibleAsset)))
                return Strings.IntangibleAsset;
            if (t.Equals(typeof(Manager.Model.IntangibleAssetAmortization)))
                return Strings.IntangibleAssetAmortization;
            if (t.Equals(typeof(Manager.Model.InventoryItem)))
                return Strings.InventoryItem;
            if (t.Equals(typeof(Manager.Model.InventoryKit)))
                return Strings.InventoryKit;
            if (t.Equals(typeof(Manager.Model.InventoryLocation)))
                return Strings.InventoryLocation;
            if (t.Equals(typeof(Manager.Model.InventoryProfitMargin)))
                return Strings.InventoryProfitMargin;
            if (t.Equals(typeof(Manager.Model.InventoryQuantityMovement)))
                return Strings.InventoryQuantityMovement;
            if (t.Equals(typeof(Manager.Model.InventoryTransfer)))
                return Strings.InventoryTransfer;
            if (t.Equals(typeof(Manager.Model.InventoryWriteOff)))
                return Strings.InventoryWriteOff;
            if (t.Equals(typeof(Manager.Model.JournalEntry)))
                return Strings.Journal_entry;
            if (t.Equals(typeof(Manager.Model.LockDate)))
                return Strings.LockDate;
            // The Logo type is shown under the BusinessLogo label.
            if (t.Equals(typeof(Manager.Model.Logo)))
                return Strings.BusinessLogo;
            if (t.Equals(typeof(Manager.Model.NonInventoryItem)))
                return Strings.NonInventoryItem;
            // Bank payments and receipts share one BankTransaction label, just as CashPayment and
            // CashReceipt share CashTransaction further down.
            if (t.Equals(typeof(Manager.Model.BankPayment)))
                return Strings.BankTransaction;
            if (t.Equals(typeof(Manager.Model.BankReceipt)))
                return Strings.BankTransaction;
            if (t.Equals(typeof(Manager.Model.Payslip)))
                return Strings.Payslip;
            if (t.Equals(typeof(Manager.Model.PayslipContributionItem)))
                return Strings.PayslipContributionItem;
            if (t.Equals(typeof(Manager.Model.PayslipDeductionItem)))
                return Strings.PayslipDeductionItem;
            if (t.Equals(typeof(Manager.Model.PayslipEarningsItem)))
                return Strings.PayslipEarningsItem;
            if (t.Equals(typeof(Manager.Model.PayslipSummary)))
                return Strings.PayslipSummary;
            if (t.Equals(typeof(Manager.Model.ProductionOrder)))
                return Strings.ProductionOrder;
            if (t.Equals(typeof(Manager.Model.ProfitAndLossStatement)))
                return Strings.Profit_and_loss_statement;
            if (t.Equals(typeof(Manager.Model.ProfitAndLossStatementAccount)))
                return Strings.Account;
            if (t.Equals(typeof(Manager.Model.ProfitAndLossStatementControlAccount)))
                return Strings.Account;
            if (t.Equals(typeof(Manager.Model.ProfitAndLossStatementGroup)))
                return Strings.Group;
            // The subtotal row type is the one profit and loss statement part with a label other
            // than Account or Group.
            if (t.Equals(typeof(Manager.Model.ProfitAndLossStatementSubtotal)))
                return Strings.Subtotal;
            if (t.Equals(typeof(Manager.Model.PurchaseInvoice)))
                return Strings.PurchaseInvoice;
            // Both credit types, for purchase invoices and for sales invoices, return the bare
            // Credit label.
            if (t.Equals(typeof(Manager.Model.PurchaseInvoiceCredit)))
                return Strings.Credit;
            if (t.Equals(typeof(Manager.Model.PurchaseOrder)))
                return Strings.PurchaseOrder;
            if (t.Equals(typeof(Manager.Model.CashPayment)))
                return Strings.CashTransaction;
            if (t.Equals(typeof(Manager.Model.CashReceipt)))
                return Strings.CashTransaction;
            if (t.Equals(typeof(Manager.Model.RecurringPayslip)))
                return Strings.RecurringPayslip;
            if (t.Equals(typeof(Manager.Model.RecurringSalesInvoice)))
                return Strings.RecurringSalesInvoice;
            if (t.Equals(typeof(Manager.Model.SalesInvoice)))
                return Strings.SalesInvoice;
            if (t.Equals(typeof(Manager.Model.SalesInvoiceCredit)))
                return Strings.Credit;
            if (t.Equals(typeof(Manager.Model.SalesOrder)))
                return Strings.SalesOrder;
            if (t.Equals(typeof(Manager.Model.SalesQuote)))
                return Strings.SalesQuote;
            // StartDate and SummaryStartDate, tested a few lines apart, both return the StartDate
            // label.
            if (t.Equals(typeof(Manager.Model.StartDate)))
                return Strings.StartDate;
            if (t.Equals(typeof(Manager.Model.StatementOfChangesInEquity)))
                return Strings.StatementOfChangesInEquity;
            if (t.Equals(typeof(Manager.Model.SummaryStartDate)))
                return Strings.StartDate;
            if (t.Equals(typeof(Manager.Model.Supplier)))
                return Strings.Supplier;
            // The Tabs type is shown under the Customize label.
            if (t.Equals(typeof(Manager.Model.Tabs)))
                return Strings.Customize;
            if (t.Equals(typeof(Manager.Model.TaxAudit)))
                return Strings.Tax_Audit;
            if (t.Equals(typeof(Manager.Model.TaxCode)))
                return Strings.TaxCode;
            if (t.Equals(typeof(Manager.Model.TaxReconciliation)))
                return Strings.TaxReconciliation;
            if (t.Equals(typeof(Manager.Model.TaxSummary)))
                return Strings.Tax_summary;
            if (t.Equals(typeof(Manager.Model.TaxTransactions)))
                return Strings.TaxTransactions;
            if (t.Equals(typeof(Manager.Model.TrackingCode)))
                return Strings.TrackingCode;
            if (t.Equals(typeof(Manager.Model.TrackingExceptionReport)))
                return Strings.TrackingExceptionReport;
            // InterAccountTransfer is shown with the shorter Transfer label.
            if (t.Equals(typeof(Manager.Model.InterAccountTransfer)))
                return Strings.Transfer;
            if (t.Equals(typeof(Manager.Model.TrialBalance)))
                return Strings.Trial_balance;
            // WithholdingTaxReceipt gets the general Receipt label.
            if (t.Equals(typeof(Manager.Model.WithholdingTaxReceipt)))
                return Strings.Receipt;
            if (t.Equals(typeof(Manager.Model.WorkInProgressReport)))
                return Strings.Billable_time;

            // Fallback for every type not tested above, such as User, Business, Email, Attachment,
            // CashAccount, Language, every Model.Obsolete type and ObsoleteObject. It returns the
            // simple class name without its namespace, not a Strings label. For example,
            // typeof(Model.Obsolete.Obsolete2.SalesInvoice) gives "SalesInvoice", while the
            // SalesInvoice type under Model matched earlier and got Strings.SalesInvoice.
            return t.Name;
        }
    }
}
