/*
 * Fixed GUID keys for the built-in ledger accounts, held as static fields that model code reads
 * when it needs one of these accounts rather than a user-created one. InterAccountTransfer, for
 * one, falls back to the Suspense key when a side of the transfer has no account set.
 */
using System;

namespace Manager.Model
{
    /// <summary>
    /// Keys of the built-in ledger accounts. Each value is stored in records as an account key, so it
    /// must never change.
    /// </summary>
    public static class ChartOfAccounts
    {
        /// <summary>
        /// Fields run alphabetically by name. A new built-in account needs its own freshly
        /// generated key. If two fields shared a value, postings meant for different accounts would
        /// land on one account key and could not be told apart.
        /// </summary>
        public static Guid AccountsPayable = new Guid("2075c1a7-4b33-4065-9f8d-83beeff26ccf");
        public static Guid AccountsReceivable = new Guid("abdae962-0105-4523-a91a-731f656ed600");
        public static Guid BillableExpensesAssetAccount = new Guid("42852bf1-7218-4cfa-bcfe-8fd9a7c86712");
        public static Guid BillableExpensesExpenseAccount = new Guid("fe6656d4-5949-4b66-8e14-e1c2ad58480c");
        public static Guid BillableExpensesIncomeAccount = new Guid("cd8dfc6b-c5e4-40b9-8cc4-9283ce362b2f");
        public static Guid BillableTimeInvoiced = new Guid("54b44ebb-9a32-4766-832c-229465ce0e22");
        public static Guid BillableTimeMovement = new Guid("1e6043f1-30e2-4b7c-966b-b5ee48ffd436");
        public static Guid BillableTimeUnbilled = new Guid("bfbb92a7-c5b1-4918-be0c-5c6e472151ca");
        /// <summary>
        /// This is not the same set as Manager.Model.Master.CapitalAccounts, which holds capital
        /// subaccount keys. Its ExpenseClaims key also differs from the ExpenseClaims account key
        /// declared below, so the two must not be swapped.
        /// </summary>
        public static Guid CapitalAccounts = new Guid("492f6435-876d-40e6-96cc-55d18b40bb55");
        public static Guid CashAtBank = new Guid("5d53ce65-91c5-4cf7-ab3d-65c3b7196a0f");
        public static Guid CashOnHand = new Guid("8f8d5268-87e4-4dab-ac82-e314bc77b703");
        public static Guid CurrencyGainLoss = new Guid("77b91be9-d472-461a-9a25-a44fc5d6aa57");
        public static Guid EmployeeClearingAccount = new Guid("adf8e504-252a-44a6-ac5c-2b924e6c3aae");
        public static Guid ExpenseClaims = new Guid("2883db92-76f8-4d46-9cb3-505f849478be");
        public static Guid FixedAssetDepreciation = new Guid("ad038452-6773-41be-86bb-9754d3b1861f");
        public static Guid FixedAssets = new Guid("064d002b-70dc-460e-8f4d-f008b27ff851");
        public static Guid FixedAssetsAccumulatedDepreciation = new Guid("3128e30c-8d55-4986-ab9f-2e313ac8518d");
        public static Guid FixedAssetsLossOnDisposal = new Guid("e1185b9f-2a7b-4afd-9343-8bf887cfb8c8");
        public static Guid IntangibleAssets = new Guid("2f394415-717f-4d44-b710-8a7391d7cd1c");
        public static Guid IntangibleAssetsAccumulatedAmortization = new Guid("a4e0cc02-3227-437b-9e26-ba80f9a4a533");
        public static Guid IntangibleAssetsAmortization = new Guid("4d4eb2f1-b45e-4397-99a1-7d58d177d26d");
        public static Guid IntangibleAssetsGainLossOnDisposal = new Guid("fd86320a-9df0-4037-8d10-845cc5b6232d");
        public static Guid InventoryOnHand = new Guid("bff0ab73-5823-45be-9ada-7ad5349fd172");
        public static Guid InventoryPurchases = new Guid("2c5febec-ffcf-4793-bd06-a9d22613e916");
        public static Guid InventorySales = new Guid("9b5e9633-3a4f-4ce4-9756-95fbcb300132");
        public static Guid LatePaymentFees = new Guid("5ace2f2c-91f5-4756-a86c-9f70159f2546");
        public static Guid PayrollLiabilities = new Guid("02002052-c11f-47b1-b0fd-9db4e21cf40f");
        public static Guid RetainedEarnings = new Guid("cf69f8bf-19a2-4c61-af04-e929dfc56768");
        public static Guid RoundingExpense = new Guid("3d40ad9f-3e79-4393-99fd-a6e0389a8d94");
        public static Guid SpecialAccounts = new Guid("225c9b4d-3ff9-4e56-994f-061b987333fa");
        public static Guid StartingBalanceEquity = new Guid("eefccafa-cf4a-4222-8226-60a2fe8c1725");
        /// <summary>
        /// InterAccountTransfer posts any side whose account is null to this key. For example,
        /// crediting 250 from an unset account posts -250 here, rounded with no currency, so every
        /// posting of the transfer still carries an account key.
        /// </summary>
        public static Guid Suspense = new Guid("d9bb6632-a54e-412d-8d3c-b7cdfa23ab16");
        public static Guid TaxLiability = new Guid("f4105446-737d-4b05-a833-c875b4d4abb9");
        public static Guid WagesAndSalaries = new Guid("a4f3217a-37fc-4deb-8c9a-b363e8e39a48");
        public static Guid WithholdingTax = new Guid("dc4c5b6f-1670-4cb5-be2c-327325e604eb");
        public static Guid WithholdingTaxReceivable = new Guid("4177d482-d6d9-4723-b2e1-ece67bff693b");
    }
}
