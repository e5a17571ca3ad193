/*
 * Keeps one process-wide UrlImageCache of drawables keyed by string and converts it to protobuf
 * bytes and back. Instance creates an empty cache on first use, while CreateNewInstance replaces
 * it, either with the contents of the file FileHelper reports or with an empty cache when there is
 * no file or reading fails. FileHelper has to be set before CreateNewInstance is called.
 */
using ProtoBuf;
using System;
using System.IO;

namespace CatalogueForms.Droid.AsuncLoadImage
{
    /// <summary>
    /// Holds a plain reference to its target; Get returns it unchanged.
    /// </summary>
    [ProtoContract]
    public class SoftReference<T>
    {
        T _target;

        public SoftReference(T target)
        {
            _target = target;
        }

        public T Get()
        {
            return _target;
        }
    }

    [ProtoContract]
    public class UrlImageCache : SoftReferenceHashTable<string, RecyclingBitmapDrawable>
    {
        /// <summary>
        /// Replaced wholesale by CreateNewInstance, whose assignments take syncRoot.
        /// </summary>
        private static UrlImageCache instance;
        private static object syncRoot = new Object();

        
        public static ISaveAndLoad FileHelper { get; set; }

       
        public static UrlImageCache Instance
        {
            get
            {
                if (instance is null)
                {
                    instance = new UrlImageCache();
                }

                return instance;
            }
        }

        public static void CreateNewInstance()
        {
            if (FileHelper.IsFileExist())
            {
                // On success the stored bytes become the new instance; on error an empty cache
                // takes its place, so the singleton is replaced either way.
                FileHelper.GetDataFromFileAsync(result =>
                {
                    lock (syncRoot)
                    {
                        instance = (UrlImageCache)Deserialize(((DataResult)result).Data);
                    }

                }, error =>
                {
                    lock (syncRoot)
                    {
                        instance = new UrlImageCache();
                    }
                });
            }
            else
            {
                lock (syncRoot)
                {
                    instance = new UrlImageCache();
                }
            }
        }

        public bool Contains(int id)
        {
            // Keys are strings, so the id is looked up by its decimal text, for example 42 as
            // "42".
            return this.ContainsKey(id.ToString());
        }


        public byte[] Serialize()
        {
            byte[] data;
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this);
                data = stream.ToArray();
            }
            return data;
        }

        /// <summary>
        /// Returns object, so callers cast the result to UrlImageCache as CreateNewInstance does.
        /// </summary>
        public static object Deserialize(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return Serializer.Deserialize<UrlImageCache>(stream);
            }

        }
    }
}
