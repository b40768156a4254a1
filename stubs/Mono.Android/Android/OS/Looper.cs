// Stands in for Android.OS.Looper and SystemClock (Mono.Android): a thread's message queue. The stand-in device runs
// one main looper on its own thread; messages run there one at a time, in the order of their due time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    /// <summary>
    /// Prepare on a thread that already has a looper, and Loop on one with none, do nothing here,
    /// where Android throws.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;
        static Looper main;

        readonly object gate = new object();
        readonly List<Entry> queue = new List<Entry>();
        long sequence;
        bool quitting;
        bool busy;

        internal readonly Thread OwnerThread;

        sealed class Entry
        {
            public long When;
            public long Sequence;
            public Action Run;
            public Handler Target;
        }

        Looper()
        {
            OwnerThread = System.Threading.Thread.CurrentThread;
        }

        public static Looper MainLooper => main;

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            if (current == null)
                current = new Looper();
        }

        internal static void PrepareMainLooper()
        {
            Prepare();
            main = current;
        }

        public static void Loop()
        {
            current?.Run();
        }

        public void Quit()
        {
            lock (gate)
            {
                quitting = true;
                queue.Clear();
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>
        /// Drops everything like Quit; Android's QuitSafely still runs messages already due.
        /// </summary>
        public void QuitSafely() => Quit();

        internal void Enqueue(Action run, long delayMillis, Handler target)
        {
            lock (gate)
            {
                if (quitting)
                    return;
                var entry = new Entry { When = SystemClock.UptimeMillis() + Math.Max(0, delayMillis), Sequence = sequence++, Run = run, Target = target };
                int i = queue.Count;
                while (i > 0 && (queue[i - 1].When > entry.When))
                    i--;
                queue.Insert(i, entry);
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>True when nothing is running and no message is due now.</summary>
        internal bool IsIdle
        {
            get
            {
                lock (gate)
                    return !busy && (queue.Count == 0 || queue[0].When > SystemClock.UptimeMillis());
            }
        }

        void Run()
        {
            while (true)
            {
                Entry next;
                lock (gate)
                {
                    while (true)
                    {
                        if (quitting)
                            return;
                        long now = SystemClock.UptimeMillis();
                        if (queue.Count > 0 && queue[0].When <= now)
                        {
                            next = queue[0];
                            queue.RemoveAt(0);
                            busy = true;
                            break;
                        }
                        Monitor.Wait(gate, queue.Count == 0 ? 1000 : (int)Math.Min(1000, queue[0].When - now));
                    }
                }
                try
                {
                    next.Run();
                }
                catch (Exception ex)
                {
                    // An exception from a message is reported and the loop goes on, where Android
                    // lets it propagate out of Loop.
                    Android.StandIn.AndroidDevice.ReportUncaught(ex);
                }
                finally
                {
                    lock (gate)
                        busy = false;
                }
            }
        }
    }

    public static class SystemClock
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>
        /// Counts from this class's first use, not from boot.
        /// </summary>
        public static long UptimeMillis() => clock.ElapsedMilliseconds;
    }
}
