/*
 * Reads the entity's start-date setting and returns its date, or null when the setting is absent
 * or holds no date.
 */
namespace Manager.Query
{
    using System;
    using System.Linq;

    public static class StartDate
    {
        /// <summary>
        /// Returns the start date
        /// </summary>
        public static DateTime? GetStartDate(this ApplicationData objects, Guid entityId)
        {
            // More than one matching setting makes SingleOrDefault throw.
            var startDate = objects.Get(entityId).OfType<Model.StartDate>().SingleOrDefault(x => x.Key == Serialization.StartDate);

            if (startDate != null && startDate.Date.HasValue)
            {
                return startDate.Date.Value;
            }

            return null;
        }
    }
}
