// Stand-in for Mono.Android: Android.OS bundles, loopers and handlers.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        internal object Get(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : null;
        }

        public bool ContainsKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public string GetString(string key)
        {
            return Get(key) as string;
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            return Get(key) is int value ? value : defaultValue;
        }

        public bool GetBoolean(string key, bool defaultValue = false)
        {
            return Get(key) is bool value ? value : defaultValue;
        }

        public void PutString(string key, string value)
        {
            Values[key] = value;
        }

        public void PutInt(string key, int value)
        {
            Values[key] = value;
        }

        public void PutBoolean(string key, bool value)
        {
            Values[key] = value;
        }
    }

    public interface IBinder
    {
    }

    /// <summary>
    /// A thread's message queue. The device prepares the main looper on its UI thread and runs its
    /// messages; Handler.Post queues on it from any thread.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic]
        static Looper mine;

        readonly Queue<Action> queue = new Queue<Action>();

        public static Looper MainLooper { get; private set; }

        public static Looper MyLooper()
        {
            return mine;
        }

        internal static Looper PrepareMainLooper()
        {
            return mine = MainLooper = new Looper();
        }

        /// <summary>Messages posted with a delay that have not come due yet.</summary>
        internal int Delayed;

        internal int Count
        {
            get
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }

        internal void Enqueue(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>The next message, waiting up to the timeout; null when none came.</summary>
        internal Action Next(int timeout)
        {
            lock (queue)
            {
                if (queue.Count == 0)
                {
                    Monitor.Wait(queue, timeout);
                }
                return queue.Count > 0 ? queue.Dequeue() : null;
            }
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Action action)
        {
            looper.Enqueue(action);
            return true;
        }

        /// <summary>Runs the action on the looper once the delay has passed; until then the looper counts it as waiting.</summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            Interlocked.Increment(ref looper.Delayed);
            new Timer(_ =>
            {
                looper.Enqueue(action);
                Interlocked.Decrement(ref looper.Delayed);
            }, null, delayMillis, Timeout.Infinite);
            return true;
        }

        public bool Post(Java.Lang.IRunnable r)
        {
            return Post(r.Run);
        }
    }
}
