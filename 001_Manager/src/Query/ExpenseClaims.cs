/*
 * Builds a list of an entity's expense claims, newest first, with each claim's rounded total,
 * payer name and a category label made from its lines. GetExpenseClaims first maps the entity's
 * ledger accounts and records to display names, where a record is shown as its control account
 * name, a dash and its own name. It then walks the claims and passes each claim's lines, with the
 * item and account name maps, to GetCategories. The name maps are rebuilt on every call, and
 * nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Manager.Model;
using Manager.Model.Enums;
using Manager.Globalization;

using Manager.Model.Master;

namespace Manager.Query
{
    public static class ExpenseClaims
    {
        /// <summary>
        /// One row of the list; Currency holds the currency whose decimal digits were used to round
        /// Amount, and it is null when the entity has no base currency.
        /// </summary>
        public sealed class Item
        {
            public Guid Transaction;
            public DateTime Date;
            public Guid? Currency;
            public decimal Amount;
            public string Payer;
            public string Payee;
            public string Description;
            public string Reference;
            public string Category;

            public Dictionary<Guid, string> CustomFields;
        }

        public static Item[] GetExpenseClaims(this ApplicationData objects, Guid entityId)
        {
            var result = new List<Item>();
            var baseCurrency = objects.GetBaseCurrency(entityId);

            objects.GetStartDate(entityId);

            // Accounts are keyed by their Key so records can look up their control account;
            // ToDictionary throws if two accounts share a key.
            var accounts = GeneralLedgerAccounts2.GetAccounts(objects, entityId).ToDictionary(x => x.Key);

            var itemNameDict = new Dictionary<Guid, string>();
            var accountNames = new Dictionary<Guid, string>();

            // Only accounts that are not control accounts are named directly; control accounts
            // appear only as a prefix on the records beneath them.
            foreach (var account in accounts.Values
                .Where(x => x.ControlAccountType == null))
            {
                accountNames.Add(account.Key, account.Name);
            }

            foreach (var customer in objects.Get(entityId).OfType<Customer>())
            {
                var controlName = Strings.Accounts_receivable;
                // The default label is kept when the customer has no control account, when that
                // account is not among the entity's accounts, or when it is not a customers
                // control account; suppliers, special accounts and assets below follow the same
                // pattern.
                if (customer.ControlAccount.HasValue && accounts.ContainsKey(customer.ControlAccount.Value))
                {
                    var controlAccount = accounts[customer.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.Customers)
                        controlName = controlAccount.Name;
                }
                // Dictionary.Add throws on a repeated key, so record keys must differ from account
                // keys and from each other across every record type added here.
                accountNames.Add(customer.Key, controlName + " — " + customer.Name);
            }

            foreach (var supplier in objects.Get(entityId).OfType<Supplier>())
            {
                var controlName = Strings.Accounts_payable;
                if (supplier.ControlAccount.HasValue && accounts.ContainsKey(supplier.ControlAccount.Value))
                {
                    var controlAccount = accounts[supplier.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.Suppliers)
                        controlName = controlAccount.Name;
                }
                accountNames.Add(supplier.Key, controlName + " — " + supplier.Name);
            }

            foreach (var employee in objects.Get(entityId).OfType<Employee>())
            {
                // Employees, capital accounts and payers take the name of a fixed chart account
                // through the indexer, which throws KeyNotFoundException if that account is not
                // among the entity's accounts.
                var controlName = accounts[ChartOfAccounts.EmployeeClearingAccount].Name;
                accountNames.Add(employee.Key, controlName + " — " + employee.Name);
            }
            foreach (var capital in objects.Get(entityId).OfType<CapitalAccount>())
            {
                var controlName = accounts[ChartOfAccounts.CapitalAccounts].Name;
                accountNames.Add(capital.Key, controlName + " — " + capital.Name);
            }
            foreach (var payer in objects.Get(entityId).OfType<Model.ExpenseClaimsPayer>())
            {
                var controlName = accounts[ChartOfAccounts.ExpenseClaims].Name;
                accountNames.Add(payer.Key, controlName + " — " + payer.Name);
            }

            foreach (var special in objects.Get(entityId).OfType<SpecialAccount>())
            {
                var controlName = Strings.SpecialAccounts;
                if (special.ControlAccount.HasValue && accounts.ContainsKey(special.ControlAccount.Value))
                {
                    var controlAccount = accounts[special.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.SpecialAccounts)
                        controlName = controlAccount.Name;
                }
                accountNames.Add(special.Key, controlName + " — " + special.Name);
            }

            foreach (var fixedAsset in objects.Get(entityId).OfType<FixedAsset>())
            {
                var controlName = Strings.Fixed_assets;
                if (fixedAsset.ControlAccount.HasValue && accounts.ContainsKey(fixedAsset.ControlAccount.Value))
                {
                    var controlAccount = accounts[fixedAsset.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.FixedAssets)
                        controlName = controlAccount.Name;
                }
                accountNames.Add(fixedAsset.Key, controlName + " — " + fixedAsset.Name);
            }

            foreach (var intangibleAsset in objects.Get(entityId).OfType<IntangibleAsset>())
            {
                var controlName = Strings.Intangible_assets;
                if (intangibleAsset.ControlAccount.HasValue && accounts.ContainsKey(intangibleAsset.ControlAccount.Value))
                {
                    var controlAccount = accounts[intangibleAsset.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.IntangibleAssets)
                        controlName = controlAccount.Name;
                }
                accountNames.Add(intangibleAsset.Key, controlName + " — " + intangibleAsset.Name);
            }

            foreach (var inventoryItem in objects.Get(entityId).OfType<InventoryItem>())
            {
                var controlName = Strings.Inventory_on_hand;
                if (inventoryItem.ControlAccount.HasValue && accounts.ContainsKey(inventoryItem.ControlAccount.Value))
                {
                    var controlAccount = accounts[inventoryItem.ControlAccount.Value];
                    if (controlAccount.ControlAccountType == Model.Enums.ControlAccountType.InventoryItems)
                        controlName = controlAccount.Name;
                }
                accountNames.Add(inventoryItem.Key, controlName + " — " + inventoryItem.Name);
                // Inventory items go into both maps, so a line gets the same label whether it is
                // matched by its item or by its account.
                itemNameDict.Add(inventoryItem.Key, controlName + " — " + inventoryItem.Name);
            }

            foreach (var nonInv in objects.Get(entityId).OfType<NonInventoryItem>())
            {
                // Only purchase items whose purchase account exists get an entry. The label is
                // that account's name, or the suspense label when it is a control account, and
                // items without an entry fall back to the line's account in GetCategories.
                if (nonInv.IsPurchaseItem)
                {
                    if (nonInv.PurchaseAccount.HasValue && accounts.ContainsKey(nonInv.PurchaseAccount.Value))
                    {
                        var purchaseName = Strings.Suspense;
                        var purchaseAccount = accounts[nonInv.PurchaseAccount.Value];
                        if (!purchaseAccount.ControlAccountType.HasValue)
                            purchaseName = purchaseAccount.Name;
                        itemNameDict.Add(nonInv.Key, purchaseName);
                    }
                }
            }
            
            // Payer names are the plain record names, without the control account prefix used in
            // accountNames.
            var payerNameDict = new Dictionary<Guid, string>();
            foreach (var payer in objects.Get(entityId).OfType<ExpenseClaimsPayer>())
            {
                payerNameDict.Add(payer.Key, payer.Name);
            }
            foreach (var capital in objects.Get(entityId).OfType<CapitalAccount>())
            {
                payerNameDict.Add(capital.Key, capital.Name);
            }
            foreach (var employee in objects.Get(entityId).OfType<Employee>())
            {
                payerNameDict.Add(employee.Key, employee.Name);
            }

            // Claims are ordered by date, newest first; OrderByDescending is stable, so claims on
            // the same date keep the order in which the entity returns them.
            foreach (var expenseClaim in objects.Get(entityId).OfType<ExpenseClaim>().OrderByDescending(x => x.Date).ToArray())
            {
                // The claim's own currency is used only when the entity has a base currency. For
                // example, a claim in a foreign currency on an entity with no base currency gets a
                // null Currency, and its digits come from GetDecimalDigits(null).
                var round = baseCurrency;
                if (round.HasValue && expenseClaim.Currency.HasValue)
                    round = expenseClaim.Currency;
                var decimals = Model.Master.Currencies.GetDecimalDigits(round);

                var amount = decimal.Zero;
                foreach (var line in expenseClaim.Lines)
                {
                    // Each line is rounded before summing. With two decimal digits, an amount of
                    // 1.005 and a quantity of 3 give 3.015, which rounds away from zero to 3.02; a
                    // line without a quantity counts its amount once.
                    var amt = line.Amount;
                    if (line.Qty.HasValue)
                        amt = amt * line.Qty.Value;
                    amt = System.Math.Round(amt, decimals, MidpointRounding.AwayFromZero);
                    amount += amt;
                }

                // Payer is null when the claim names no payer, or when the payer is not an expense
                // claims payer, capital account or employee of this entity.
                result.Add(new Item()
                {
                    Amount = amount,
                    Payer = (expenseClaim.ExpenseClaimPayer.HasValue && payerNameDict.ContainsKey(expenseClaim.ExpenseClaimPayer.Value)) ? payerNameDict[expenseClaim.ExpenseClaimPayer.Value] : null,
                    Payee = expenseClaim.Payee,
                    Description = expenseClaim.Description,
                    Reference = expenseClaim.Reference,
                    Date = expenseClaim.Date,
                    Transaction = expenseClaim.Key,
                    Category = GetCategories(expenseClaim.Lines, itemNameDict, accountNames),
                    Currency = round,
                    CustomFields = expenseClaim.CustomFields
                });
            }

            return result.ToArray();
        }
        /// <summary>
        /// Builds one category label from a claim's lines, using the item and account name maps
        /// that GetExpenseClaims passes in.
        /// </summary>
        public static string GetCategories(TransactionLine[] lines, Dictionary<Guid, string> items, Dictionary<Guid, string> accounts)
        {
            var tokens = new List<string>();
            // A null line array gives an empty string.
            if (lines != null)
            {
                foreach (var line in lines)
                {
                    // Zero-amount lines add no label, even when their quantity is set.
                    if (line.Amount != decimal.Zero)
                    {
                        // The item name wins over the account name, and a line matched by neither
                        // is labelled suspense.
                        if (line.Item.HasValue && items.ContainsKey(line.Item.Value))
                        {
                            tokens.Add(items[line.Item.Value]);
                        }
                        else if (line.Account.HasValue && accounts.ContainsKey(line.Account.Value))
                        {
                            tokens.Add(accounts[line.Account.Value]);
                        }
                        else
                        {
                            tokens.Add(Strings.Suspense);
                        }
                    }
                }
            }
            // Distinct keeps the first occurrence of each label, so lines labelled Travel, Meals,
            // Travel give "Travel , Meals".
            return string.Join(" , ", tokens.Distinct().ToArray());
        }        
    }
}
