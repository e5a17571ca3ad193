/*
 * Wraps a byte array in an IAsyncResult whose four interface members are plain settable properties
 * with no logic. Nothing here sets them, so the wait handle, state and completion flags stay at
 * their defaults unless a caller assigns them.
 */
using System;
using System.Threading;

namespace CatalogueForms
{
    public class DataResult : IAsyncResult
    {
        public Byte[] Data { get; set; }

        public DataResult(Byte[] res)
        {
            Data = res;
        }

        #region IAsyncResult implementation

        public WaitHandle AsyncWaitHandle
        {
            get;

            set;
        }

        public object AsyncState
        {
            get;

            set;
        }

        public bool CompletedSynchronously
        {
            get;

            set;
        }

        public bool IsCompleted
        {
            get;

            set;
        }

        #endregion
    }
}
