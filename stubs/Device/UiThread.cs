// Stand-in for Android's main thread: a looper thread with its SynchronizationContext, and the app's background work it waits for.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;

namespace StandIn
{
    /// <summary>
    /// The app's single UI thread. It runs the main looper's messages one by one, each as a task of
    /// <see cref="Work"/>, so the tasks the app starts from there (new Task().Start(),
    /// Task.Factory.StartNew, ContinueWith) and from those tasks are counted until they end.
    /// </summary>
    sealed class UiThread : SynchronizationContext
    {
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(100);

        readonly Thread thread;
        readonly Action<Exception> crashed;
        readonly Stopwatch clock = Stopwatch.StartNew();
        Looper looper;
        volatile bool quit;
        volatile bool running;
        int operations;
        TimeSpan lastBusy;

        public UiThread(Action<Exception> crashed)
        {
            this.crashed = crashed;
            using (var ready = new ManualResetEventSlim())
            {
                thread = new Thread(() =>
                {
                    looper = Looper.PrepareMainLooper();
                    SetSynchronizationContext(this);
                    ready.Set();
                    Loop();
                });
                thread.IsBackground = true;
                thread.Name = "main";
                thread.Start();
                ready.Wait();
            }
        }

        public TrackedWork Work { get; } = new TrackedWork();

        public bool IsCurrent
        {
            get { return Thread.CurrentThread == thread; }
        }

        void Loop()
        {
            while (!quit)
            {
                var message = looper.Next(50);
                if (message == null)
                {
                    continue;
                }
                running = true;
                var task = new Task(message);
                task.RunSynchronously(Work);
                running = false;
                lastBusy = clock.Elapsed;
                if (task.IsFaulted)
                {
                    crashed(task.Exception.InnerException);
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            looper.Enqueue(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Invoke(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception comes back here.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                looper.Enqueue(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                while (!done.Wait(100))
                {
                    if (quit)
                    {
                        throw new InvalidOperationException("The UI thread has stopped.");
                    }
                }
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Idle: no message queued or running, no counted task or async void method pending, and
        /// so for a quiet period. False when the timeout came first.
        /// </summary>
        /// <summary>Async methods waiting on another app (the camera scanner): they don't keep the app busy.</summary>
        public Func<int> Waiting { get; set; }

        public bool WaitIdle(TimeSpan timeout)
        {
            var deadline = clock.Elapsed + timeout;
            var quietSince = clock.Elapsed;
            while (true)
            {
                var now = clock.Elapsed;
                if (running || looper.Count > 0 || Volatile.Read(ref looper.Delayed) > 0 || Work.Pending > 0 || Volatile.Read(ref operations) > (Waiting?.Invoke() ?? 0))
                {
                    quietSince = now;
                }
                else if (now - quietSince >= Quiet && now - lastBusy >= Quiet)
                {
                    return true;
                }
                if (now > deadline)
                {
                    return false;
                }
                Thread.Sleep(5);
            }
        }

        public void Quit()
        {
            quit = true;
        }
    }

    /// <summary>Runs the app's tasks on the thread pool and counts those not yet ended.</summary>
    sealed class TrackedWork : TaskScheduler
    {
        int pending;

        public int Pending
        {
            get { return Volatile.Read(ref pending); }
        }

        protected override void QueueTask(Task task)
        {
            Interlocked.Increment(ref pending);
            ThreadPool.UnsafeQueueUserWorkItem(_ =>
            {
                try
                {
                    TryExecuteTask(task);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }, null);
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return TryExecuteTask(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return Array.Empty<Task>();
        }
    }
}
