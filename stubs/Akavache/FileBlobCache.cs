// Stand-in for Akavache (not served here): a store kept in memory and, when it has a file, written
// to that file after every change so it survives a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache
{
    internal class FileBlobCache : ISecureBlobCache
    {
        private readonly string _path;
        private readonly Dictionary<string, Entry> _entries;

        public FileBlobCache(string path)
        {
            _path = path;
            _entries = Load(path) ?? new Dictionary<string, Entry>();
        }

        public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
        {
            if (key == null)
            {
                return Observable.Throw<Unit>(new ArgumentNullException(nameof(key)));
            }
            lock (_entries)
            {
                _entries[key] = new Entry { Data = data, Expires = absoluteExpiration };
                Save();
            }
            return Observable.Return(Unit.Default);
        }

        public IObservable<byte[]> Get(string key)
        {
            lock (_entries)
            {
                Entry entry;
                if (key == null || !_entries.TryGetValue(key, out entry))
                {
                    return Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));
                }
                if (entry.Expires.HasValue && entry.Expires.Value <= DateTimeOffset.Now)
                {
                    _entries.Remove(key);
                    Save();
                    return Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' has expired."));
                }
                return Observable.Return(entry.Data);
            }
        }

        public IObservable<Unit> Invalidate(string key)
        {
            lock (_entries)
            {
                if (key != null && _entries.Remove(key))
                {
                    Save();
                }
            }
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            lock (_entries)
            {
                _entries.Clear();
                Save();
            }
            return Observable.Return(Unit.Default);
        }

        private void Save()
        {
            if (_path == null)
            {
                return;
            }
            string temp = _path + ".tmp";
            using (StreamWriter writer = File.CreateText(temp))
            {
                // Every change rewrites the whole file through a temporary copy, while Akavache's
                // persistent caches write to a SQLite database.
                JsonSerializer.Create().Serialize(writer, _entries);
            }
            File.Move(temp, _path, true);
        }

        private static Dictionary<string, Entry> Load(string path)
        {
            if (path == null || !File.Exists(path))
            {
                return null;
            }
            try
            {
                using (StreamReader reader = File.OpenText(path))
                {
                    return (Dictionary<string, Entry>)JsonSerializer.Create().Deserialize(reader, typeof(Dictionary<string, Entry>));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private class Entry
        {
            public byte[] Data { get; set; }

            public DateTimeOffset? Expires { get; set; }
        }
    }
}
