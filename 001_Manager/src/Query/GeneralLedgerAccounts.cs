/*
 * Gathers every general ledger account an entity can post to into one list of key and display name
 * pairs. The entity's own balance sheet and profit and loss accounts come first, then a fixed set
 * of built-in accounts with localized default names. A dictionary built over that list lets
 * control account records replace those names. Because Item is a class, the renames show up in the
 * returned array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;

using Strings = Manager.Globalization.Strings;

namespace Manager.Query
{
  public static class GeneralLedgerAccounts
  {
    /// <summary>
    /// User accounts come in the order the store yields them, followed by the built-in accounts in
    /// the order added below. The array is never empty, since the built-in entries are always
    /// appended.
    /// </summary>
    public static Item[] GetAllGeneralLedgerAccounts(this ApplicationData objects, Guid entityId)
    {
      var items = new List<Item>();

      foreach (var item in objects.Get(entityId).OfType<BalanceSheetAccount>())
      {
        items.Add(new Item { Key = item.Key, Name = item.Name });
      }

      foreach (var item in objects.Get(entityId).OfType<ProfitAndLossStatementAccount>())
      {
        items.Add(new Item { Key = item.Key, Name = item.Name });
      }

      // Built-in accounts are keyed by ChartOfAccounts constants and named from the localized
      // Strings resources. Each name is only a default until a matching control account supplies
      // one.
      items.Add(new Item { Key = ChartOfAccounts.Suspense, Name = Strings.Suspense });
      items.Add(new Item { Key = ChartOfAccounts.StartingBalanceEquity, Name = Strings.StartingBalanceEquity });
      items.Add(new Item { Key = ChartOfAccounts.CurrencyGainLoss, Name = Strings.CurrencyGainsLosses });
      items.Add(new Item { Key = ChartOfAccounts.CashAtBank, Name = Strings.CashAtBank });
      items.Add(new Item { Key = ChartOfAccounts.CashOnHand, Name = Strings.CashOnHand });
      items.Add(new Item { Key = ChartOfAccounts.AccountsReceivable, Name = Strings.Accounts_receivable });
      items.Add(new Item { Key = ChartOfAccounts.AccountsPayable, Name = Strings.Accounts_payable });
      items.Add(new Item { Key = ChartOfAccounts.TaxLiability, Name = Strings.TaxPayable });
      items.Add(new Item { Key = ChartOfAccounts.BillableExpensesAssetAccount, Name = Strings.Billable_expenses });
      items.Add(new Item { Key = ChartOfAccounts.BillableExpensesIncomeAccount, Name = Strings.Billable_expenses_markup });
      items.Add(new Item { Key = ChartOfAccounts.BillableExpensesExpenseAccount, Name = Strings.Billable_expenses_unrecoverable });
      items.Add(new Item { Key = ChartOfAccounts.FixedAssetDepreciation, Name = Strings.Fixed_assets_depreciation });
      items.Add(new Item { Key = ChartOfAccounts.FixedAssets, Name = Strings.Fixed_assets });
      items.Add(new Item { Key = ChartOfAccounts.FixedAssetsAccumulatedDepreciation, Name = Strings.FixedAssetsAccumulatedDepreciation });
      items.Add(new Item { Key = ChartOfAccounts.FixedAssetsLossOnDisposal, Name = Strings.FixedAssetsLossOnDisposal });
      items.Add(new Item { Key = ChartOfAccounts.BillableTimeInvoiced, Name = Strings.Billable_time_invoiced });
      items.Add(new Item { Key = ChartOfAccounts.BillableTimeMovement, Name = Strings.BillableTime_Movement });
      items.Add(new Item { Key = ChartOfAccounts.BillableTimeUnbilled, Name = Strings.Billable_time });
      items.Add(new Item { Key = ChartOfAccounts.CapitalAccounts, Name = Strings.CapitalAccounts });
      items.Add(new Item { Key = ChartOfAccounts.InventoryOnHand, Name = Strings.Inventory_on_hand });
      items.Add(new Item { Key = ChartOfAccounts.InventorySales, Name = Strings.InventorySales });
      items.Add(new Item { Key = ChartOfAccounts.InventoryPurchases, Name = Strings.InventoryCost });
      items.Add(new Item { Key = ChartOfAccounts.WagesAndSalaries, Name = Strings.WagesAndSalaries });
      items.Add(new Item { Key = ChartOfAccounts.PayrollLiabilities, Name = Strings.PayrollLiabilities });
      items.Add(new Item { Key = ChartOfAccounts.EmployeeClearingAccount, Name = Strings.EmployeeClearingAccount });
      items.Add(new Item { Key = ChartOfAccounts.ExpenseClaims, Name = Strings.Expense_claims });
      items.Add(new Item { Key = ChartOfAccounts.RoundingExpense, Name = Strings.RoundingExpense });
      items.Add(new Item { Key = ChartOfAccounts.RetainedEarnings, Name = Strings.Retained_earnings });
      items.Add(new Item { Key = ChartOfAccounts.IntangibleAssets, Name = Strings.Intangible_assets });
      items.Add(new Item { Key = ChartOfAccounts.IntangibleAssetsAmortization, Name = Strings.IntangibleAssetsAmortization });
      items.Add(new Item { Key = ChartOfAccounts.IntangibleAssetsAccumulatedAmortization, Name = Strings.IntangibleAssetsAccumulatedAmortization });
      items.Add(new Item { Key = ChartOfAccounts.IntangibleAssetsGainLossOnDisposal, Name = Strings.IntangibleAssetsLossOnDisposal });
      items.Add(new Item { Key = ChartOfAccounts.LatePaymentFees, Name = Strings.LatePaymentFees });

      items.Add(new Item { Key = ChartOfAccounts.WithholdingTaxReceivable, Name = Strings.WithholdingTaxReceivable });
      items.Add(new Item { Key = ChartOfAccounts.WithholdingTax, Name = Strings.WithholdingTax });

      // SpecialAccounts is added last, so it ends the returned array.
      items.Add(new Item { Key = ChartOfAccounts.SpecialAccounts, Name = Strings.SpecialAccounts });

      // ToDictionary throws ArgumentException if any two items share a Key. A user account whose
      // key equals a built-in key therefore makes the whole call fail rather than appearing twice.
      // The dictionary values are the same Item objects held in the list.
      var d = items.ToDictionary(x => x.Key);

      // A balance sheet control account renames whichever entry has the same key. For example, one
      // keyed ChartOfAccounts.CashAtBank with Name "Bank" turns that entry's name from
      // Strings.CashAtBank into "Bank".
      foreach (var item in objects.Get(entityId).OfType<BalanceSheetControlAccount>().ToArray())
      {
        // Null, empty or whitespace names keep the current name. Control accounts whose key is not
        // in the list are skipped, not added.
        if (!string.IsNullOrWhiteSpace(item.Name) && d.ContainsKey(item.Key))
        {
          d[item.Key].Name = item.Name;
        }
      }

      // Profit and loss control accounts apply the same rule after the balance sheet ones, so if
      // both carry a name for one key, this loop's name wins.
      foreach (var item in objects.Get(entityId).OfType<ProfitAndLossStatementControlAccount>().ToArray())
      {
        if (!string.IsNullOrWhiteSpace(item.Name) && d.ContainsKey(item.Key))
        {
          d[item.Key].Name = item.Name;
        }
      }

      // The list, not the dictionary, is returned so insertion order is kept. Names changed
      // through the dictionary are already on these shared objects.
      return items.ToArray();
    }

    /// <summary>
    /// The renaming above relies on Item being a reference type with mutable fields, shared by the
    /// list and the dictionary.
    /// </summary>
    public class Item
    {
      public Guid Key;
      public string Name;
    }
  }
}
