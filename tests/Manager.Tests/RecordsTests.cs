/*
 * Tests of record storage in ApplicationData, each run in its own TempFolder that is disposed at
 * the end. Fill builds a record of any stored type by reflection, giving every protobuf field a
 * non-default value, so a round trip through the files can be checked by comparing serialized
 * bytes. WriteOldFile and OldValue build files of the older dictionary layout; the tests expect a
 * new ApplicationData on that folder to move them into .manager files once, and to leave nothing
 * behind when one of them is cut short. Further tests cover hashes, damaged files, the token and
 * business name, memory-only data, copies, upgrades of retired kinds, the audit trail, and how
 * records report and repoint the keys they use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Manager.Model;
using Manager.Persistence;
using ProtoBuf;
using Xunit;

namespace Manager.Tests
{
    public class RecordsTests
    {
        /// <summary>
        /// Gives every stored field of the record a value that is not its default.
        /// </summary>
        static object Fill(Type type, int depth)
        {
            // A nullable type is filled as its underlying type, so a decimal? field gets 12.5
            // rather than null.
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null) return Fill(nullable, depth);
            if (type == typeof(string)) return "text";
            if (type == typeof(bool)) return true;
            if (type == typeof(int)) return 7;
            if (type == typeof(long)) return 7L;
            if (type == typeof(decimal)) return 12.5m;
            if (type == typeof(double)) return 2.5;
            if (type == typeof(Guid)) return new Guid("11111111-2222-3333-4444-555555555555");
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 2);
            if (type == typeof(byte[])) return new byte[] { 1, 2 };
            // An enum takes its last declared value; for ControlAccountType that is InventoryItems
            // (8), not the default BankAccounts (0).
            if (type.IsEnum) { Array values = Enum.GetValues(type); return values.GetValue(values.Length - 1); }
            // The simple types above are filled at any depth, but from depth 3 on, arrays,
            // dictionaries and classes are left null, which bounds the recursion for types that
            // contain themselves.
            if (depth > 2) return null;
            if (type.IsArray)
            {
                // A one-element array whose element is filled one level deeper.
                Array array = Array.CreateInstance(type.GetElementType(), 1);
                array.SetValue(Fill(type.GetElementType(), depth + 1), 0);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                // A dictionary with a single pair whose key and value are both filled one level
                // deeper.
                var dictionary = (System.Collections.IDictionary)Activator.CreateInstance(type);
                dictionary.Add(Fill(type.GetGenericArguments()[0], depth + 1), Fill(type.GetGenericArguments()[1], depth + 1));
                return dictionary;
            }
            // The true argument lets a non-public parameterless constructor be used. Only fields
            // marked ProtoMember, public or not, are filled; properties and unmarked fields keep
            // their defaults.
            object o = Activator.CreateInstance(type, true);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (field.GetCustomAttribute<ProtoMemberAttribute>() != null)
                    field.SetValue(o, Fill(field.FieldType, depth + 1));
            return o;
        }

        /// <summary>
        /// Every type Serialization registers, except Blob and the retired kinds in the
        /// Manager.Model.Obsolete namespaces.
        /// </summary>
        static Type[] StoredTypes()
        {
            return Serialization.GetTypes().Where(t => t != typeof(Blob) && !t.Namespace.StartsWith("Manager.Model.Obsolete")).ToArray();
        }

        [Fact]
        public void EveryStoredTypeIsARecordAndReadsBackWithItsFieldsAndKey()
        {
            // Blob rows are skipped by Get before the cast to Model.Object.
            Assert.All(Serialization.GetTypes().Where(t => t != typeof(Blob)), t => Assert.True(typeof(Model.Object).IsAssignableFrom(t), t.FullName));

            // Records are written through one ApplicationData and read through a new instance
            // opened on the same folder.
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid();
                Model.Object[] records = StoredTypes().Select(t => (Model.Object)Fill(t, 0)).ToArray();
                new ApplicationData(folder.Path).PutMany(entity, records);

                var read = new ApplicationData(folder.Path).Get(entity).ToDictionary(x => x.Key);
                Assert.All(records, r =>
                {
                    Assert.True(read.ContainsKey(r.Key), r.GetType().Name);
                    Assert.Equal(r.GetType(), read[r.Key].GetType());
                    // Comparing the serialized content bytes checks every stored field at once,
                    // nested lines included, without an equality method on each type.
                    Assert.Equal(Serialization.Serialize(r).Item2, Serialization.Serialize(read[r.Key]).Item2);
                });
            }
        }

        [Fact]
        public void RemovedRecordsStayGoneAndEveryChangeGivesANewHash()
        {
            using (var folder = new TempFolder())
            {
                var data = new ApplicationData(folder.Path);
                Guid entity = Guid.NewGuid();
                // The hash of an entity with nothing written; after a Put it must differ, and two
                // reads with no change in between must agree.
                Guid hash = data.GetHash(entity);
                Guid key = data.Put(entity, new Customer { Name = "Acme" });
                Guid afterPut = data.GetHash(entity);
                Assert.NotEqual(hash, afterPut);
                Assert.Equal(afterPut, data.GetHash(entity));

                // Remove alone must already change the hash; after Vacuum, a fresh instance must
                // find no Customer.
                data.Remove(entity, key);
                Assert.NotEqual(afterPut, data.GetHash(entity));
                data.Vacuum(entity);
                Assert.Empty(new ApplicationData(folder.Path).Get(entity).OfType<Customer>());
            }
        }

        [Fact]
        public void ADamagedFileRaisesTheIntegrityError()
        {
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid();
                new ApplicationData(folder.Path).Put(entity, new Customer { Name = "Acme" });
                // The entity's file is named by its key in the "N" form (32 hex digits, no
                // hyphens) with the .manager extension.
                string file = Path.Combine(folder.Path, entity.ToString("N") + ".manager");
                byte[] bytes = File.ReadAllBytes(file);
                // Every byte from offset 100 on is overwritten; the first 100 bytes, the size of a
                // SQLite database header, are kept, so the damage is in the pages that follow, and
                // Get must raise a SQLiteException.
                for (int i = 100; i < bytes.Length; i++)
                    bytes[i] = 0x5a;
                File.WriteAllBytes(file, bytes);

                Assert.ThrowsAny<SQLite.SQLiteException>(() => new ApplicationData(folder.Path).Get(entity));
            }
        }

        [Fact]
        public void BusinessNameAndCustomerTokenComeFromTheDataFolder()
        {
            using (var folder = new TempFolder())
            {
                var data = new ApplicationData(folder.Path);
                // The instance was made before the token file existed, yet at the end it must
                // return "abc", so the test expects the token to be read when the property is
                // asked for.
                Assert.Null(data.CustomerToken);
                File.WriteAllText(Path.Combine(folder.Path, "token"), "abc");
                Guid entity = Guid.NewGuid();
                // Business records are stored under the entity Guid.Empty, each with the
                // business's own key as its Key; GetBusinessName looks the name up by that key.
                data.Put(Guid.Empty, new Business { Key = entity, Name = "Acme Ltd" });

                Assert.Equal("Acme Ltd", new ApplicationData(folder.Path).GetBusinessName(entity));
                Assert.Equal("abc", data.CustomerToken);
            }
        }

        [Fact]
        public void MemoryOnlyDataKeepsRecordsWithoutAFolder()
        {
            // A null folder keeps everything in memory, and Put, Remove and Vacuum behave as they
            // do with files.
            var data = new ApplicationData(null);
            Guid entity = Guid.NewGuid();
            Guid key = data.Put(entity, new Customer { Name = "Acme" });
            Assert.Equal("Acme", data.Get(entity).OfType<Customer>().Single(x => x.Key == key).Name);
            data.Remove(entity, key);
            data.Vacuum(entity);
            Assert.Empty(data.Get(entity).OfType<Customer>());

            // Get reads a whole snapshot while another thread writes the same business.
            var writer = System.Threading.Tasks.Task.Run(() =>
            {
                // The background task writes 5000 customers while the loop below keeps reading the
                // same business.
                for (int i = 0; i < 5000; i++)
                    data.Put(entity, new Customer { Name = "C" + i });
            });
            // Each Get taken during the writes must hold no null entry, however far the writer has
            // got.
            while (!writer.IsCompleted)
                Assert.DoesNotContain(null, data.Get(entity));
            writer.Wait();
            // The earlier customer was removed and vacuumed, so exactly the 5000 written customers
            // remain.
            Assert.Equal(5000, data.Get(entity).OfType<Customer>().Count());
        }

        [Fact]
        public void ACopyKeepsTypeFieldsAndKeyAndDisplayNamesFollowStrings()
        {
            var invoice = new PurchaseInvoice { Key = Guid.NewGuid(), Reference = "P1", Lines = new[] { new TransactionLine { Amount = 5, Description = "Paper" } } };
            // The copy must be a separate object that keeps the key and the field values,
            // including those of the nested lines.
            var copy = (PurchaseInvoice)invoice.DeepClone2();
            Assert.NotSame(invoice, copy);
            Assert.Equal(invoice.Key, copy.Key);
            Assert.Equal("P1", copy.Reference);
            Assert.Equal("Paper", copy.Lines.Single().Description);

            Assert.Equal(Globalization.Strings.PurchaseInvoice, Serialization.GetDisplayName(typeof(PurchaseInvoice)));
            // A type's display name can be a string other than its own name: this control account
            // shows as Strings.Account.
            Assert.Equal(Globalization.Strings.Account, Serialization.GetDisplayName(typeof(ProfitAndLossStatementControlAccount)));
            // Schema has no display string, so its type name is returned.
            Assert.Equal("Schema", Serialization.GetDisplayName(typeof(Schema)));
            Assert.Equal(typeof(Customer), Serialization.GetTypeByGuid(Serialization.GetGuidByType(typeof(Customer))));
            // A random guid is not the id of any stored type, so the lookup gives null rather than
            // throwing.
            Assert.Null(Serialization.GetTypeByGuid(Guid.NewGuid()));
        }

        /// <summary>
        /// Writes a dictionary file of the older layout: the marker, then per entry the key, the
        /// length and the bytes.
        /// </summary>
        static void WriteOldFile(string path, Dictionary<Guid, byte[]> entries)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(System.Text.Encoding.ASCII.GetBytes("PDIC"));
                foreach (var entry in entries)
                {
                    writer.Write(entry.Key.ToByteArray());
                    // BinaryWriter writes the int as 4 little-endian bytes, matching what
                    // PersistentDictionary reads back with ReadInt32.
                    writer.Write(entry.Value.Length);
                    writer.Write(entry.Value);
                }
            }
        }

        /// <summary>
        /// A value in the older layout is the 16-byte type id followed by the content bytes, so a
        /// record with n content bytes takes 16 + n bytes.
        /// </summary>
        static byte[] OldValue(Model.Object record)
        {
            Tuple<Guid, byte[]> tuple = Serialization.Serialize(record);
            return tuple.Item1.ToByteArray().Concat(tuple.Item2).ToArray();
        }

        [Fact]
        public void AnOlderDataFolderMovesIntoManagerFilesOnce()
        {
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid(), other = Guid.NewGuid(), customer = Guid.NewGuid(), blob = Guid.NewGuid();
                // The older layout used a folder named by the entity's key in hyphenated form;
                // inside it, the file named Guid.Empty in "N" form holds the records and any other
                // file named by a guid is a blob whose bytes become its Content.
                string entityFolder = Path.Combine(folder.Path, entity.ToString());
                Directory.CreateDirectory(entityFolder);
                WriteOldFile(Path.Combine(entityFolder, Guid.Empty.ToString("N")), new Dictionary<Guid, byte[]> { { customer, OldValue(new Customer { Name = "Acme" }) } });
                File.WriteAllBytes(Path.Combine(entityFolder, blob.ToString()), new byte[] { 9, 8, 7 });
                // A plain file named by a key at the top level holds that entity's records, and
                // the Guid.Empty file beside it holds the businesses.
                WriteOldFile(Path.Combine(folder.Path, other.ToString()), new Dictionary<Guid, byte[]> { { Guid.NewGuid(), OldValue(new Supplier { Name = "Parts Co" }) } });
                WriteOldFile(Path.Combine(folder.Path, Guid.Empty.ToString("N")), new Dictionary<Guid, byte[]> { { entity, OldValue(new Business { Name = "Acme Ltd" }) } });

                var data = new ApplicationData(folder.Path);
                Assert.Equal("Acme", data.Get(entity).OfType<Customer>().Single(x => x.Key == customer).Name);
                Assert.Equal("Parts Co", data.Get(other).OfType<Supplier>().Single().Name);
                Assert.Equal("Acme Ltd", data.GetBusinessName(entity));
                using (var ds = data.SQLiteConnection(entity))
                    Assert.Equal(new byte[] { 9, 8, 7 }, ds.Find<ApplicationData.Blob>(blob).Content);

                // Once the Guid.Empty file exists, the old files are not read again.
                File.Delete(Path.Combine(folder.Path, other.ToString("N") + ".manager"));
                // The old file of the other entity is still on disk, so an empty result shows it
                // was not moved a second time.
                Assert.Empty(new ApplicationData(folder.Path).Get(other).OfType<Supplier>());
            }
        }

        [Fact]
        public void AnOldFileThatCannotBeReadStopsTheOpenAndIsReadOnTheNextOne()
        {
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid(), customer = Guid.NewGuid();
                string entityFolder = Path.Combine(folder.Path, entity.ToString());
                Directory.CreateDirectory(entityFolder);
                string entityFile = Path.Combine(entityFolder, Guid.Empty.ToString("N"));
                string businessesFile = Path.Combine(folder.Path, Guid.Empty.ToString("N"));
                var customers = new Dictionary<Guid, byte[]> { { customer, OldValue(new Customer { Name = "Acme" }) } };
                var businesses = new Dictionary<Guid, byte[]> { { entity, OldValue(new Business { Name = "Acme Ltd" }) } };

                // An entity's file and the businesses' file, each cut short in turn.
                WriteOldFile(entityFile, customers);
                // Dropping the last 10 bytes ends the file inside the customer's value, which
                // raises FileCorruptedException.
                File.WriteAllBytes(entityFile, File.ReadAllBytes(entityFile).SkipLast(10).ToArray());
                WriteOldFile(businessesFile, businesses);
                Assert.Throws<FileCorruptedException>(() => new ApplicationData(folder.Path));
                // The failed open must leave no .manager file, so the move is not counted as done.
                Assert.Empty(Directory.GetFiles(folder.Path, "*.manager"));

                // Now only the businesses' file is cut short, and the open must fail again.
                WriteOldFile(entityFile, customers);
                File.WriteAllBytes(businessesFile, File.ReadAllBytes(businessesFile).SkipLast(10).ToArray());
                Assert.Throws<FileCorruptedException>(() => new ApplicationData(folder.Path));

                // With both files whole, the open succeeds and reads both, so the two failures
                // above left nothing that stops the move.
                WriteOldFile(businessesFile, businesses);
                var data = new ApplicationData(folder.Path);
                Assert.Equal("Acme", data.Get(entity).OfType<Customer>().Single().Name);
                Assert.Equal("Acme Ltd", data.GetBusinessName(entity));
            }
        }

        [Fact]
        public void AnOldFileNotInTheLayoutIsInvalidAndOneCutShortIsCorrupted()
        {
            using (var folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, "old");
                // The first four bytes, "not ", are not the PDIC marker, so the file is invalid.
                File.WriteAllText(path, "not a dictionary");
                Assert.Throws<FileInvalidException>(() => new PersistentDictionary(path));

                // One entry of 40 bytes makes a 64-byte file (4 + 16 + 4 + 40); cut to 54, 50
                // bytes follow the marker, enough for the key and length, but only 30 of the 40
                // value bytes remain, so the file is corrupted.
                WriteOldFile(path, new Dictionary<Guid, byte[]> { { Guid.NewGuid(), new byte[40] } });
                byte[] bytes = File.ReadAllBytes(path);
                File.WriteAllBytes(path, bytes.Take(bytes.Length - 10).ToArray());
                Assert.Throws<FileCorruptedException>(() => new PersistentDictionary(path));
            }
        }

        [Fact]
        public void RetiredUnclearedReceiptsAndPaymentsComeBackAsBankDocuments()
        {
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid(), receipt = Guid.NewGuid(), payment = Guid.NewGuid();
                // The retired records are inserted straight into the entity's table, bypassing
                // Put, as rows of their stored type ids.
                using (var ds = new ApplicationData(folder.Path).SQLiteConnection(entity))
                {
                    foreach (var record in new Model.Object[] {
                        new Model.Obsolete.Obsolete16.UnclearedReceipt { Key = receipt, Reference = "R1", Date = new DateTime(2020, 1, 1) },
                        new Model.Obsolete.Obsolete16.UnclearedPayment { Key = payment, Payee = "Bob" } })
                    {
                        Tuple<Guid, byte[]> tuple = Serialization.Serialize(record);
                        ds.Insert(new ApplicationData.Object { Key = record.Key, ContentType = tuple.Item1, Content = tuple.Item2 });
                    }
                }

                // Get runs the upgrade, which rewrites each retired record under the same key as a
                // bank document that is not yet cleared.
                var records = new ApplicationData(folder.Path).Get(entity);
                BankReceipt bankReceipt = records.OfType<BankReceipt>().Single(x => x.Key == receipt);
                Assert.Equal("R1", bankReceipt.Reference);
                Assert.Equal(Model.Enums.BankClearStatus.NotCleared, bankReceipt.BankClearStatus);
                Assert.Equal("Bob", records.OfType<BankPayment>().Single(x => x.Key == payment).Payee);
                // A fresh instance still finds no retired receipt, so the rewrite was saved and
                // replaced the old row.
                Assert.Empty(new ApplicationData(folder.Path).Get(entity).OfType<Model.Obsolete.Obsolete16.UnclearedReceipt>());
                Assert.Equal(Upgrade.Version, records.OfType<Schema>().Single().Version);
            }
        }

        [Fact]
        public void AFileOfANewerVersionStopsTheLoad()
        {
            using (var folder = new TempFolder())
            {
                Guid entity = Guid.NewGuid();
                // The Schema record is put under its fixed key with a version one above what this
                // code writes.
                new ApplicationData(folder.Path).Put(entity, new Schema { Key = Serialization.Schema, Version = Upgrade.Version + 1 });

                var data = new ApplicationData(folder.Path);
                var error = Assert.ThrowsAny<Exception>(() => data.Get(entity));
                Assert.Equal(Globalization.Strings.Upgrade_necessary, error.Message);
                // The refused load leaves nothing cached: the second Get and a Put refuse too.
                Assert.Equal(Globalization.Strings.Upgrade_necessary, Assert.ThrowsAny<Exception>(() => data.Get(entity)).Message);
                Assert.Equal(Globalization.Strings.Upgrade_necessary, Assert.ThrowsAny<Exception>(() => data.Put(entity, new Schema())).Message);
            }
        }

        [Fact]
        public void AuditTrailEntriesReadBackByBusinessUserAndObject()
        {
            using (var folder = new TempFolder())
            {
                Guid business = Guid.NewGuid(), user = Guid.NewGuid(), record = Guid.NewGuid();
                // The audit trail has its own connection, separate from any business; the second
                // entry has unrelated ids and must not match the query below.
                using (var ds = new ApplicationData(folder.Path).SQLiteConnectionForAuditTrail())
                {
                    ds.Insert(new ApplicationData.Entry { Key = Guid.NewGuid(), Timestamp = DateTime.UtcNow, User = user, Business = business, Object = record, Action = ApplicationData.EventAction.Update, Message = "changed" });
                    ds.Insert(new ApplicationData.Entry { Key = Guid.NewGuid(), Timestamp = DateTime.UtcNow, User = Guid.NewGuid(), Business = Guid.NewGuid(), Object = Guid.NewGuid() });
                }
                // A new instance reads the entries back, so they were stored rather than held by
                // the first connection.
                using (var ds = new ApplicationData(folder.Path).SQLiteConnectionForAuditTrail())
                {
                    var entry = ds.Table<ApplicationData.Entry>().Where(x => x.Business == business && x.User == user && x.Object == record).Single();
                    Assert.Equal(ApplicationData.EventAction.Update, entry.Action);
                    Assert.Equal("changed", entry.Message);
                }
            }
        }

        [Fact]
        public void RecordsReportAndRepointTheirUses()
        {
            Guid customer = Guid.NewGuid(), account = Guid.NewGuid(), item = Guid.NewGuid(), other = Guid.NewGuid(), bank = Guid.NewGuid();
            var entry = new JournalEntry { Lines = new[] { new TransactionLine { Account = account }, new TransactionLine { Item = item } } };
            var receipt = new BankReceipt { BankAccount = bank, Lines = new[] { new TransactionLine { Account = customer } } };
            var invoice = new PurchaseInvoice { From = customer, Lines = new[] { new TransactionLine { Item = item } } };

            // Contains looks at a document's own references (bank account, From, To) and at every
            // key of every line.
            Assert.True(entry.Contains(account));
            Assert.True(receipt.Contains(customer));
            Assert.True(receipt.Contains(bank));
            // Without a bank or cash account, the lines are still checked.
            Assert.True(new BankReceipt { Lines = receipt.Lines }.Contains(customer));
            Assert.True(new BankPayment { Lines = receipt.Lines }.Contains(customer));
            Assert.True(new CashReceipt { Lines = receipt.Lines }.Contains(customer));
            Assert.True(new CashPayment { Lines = receipt.Lines }.Contains(customer));
            Assert.True(invoice.Contains(customer));
            Assert.True(new SalesInvoice { To = customer }.Contains(customer));
            Assert.False(invoice.Contains(other));

            // Replace returns true when it changed a reference; afterwards the old key is gone and
            // the new one is found.
            Assert.True(entry.Replace(item, other));
            Assert.True(entry.Contains(other));
            Assert.False(entry.Contains(item));
            Assert.True(invoice.Replace(item, other));
            // The second Replace on the invoice finds the item no longer there and returns false,
            // as does a customer with nothing to repoint.
            Assert.False(invoice.Replace(item, other));
            Assert.False(new Customer().Replace(item, other));
        }
    }
}
