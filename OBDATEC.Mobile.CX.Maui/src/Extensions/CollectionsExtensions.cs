/*
 * Extension helpers for sequences, lists and string-keyed dictionaries. They cover searching,
 * hashing, element-wise equality with a caller's comparer, counting, swapping, and filling a new
 * object's properties from a dictionary. The two public AsObject overloads both forward to one
 * private reflection-based method.
 */
using System.Collections;
using System.Reflection;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class CollectionsExtensions
    {
        /// <summary>
        /// The position of the first item that matches, or -1.
        /// </summary>
        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> match)
        {
            // Counts the items already checked and stops at the first match. For [a, b, c],
            // matching b returns 1.
            var index = 0;
            foreach (var item in items)
            {
                if (match(item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// A SHA-256 of the items' JSON: equal items in the same order hash the same.
        /// </summary>
        public static string Hash<T>(this IEnumerable<T> items) =>
            Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(items))));

        /// <summary>
        /// Runs the action on each item in order; an exception from the action stops the loop.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// The value of the first key the comparer matches with the one asked for.
        /// </summary>
        public static bool TryGetValue<TValue>(this IDictionary<string, TValue> dictionary, string key, out TValue value, Func<string, string, bool> keyComparer)
        {
            // When nothing matches, FirstOrDefault yields a default pair whose Key is null, so the
            // null Key signals "not found". Value is then default(TValue).
            var match = dictionary.FirstOrDefault(pair => keyComparer(pair.Key, key));
            value = match.Value;
            return match.Key != null;
        }

        /// <summary>
        /// Both overloads fix the value type and reuse the private AsObject&lt;T, TValue&gt;.
        /// </summary>
        public static T AsObject<T>(this IDictionary<string, object> dictionary) where T : new()
        {
            return AsObject<T, object>(dictionary);
        }
        
        public static T AsObject<T>(this IDictionary<string, string> dictionary) where T : new()
        {
            return AsObject<T, string>(dictionary);
        }

        /// <summary>
        /// Two null lists count as equal, while one null list does not. Lists of different Count
        /// fail fast. Items are then compared pairwise by index, stopping at the first mismatch.
        /// </summary>
        public static bool Equals<T>(
            this IList<T> list1, IList<T> list2, Func<T, T, bool> itemEqualityComparer)
        {
            if (list1 == null && list2 == null)
            {
                return true;
            }
            if (list1 == null || list2 == null)
            {
                return false;
            }
            if (list1.Count != list2.Count)
            {
                return false;
            }

            for (int i = 0; i < list1.Count; i++)
            {
                var item1 = list1[i];
                var item2 = list2[i];
                if (!itemEqualityComparer(item1, item2))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool Equals<T>(
            this IEnumerable<T> items, IEnumerable<T> compareTo, Func<T, T, bool> itemEqualityComparer)
        {
            if (items == null && compareTo == null)
            {
                return true;
            }
            if (items == null || compareTo == null)
            {
                return false;
            }

            // Both enumerators advance together. When either runs out, the sequences are equal
            // only if both ran out on the same step. For [1,2] against [1,2,3], the third step
            // returns false.
            var item1 = items.GetEnumerator();
            var item2 = compareTo.GetEnumerator();

            while (true)
            {
                bool canMoveBoth1 = item1.MoveNext();
                bool canMoveBoth2 = item2.MoveNext();

                if (!canMoveBoth1 || !canMoveBoth2)
                {
                    return canMoveBoth1 == canMoveBoth2;
                }
                if (!itemEqualityComparer(item1.Current, item2.Current))
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses ICollection.Count when available; otherwise enumerates the whole sequence once.
        /// </summary>
        public static int Count(this System.Collections.IEnumerable collection)
        {
            if (collection is ICollection icollection)
                return icollection.Count;
            int num = 0;
            foreach (object obj in collection)
                ++num;
            return num;
        }

        public static void Swap<T>(this IList<T> list, int index1, int index2)
        {
            // Both indices must lie in 0..Count-1. Swapping an index with itself leaves the list
            // unchanged.
            if (index1 < 0 || index1 >= list.Count || index2 < 0 || index2 >= list.Count)
            {
                throw new ArgumentOutOfRangeException("One or both of the indices are out of range.");
            }

            T temp = list[index1];
            list[index1] = list[index2];
            list[index2] = temp;
        }

        private static T AsObject<T, TValue>(this IDictionary<string, TValue> dictionary) where T : new()
        {
            // Each property is matched with the first entry whose key equals its name or its
            // NamePropertyAttribute name, ignoring case. The value passes through ToString and
            // Convert.ChangeType, so {"age":"42"} fills an int? Age with 42. Text that can't be
            // converted makes ChangeType throw. Properties with no matching key keep their
            // default.
            var obj = new T();
            
            foreach (var property in obj.GetType().GetRuntimeProperties())
            {
                var namePropertyAttribute = property.GetCustomAttribute<NamePropertyAttribute>();
                if (dictionary.Any(x => x.Key.Equals(property.Name, StringComparison.OrdinalIgnoreCase) || 
                            x.Key.Equals(namePropertyAttribute?.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    var dictionaryValue = dictionary.First(x =>
                        x.Key.Equals(property.Name, StringComparison.OrdinalIgnoreCase) || x.Key.Equals(namePropertyAttribute?.Name, StringComparison.OrdinalIgnoreCase));
                    
                    var propertyType = obj.GetType().GetRuntimeProperty(property.Name).PropertyType;
                    // Nullable<T> is unwrapped because ChangeType can't convert to a Nullable
                    // type.
                    var targetType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
                    object safeValue = Convert.ChangeType(dictionaryValue.Value.ToString(), targetType);
                    
                    obj.GetType().GetRuntimeProperty(property.Name).SetValue(obj, safeValue, null);
                }
            }

            return obj;
        }
    }
}
