/*
 * Keeps each entity's objects in its own SQLite file under a base directory, named by the entity
 * Guid in N format with a .manager extension, and caches them in memory after the first load. The
 * constructor first migrates older data: Guid-named subdirectories and Guid-named top-level files
 * read through PersistentDictionary are copied into new databases. Get loads, integrity-checks,
 * deserializes and upgrades an entity once. PutMany, Remove and Vacuum call Get first so the cache
 * exists, then lock that entity's dictionary while they write the file and the cache. Each change
 * replaces the entity's hash Guid, which GetHash hands out.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Manager.Model;
using Manager.Persistence;

namespace Manager
{
    public sealed class ApplicationData
    {
        /// <summary>
        /// Null means memory-only: the constructor skips all file work, and Get, PutMany, Remove
        /// and Vacuum open no database.
        /// </summary>
        public string BaseDirectory { get; private set; }

        public ApplicationData(string baseDirectory)
        {
            BaseDirectory = baseDirectory;
            if (baseDirectory != null)
            {
                if (!Directory.Exists(baseDirectory))
                    Directory.CreateDirectory(baseDirectory);

                // Migration runs only while the Guid.Empty database is absent. That file is
                // written last, and each file is moved into place only once its import is
                // committed, so a failed or interrupted run is retried on the next start.
                if (!File.Exists(Path.Combine(BaseDirectory, Guid.Empty.ToString("N") + ".manager")))
                {
                    // First pass: a subdirectory whose name parses as a Guid and has no matching
                    // .manager file is imported, but only if it holds a file named after
                    // Guid.Empty in N format.
                    foreach (string directory in Directory.GetDirectories(BaseDirectory))
                    {
                        string directoryName = Path.GetFileName(directory);
                        Guid entityGuid;
                        if (Guid.TryParse(directoryName, out entityGuid))
                        {
                            if (!File.Exists(Path.Combine(BaseDirectory, entityGuid.ToString("N") + ".manager")))
                            {
                                string oldFormatFile = Path.Combine(directory, Guid.Empty.ToString("N"));
                                if (File.Exists(oldFormatFile))
                                {
                                    // The import goes into a database under a fresh random name,
                                    // so a half-written file never carries the entity's final
                                    // name.
                                    Guid importGuid = Guid.NewGuid();
                                    using (SQLiteConnection ds = SQLiteConnection(importGuid))
                                    {
                                        ds.BeginTransaction();

                                        try
                                        {
                                            using (PersistentDictionary d = new PersistentDictionary(oldFormatFile))
                                            {
                                                foreach (Guid key in d.Keys)
                                                {
                                                    // Each stored value is a 16-byte content-type Guid
                                                    // followed by the serialized content; for example, a
                                                    // 100-byte value gives a Guid from bytes 0 to 15 and
                                                    // 84 content bytes. A value shorter than 16 bytes
                                                    // makes Array.Copy throw, which rolls back the whole
                                                    // import.
                                                    byte[] value = d.Get(key);
                                                    byte[] ct = new byte[16];
                                                    Array.Copy(value, 0, ct, 0, ct.Length);
                                                    Guid contentType = new Guid(ct);
                                                    byte[] bytes = new byte[value.Length - 16];
                                                    Array.Copy(value, 16, bytes, 0, bytes.Length);
                                                    ds.Insert(new ApplicationData.Object()
                                                    {
                                                        Key = key,
                                                        ContentType = contentType,
                                                        Content = bytes
                                                    });
                                                }
                                                d.Close();
                                            }

                                            // Every other Guid-named file in the subdirectory is
                                            // copied byte for byte as a Blob row keyed by its
                                            // name; files whose names are not Guids are ignored.
                                            foreach (string file in Directory.GetFiles(directory))
                                            {
                                                if (Path.GetFileName(file) == Guid.Empty.ToString("N"))
                                                    continue;
                                                Guid blobGuid;
                                                if (Guid.TryParse(Path.GetFileName(file), out blobGuid))
                                                {
                                                    ds.Insert(new ApplicationData.Blob()
                                                    {
                                                        Key = blobGuid,
                                                        Content = File.ReadAllBytes(file)
                                                    });
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Closing comes before File.Delete because the
                                            // connection still has the temporary file open;
                                            // rethrowing aborts the constructor.
                                            ds.Rollback();
                                            ds.Close();
                                            File.Delete(Path.Combine(BaseDirectory, importGuid.ToString("N") + ".manager"));
                                            throw;
                                        }

                                        ds.Commit();
                                    }
                                    // Runs after the using block has disposed the connection; this
                                    // rename is what marks the entity as migrated.
                                    File.Move(Path.Combine(BaseDirectory, importGuid.ToString("N") + ".manager"), Path.Combine(BaseDirectory, entityGuid.ToString("N") + ".manager"));
                                }
                            }
                        }
                    }

                    // Second pass over top-level files. OrderBy on a bool puts false first, so a
                    // name ending in the Guid.Empty N form sorts after the rest, and its .manager
                    // file, the one the check above looks for, is created last.
                    string[] legacyFiles = Directory.GetFiles(BaseDirectory).OrderBy(x => x.EndsWith("00000000-0000-0000-0000-000000000000.manager")).ThenBy(x => x.EndsWith("00000000000000000000000000000000")).ToArray();
                    foreach (string file in legacyFiles)
                    {
                        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file);
                        Guid guid;
                        // Guid.TryParse accepts several formats, but the target name is always
                        // rebuilt in N format. Existing .manager files parse to their own Guid and
                        // are skipped by the next check, as is any entity the first pass already
                        // produced.
                        if (Guid.TryParse(fileNameWithoutExtension, out guid))
                        {
                            if (!File.Exists(Path.Combine(BaseDirectory, guid.ToString("N") + ".manager")))
                            {
                                Guid importGuid = Guid.NewGuid();
                                using (SQLiteConnection ds = SQLiteConnection(importGuid))
                                {
                                    ds.BeginTransaction();

                                    try
                                    {
                                        using (PersistentDictionary d = new PersistentDictionary(file))
                                        {
                                            foreach (Guid key in d.Keys)
                                            {
                                                byte[] value = d.Get(key);
                                                byte[] ct = new byte[16];
                                                Array.Copy(value, 0, ct, 0, ct.Length);
                                                Guid contentType = new Guid(ct);
                                                byte[] bytes = new byte[value.Length - 16];
                                                Array.Copy(value, 16, bytes, 0, bytes.Length);
                                                ds.Insert(new ApplicationData.Object()
                                                {
                                                    Key = key,
                                                    ContentType = contentType,
                                                    Content = bytes
                                                });
                                            }
                                            d.Close();
                                        }
                                    }
                                    catch
                                    {
                                        ds.Rollback();
                                        ds.Close();
                                        File.Delete(Path.Combine(BaseDirectory, importGuid.ToString("N") + ".manager"));
                                        throw;
                                    }

                                    ds.Commit();
                                }
                                File.Move(Path.Combine(BaseDirectory, importGuid.ToString("N") + ".manager"), Path.Combine(BaseDirectory, guid.ToString("N") + ".manager"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cache of deserialized objects per entity, keyed by object Key. The outer dictionary is
        /// guarded by locking itself, and each inner dictionary by locking that inner instance.
        /// </summary>
        Dictionary<Guid, Dictionary<Guid, Model.Object>> entityObjects = new Dictionary<Guid, Dictionary<Guid, Model.Object>>();
        /// <summary>
        /// Per-entity change tokens. They live only in memory, so a new instance starts with fresh
        /// ones.
        /// </summary>
        Dictionary<Guid, Guid> entityHashes = new Dictionary<Guid, Guid>();

        public Model.Object[] Get(Guid entityId)
        {
            Dictionary<Guid, Model.Object> cached;
            lock (entityObjects)
            {
                if (!entityObjects.ContainsKey(entityId))
                {
                    Dictionary<Guid, Model.Object> d = new Dictionary<Guid, Model.Object>();

                    if (BaseDirectory != null)
                    {
                        using (SQLiteConnection ds = SQLiteConnection(entityId))
                        {

                            var integrityResult = ds.Query<IntegrityCheck>("PRAGMA integrity_check");
                            if (integrityResult[0].integrity_check != "ok")
                                throw SQLiteException.New(SQLite3.Result.Corrupt, String.Join(Environment.NewLine, integrityResult.Select(x => x.integrity_check).ToArray()));

                            // Rows whose content type maps to ObsoleteObject or Model.Blob are
                            // left out of the cache. Every other row is deserialized and given its
                            // row's Key. Key is the primary key, so Add cannot collide.
                            foreach (Object o in ds.Table<Object>())
                            {
                                if (Serialization.GetTypeByGuid(o.ContentType) == typeof(Model.Obsolete.ObsoleteObject))
                                    continue;
                                if (Serialization.GetTypeByGuid(o.ContentType) == typeof(Model.Blob))
                                    continue;
                                Model.Object obj1 = (Model.Object)Serialization.Deserialize(o.ContentType, o.Content);
                                obj1.Key = o.Key;
                                d.Add(o.Key, obj1);
                            }
                        }
                    }
                    // The entry is added before Upgrade.Process runs. A Get or PutMany on this
                    // entity made on the same thread during the upgrade therefore finds it cached
                    // instead of loading it again, since a C# lock is reentrant for the thread
                    // that holds it.
                    entityObjects.Add(entityId, d);

                    // A failed upgrade leaves no cache entry, so the next Get refuses again.
                    try { Upgrade.Process(this, entityId); }
                    catch { entityObjects.Remove(entityId); throw; }
                }
                cached = entityObjects[entityId];
            }
            // Returns a snapshot array, so callers never see the cache dictionary itself. It is
            // taken under the entity's own lock, which PutMany and Remove hold while they change it.
            lock (cached)
                return cached.Values.ToArray();
        }

        /// <summary>
        /// Returns the object's Key, which PutMany fills with a new Guid when it was Guid.Empty.
        /// </summary>
        public Guid Put(Guid entityId, Model.Object o)
        {
            PutMany(entityId, new[] { o });
            return o.Key;
        }

        public void PutMany(Guid entityId, Model.Object[] objects)
        {
            Get(entityId);
            lock (entityObjects[entityId])
            {
                // Memory-only data (no BaseDirectory) opens no file.
                using (SQLiteConnection ds = BaseDirectory != null ? SQLiteConnection(entityId) : null)
                {
                    ds?.BeginTransaction();
                    foreach (Model.Object o in objects)
                    {
                        // Empty keys are replaced even in memory-only mode, and the caller's
                        // object is changed in place. This happens before any write, so a later
                        // failure still leaves the new key on the object.
                        if (o.Key == Guid.Empty)
                            o.Key = Guid.NewGuid();

                        if (BaseDirectory != null)
                        {
                            Tuple<Guid, byte[]> tuple = Serialization.Serialize(o);
                            // InsertOrReplace makes a repeated Key overwrite the stored row rather
                            // than fail.
                            ds.InsertOrReplace(new ApplicationData.Object()
                            {
                                Key = o.Key,
                                ContentType = tuple.Item1,
                                Content = tuple.Item2
                            });
                        }
                    }
                    ds?.Commit();

                    // The cache changes only after Commit, so an exception while serializing or
                    // writing leaves the cached objects as they were. The cache holds the caller's
                    // own instances, not copies.
                    foreach (Model.Object o in objects)
                    {
                        if (entityObjects[entityId].ContainsKey(o.Key))
                            entityObjects[entityId][o.Key] = o;
                        else
                            entityObjects[entityId].Add(o.Key, o);
                    }

                    InvalidateHash(entityId);
                }
            }
        }

        /// <summary>
        /// Deletes by primary key. An objectId that is not stored deletes nothing and leaves the
        /// cache unchanged, but the hash still changes.
        /// </summary>
        public void Remove(Guid entityId, Guid objectId)
        {
            Get(entityId);
            lock (entityObjects[entityId])
            {
                if (BaseDirectory != null)
                {
                    using (SQLiteConnection ds = SQLiteConnection(entityId))
                    {
                        ds.Delete<ApplicationData.Object>(objectId);
                    }
                }
                entityObjects[entityId].Remove(objectId);
                InvalidateHash(entityId);
            }
        }

        /// <summary>
        /// Rebuilds the entity file with SQLite VACUUM under the entity lock, so no PutMany or
        /// Remove on the same entity runs at the same time. It changes no data and so leaves the
        /// hash alone.
        /// </summary>
        public void Vacuum(Guid entityId)
        {
            Get(entityId);
            lock (entityObjects[entityId])
            {
                if (BaseDirectory != null)
                {
                    using (SQLiteConnection ds = SQLiteConnection(entityId))
                    {
                        ds.Execute("VACUUM");
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the entity's token with a new random Guid. Callers compare GetHash results to
        /// detect that an entity changed since they last looked.
        /// </summary>
        public void InvalidateHash(Guid entityId)
        {
            lock (entityHashes)
            {
                if (!entityHashes.ContainsKey(entityId))
                    entityHashes.Add(entityId, Guid.NewGuid());
                else
                    entityHashes[entityId] = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Creates a token on the first request, so two calls with no change between them return
        /// the same Guid.
        /// </summary>
        public Guid GetHash(Guid entityId)
        {
            lock (entityHashes)
            {
                if (!entityHashes.ContainsKey(entityId))
                    entityHashes.Add(entityId, Guid.NewGuid());
                return entityHashes[entityId];
            }
        }

        public string GetBusinessName(Guid entityId)
        {
            // Business records live in the Guid.Empty entity. Single throws unless exactly one
            // Business there has this Key.
            return Get(Guid.Empty).OfType<Business>().Single(x => x.Key == entityId).Name;
        }

        /// <summary>
        /// Reads the whole text of the file named token in the base directory on each access, or
        /// returns null when the file does not exist.
        /// </summary>
        public string CustomerToken
        {
            get
            {
                if (File.Exists(Path.Combine(BaseDirectory, "token")))
                    return File.ReadAllText(Path.Combine(BaseDirectory, "token"));
                return null;
            }
        }

        public sealed class IntegrityCheck
        {
            public string integrity_check { get; set; }
        }

        /// <summary>
        /// One row per stored object. ContentType selects the type that Serialization uses for
        /// Content, and Key is also the object's Key in the cache.
        /// </summary>
        [TableAttribute("Objects")]
        public class Object
        {
            [PrimaryKeyAttribute]
            public Guid Key { get; set; }
            public Guid ContentType { get; set; }
            public Byte[] Content { get; set; }
        }

        /// <summary>
        /// Raw file bytes imported by the first migration pass, keyed by the Guid that named the
        /// file.
        /// </summary>
        [TableAttribute("Blobs")]
        public class Blob
        {
            [PrimaryKeyAttribute]
            public Guid Key { get; set; }
            public Byte[] Content { get; set; }
        }

        /// <summary>
        /// Created in every entity database by SQLiteConnection, alongside Objects and Blobs.
        /// </summary>
        [TableAttribute("Views")]
        public class View
        {
            [PrimaryKeyAttribute]
            public Guid Key { get; set; }
            public Guid Template { get; set; }
        }

        /// <summary>
        /// Stored as its int value, so existing numbers must keep their meaning.
        /// </summary>
        public enum EventAction : int
        {
            Create = 0,
            Update = 1,
            Delete = 2,
        }

        /// <summary>
        /// One row of the AuditTrail table in the separate database opened by
        /// SQLiteConnectionForAuditTrail. Business is the only nullable Guid column.
        /// </summary>
        [TableAttribute("AuditTrail")]
        public class Entry
        {
            [PrimaryKeyAttribute]
            public Guid Key { get; set; }
            [Indexed]
            public DateTime Timestamp { get; set; }
            [Indexed]
            public Guid User { get; set; }
            [Indexed]
            public Guid? Business { get; set; }
            [Indexed]
            public Guid Object { get; set; }
            public Guid ObjectType { get; set; }
            public ApplicationData.EventAction Action { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Opens the audit database, a single file shared by all entities, and makes sure its
        /// AuditTrail table exists. The caller owns and must dispose the connection.
        /// </summary>
        public SQLiteConnection SQLiteConnectionForAuditTrail()
        {
            SQLiteConnection ds = new SQLiteConnection(Path.Combine(BaseDirectory, "238097db79f84dc5a44a0c6f8aa04e6c" + ".manager"), true);
            ds.CreateTable<ApplicationData.Entry>();
            return ds;
        }

        /// <summary>
        /// Opens or creates a file named by fileId in N format with a .manager extension and makes
        /// sure its tables exist; sqlite-net's CreateTable also adds columns missing from an
        /// existing table. The true argument stores DateTime values as ticks. Callers dispose the
        /// connection, and the migration also uses this method with temporary Guids.
        /// </summary>
        public SQLiteConnection SQLiteConnection(Guid fileId)
        {

            SQLiteConnection ds = new SQLiteConnection(Path.Combine(BaseDirectory, fileId.ToString("N") + ".manager"), true);
            ds.CreateTable<ApplicationData.Object>();
            ds.CreateTable<ApplicationData.Blob>();
            ds.CreateTable<ApplicationData.View>();

            return ds;
        }
    }
}
