/*
 * Collects the currencies, other than the entity's base currency, that are set on the entity's
 * customers, suppliers, employees, bank and cash accounts, journal entries, expense claims and
 * special accounts. It then returns the matching entries from the master currency list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;
using Manager.Model.Master;

namespace Manager.Query
{
    public static class Currencies
    {
        public static Model.Master.Currencies.Currency[] GetActiveForeignCurrencies(this ApplicationData objects, Guid entityId)         
        {
            var baseCurrency = objects.GetBaseCurrency(entityId);
            // Without a base currency no currency counts as foreign, so an empty array is returned
            // even when records carry currencies.
            if (!baseCurrency.HasValue)
                return new Model.Master.Currencies.Currency[0];
            var currencies = new List<Guid>();

            // Each of the eight queries keeps only records whose currency is set and differs from
            // the base currency, so the same currency id may be added many times before
            // deduplication.
            currencies.AddRange(objects.Get(entityId).OfType<Customer>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<Supplier>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<Employee>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<BankAccount>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<CashAccount>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<JournalEntry>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<ExpenseClaim>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));
            currencies.AddRange(objects.Get(entityId).OfType<SpecialAccount>().Where(x => x.Currency.HasValue && (x.Currency.Value != baseCurrency.Value)).Select(x => x.Currency.Value));

            var currenciesHash = new HashSet<Guid>(currencies.Distinct());

            // The result follows the order of Model.Master.Currencies.All, not the order in which
            // currencies were found, and a currency id missing from that list is dropped.
            return Model.Master.Currencies.All.Where(x => currenciesHash.Contains(x.Key)).ToArray();
        }
    }
}
