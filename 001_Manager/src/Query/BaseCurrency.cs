/*
 * Looks up the entity's base-currency setting object and returns its currency, or null when no
 * such setting is stored.
 */
namespace Manager.Query
{
    using System;
    using System.Linq;

    public static class BaseCurrency
    {
        /// <summary>
        /// Returns the base currency or null
        /// </summary>
        public static Guid? GetBaseCurrency(this ApplicationData objects, Guid entityId)
        {
            // SingleOrDefault throws if two matching settings exist.
            var language = objects.Get(entityId).OfType<Model.BaseCurrency>().SingleOrDefault(x => x.Key == Serialization.BaseCurrency);

            if (language == null)
                return null;

            return language.Currency;
        }
    }
}
