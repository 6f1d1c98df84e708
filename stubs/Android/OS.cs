// Stand-in for the Mono.Android API: Android.OS (Handler, Looper, SystemClock, Bundle, Parcel,
// IParcelable).
//
// The main thread's message queue: Handler.Post/PostDelayed and View.Post/PostDelayed put
// actions on ONE queue, which nothing runs by itself. The host (the device stand-in or a test)
// drains it on its own thread, which plays the UI thread:
//   Handler.RunPending()            runs every message due now (and those they post, if due);
//   Handler.RunUntilIdle(maxMillis) also moves the clock forward to each next delayed message
//                                   (frames, flings, retries), up to maxMillis ahead;
//   Handler.WaitForPost(timeoutMs)  blocks until some message is queued (e.g. from another thread).
// (Looper.RunPending and Looper.RunUntilIdle do the same as the Handler ones.)
// SystemClock.UptimeMillis() runs with real time, and jumps forward when RunUntilIdle moves it to
// a delayed message or the host calls SystemClock.Sleep(ms) (so a test need not wait). Posting
// is thread-safe; running happens on the caller's thread.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public static class SystemClock
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long offset = 100000;

        public static long UptimeMillis()
        {
            return Interlocked.Read(ref offset) + clock.ElapsedMilliseconds;
        }

        public static long ElapsedRealtime()
        {
            return UptimeMillis();
        }

        // Moves the clock ms forward at once, without running any message.
        public static void Sleep(long ms)
        {
            if (ms > 0)
                Interlocked.Add(ref offset, ms);
        }

        internal static void AdvanceTo(long time)
        {
            Sleep(time - UptimeMillis());
        }
    }

    public sealed class Looper
    {
        static readonly Looper main = new Looper();

        Looper()
        {
        }

        public static Looper MainLooper => main;

        public static Looper MyLooper()
        {
            return main;
        }

        // The same host drains as Handler.RunPending / Handler.RunUntilIdle.
        public static int RunPending() => Handler.RunPending();

        public static int RunUntilIdle(long maxMillis = 10000) => Handler.RunUntilIdle(maxMillis);
    }

    public class Handler : Java.Lang.Object
    {
        struct Message
        {
            public long Due;
            public long Seq;
            public Action Action;
            public Handler Owner;
        }

        static readonly object gate = new object();
        static readonly List<Message> queue = new List<Message>();
        static long seq;

        public Handler() : this(Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            Looper = looper;
        }

        public Looper Looper { get; }

        public bool Post(Action action)
        {
            return PostDelayed(action, 0);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Enqueue(this, action, SystemClock.UptimeMillis() + Math.Max(0, delayMillis));
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            lock (gate)
                queue.RemoveAll(m => m.Owner == this && m.Action == action);
        }

        internal static void Enqueue(Handler owner, Action action, long due)
        {
            lock (gate)
            {
                queue.Add(new Message { Due = due, Seq = seq++, Action = action, Owner = owner });
                Monitor.PulseAll(gate);
            }
        }

        // Number of queued messages, due or not.
        public static int PendingCount
        {
            get { lock (gate) return queue.Count; }
        }

        // Runs, in time then post order, every message due now, including those posted meanwhile
        // that are due. Returns how many ran.
        public static int RunPending()
        {
            int ran = 0;
            while (TakeNext(SystemClock.UptimeMillis(), out var action))
            {
                action();
                ran++;
            }
            return ran;
        }

        // Runs due messages; when none is due, moves the virtual clock to the next delayed one,
        // as long as that lies at most maxMillis after the start. Returns how many ran.
        public static int RunUntilIdle(long maxMillis = 10000)
        {
            long limit = SystemClock.UptimeMillis() + maxMillis;
            int ran = RunPending();
            while (true)
            {
                long next;
                lock (gate)
                {
                    if (queue.Count == 0)
                        return ran;
                    next = long.MaxValue;
                    foreach (var m in queue)
                        next = Math.Min(next, m.Due);
                }
                if (next > limit)
                    return ran;
                SystemClock.AdvanceTo(next);
                ran += RunPending();
            }
        }

        // Blocks until a message is queued (true) or the timeout passes (false).
        public static bool WaitForPost(int timeoutMs)
        {
            lock (gate)
            {
                if (queue.Count > 0)
                    return true;
                Monitor.Wait(gate, timeoutMs);
                return queue.Count > 0;
            }
        }

        static bool TakeNext(long now, out Action action)
        {
            lock (gate)
            {
                int best = -1;
                for (int i = 0; i < queue.Count; i++)
                {
                    var m = queue[i];
                    if (m.Due <= now && (best < 0 || m.Due < queue[best].Due || (m.Due == queue[best].Due && m.Seq < queue[best].Seq)))
                        best = i;
                }
                if (best < 0)
                {
                    action = null;
                    return false;
                }
                action = queue[best].Action;
                queue.RemoveAt(best);
                return true;
            }
        }
    }

    public class Bundle : Java.Lang.Object
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IDisposable
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [Android.Runtime.GeneratedEnum] ParcelableWriteFlags flags);
    }

    // A parcel holds the values written to it, read back in the same order.
    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<int> values = new List<int>();
        int position;

        public static Parcel Obtain()
        {
            return new Parcel();
        }

        public void WriteInt(int val)
        {
            values.Add(val);
        }

        public int ReadInt()
        {
            return position < values.Count ? values[position++] : 0;
        }

        public void SetDataPosition(int pos)
        {
            position = pos;
        }

        public void Recycle()
        {
            values.Clear();
            position = 0;
        }
    }
}
