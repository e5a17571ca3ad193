namespace CatalogueForms.Droid.AsuncLoadImage
{
    /// <summary>
    /// A HashTable whose values are held through SoftReference: Put wraps the value, Get
    /// unwraps it (null for a missing key).
    /// </summary>
    public class SoftReferenceHashTable<TKey, TValue> where TValue : class
    {
        HashTable<TKey, SoftReference<TValue>> table = new HashTable<TKey, SoftReference<TValue>>();

        public void Put(TKey key, TValue value)
        {
            table.Put(key, new SoftReference<TValue>(value));
        }

        public TValue Get(TKey key)
        {
            return table.Get(key)?.Get();
        }

        public bool ContainsKey(TKey key)
        {
            return Get(key) != null;
        }

        public void Remove(TKey key)
        {
            table.Remove(key);
        }
    }
}
