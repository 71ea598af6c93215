/*
 * Stores collections of T as a single JSON array in a file, using the caller's Newtonsoft.Json
 * serializer or a default one. Reading deserializes the whole file, and writing always replaces
 * the whole file. MergeToDisk combines new and stored items by set union and sorts them by a key
 * before writing, while UpdateOnDisk hands the loaded collection to a callback and then writes the
 * same collection back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
namespace Rentadex.Bellelor.Serialization {
    public static class IoSerializer {

        /// <summary>
        /// FileMode.Truncate cuts an existing file to zero length and throws if the file is
        /// missing, so callers check existence first.
        /// </summary>
        static void EmptyFile(string filePath) {
            using (var fileStream = File.Open(filePath, FileMode.Truncate))
                fileStream.Close();
        }

        public static IEnumerable<T> ReadFromDisk<T>(string filePath, JsonSerializer jsonSerializer = null) {
            using (var reader = File.OpenText(filePath))
                return (IEnumerable<T>) (jsonSerializer ?? new JsonSerializer()).Deserialize(reader, typeof(IEnumerable<T>));
        }

        public static void WriteToDisk<T>(this IEnumerable<T> objects, string filePath, JsonSerializer jsonSerializer = null) {
            jsonSerializer = jsonSerializer ?? new JsonSerializer();

            if (File.Exists(filePath)) {
                EmptyFile(filePath);
            }
            using (StreamWriter writer = File.CreateText(filePath))
                jsonSerializer.Serialize(writer, objects);
        }

        public static void MergeToDisk<T, TKey>(
                this IEnumerable<T> objects,
                string filePath,
                Func<T, TKey> orderingKeySelector,
                bool overwritePreexistingObjects,
                IEqualityComparer<T> equalityComparer = null,
                JsonSerializer jsonSerializer = null) {
            jsonSerializer = jsonSerializer ?? new JsonSerializer();
            var directoryPath = Path.GetDirectoryName(filePath);
            // A null input becomes an empty sequence, so the merge just rewrites the stored items
            // in sorted order.
            if (objects == null)
                objects = Enumerable.Empty<T>();
            if (equalityComparer == null)
                equalityComparer = EqualityComparer<T>.Default;
            if (File.Exists(filePath)) {
                using (var reader = File.OpenText(filePath)) {
                    // Deserialize yields null for an empty file or a JSON null, which is treated
                    // as no stored items.
                    var storedObjects = ((IEnumerable<T>) jsonSerializer.Deserialize(reader, typeof(IEnumerable<T>))) ?? Enumerable.Empty<T>();
                    // Union drops duplicates and keeps the first of equal items, so with overwrite
                    // set, new items replace stored equals. ToArray forces reading while the
                    // reader is still open.
                    objects = (overwritePreexistingObjects
                                   ? objects.Union(storedObjects, equalityComparer)
                                   : storedObjects.Union(objects, equalityComparer))
                        .OrderBy(orderingKeySelector)
                        .ToArray();
                }
            } else if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            using (StreamWriter writer = File.CreateText(filePath))
                jsonSerializer.Serialize(writer, objects);
        }

        public static void UpdateOnDisk<T>(string filePath, Action<IEnumerable<T>> update, JsonSerializer jsonSerializer = null) {
            jsonSerializer = jsonSerializer ?? new JsonSerializer();
            if (update == null)
                throw new ArgumentNullException("update");
            if (File.Exists(filePath)) {
                var objects = Enumerable.Empty<T>();
                using (var reader = File.OpenText(filePath)) {
                    objects = (IEnumerable<T>) jsonSerializer.Deserialize(reader, typeof(IEnumerable<T>));
                }
                // Only in-place changes to this collection are written back, because the same
                // reference is serialized afterwards.
                update(objects);
                EmptyFile(filePath);
                using (StreamWriter writer = File.CreateText(filePath))
                    jsonSerializer.Serialize(writer, objects);
            } else
                throw new ArgumentException("filePath of \"" + filePath + "\" does not exist.", "filePath");

        }
    }
}
