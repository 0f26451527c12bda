using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Obsolete.Obsolete16;

namespace Manager
{
    /// <summary>
    /// Runs once per entity, right after ApplicationData.Get loads it. The Schema record holds the
    /// version of the code that last opened the entity.
    /// </summary>
    public static class Upgrade
    {
        /// <summary>
        /// The schema version this code writes.
        /// </summary>
        public const int Version = 1;

        /// <summary>
        /// A newer schema stops the load. Otherwise uncleared receipts and payments, the retired
        /// kinds, are rewritten under the same key as bank receipts and payments not yet cleared,
        /// and the current version is saved.
        /// </summary>
        public static void Process(ApplicationData objects, Guid entityId)
        {
            Model.Object[] records = objects.Get(entityId);
            Schema schema = records.OfType<Schema>().SingleOrDefault(x => x.Key == Serialization.Schema);
            if (schema != null && schema.Version > Version)
                throw new InvalidOperationException(Strings.Upgrade_necessary);

            var upgraded = new List<Model.Object>();
            foreach (UnclearedReceipt r in records.OfType<UnclearedReceipt>())
                upgraded.Add(new BankReceipt { Key = r.Key, Date = r.Date, BankAccount = r.BankAccount, Description = r.Description, Lines = r.Lines, Reference = r.Reference, BankClearStatus = Model.Enums.BankClearStatus.NotCleared });
            foreach (UnclearedPayment p in records.OfType<UnclearedPayment>())
                upgraded.Add(new BankPayment { Key = p.Key, Date = p.Date, BankAccount = p.BankAccount, Description = p.Description, Lines = p.Lines, Reference = p.Reference, Payee = p.Payee, BankClearStatus = Model.Enums.BankClearStatus.NotCleared });

            if (schema == null || schema.Version != Version)
                upgraded.Add(new Schema { Key = Serialization.Schema, Version = Version });
            if (upgraded.Count > 0)
                objects.PutMany(entityId, upgraded.ToArray());
        }
    }
}
