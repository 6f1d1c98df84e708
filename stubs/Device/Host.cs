// Stand-in for the phone's main thread: it starts the app's MainActivity and runs what the app
// posts to the UI thread (await continuations and the Android stand-in's Handler queue) on the
// thread that reads the user's commands, until the app has nothing more to do.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using TestInfragistics.Droid;

namespace Device
{
    public static class Host
    {
        class MainLoop : SynchronizationContext
        {
            public readonly BlockingCollection<(SendOrPostCallback, object)> Queue = new BlockingCollection<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => Queue.Add((d, state));
            public override void Send(SendOrPostCallback d, object state) => d(state);
        }

        static readonly MainLoop loop = new MainLoop();

        public static MainActivity Activity { get; private set; }

        // True while the app shows its loading dialog (it waits for a server).
        public static bool Busy { get; set; }

        // Makes the calling thread the main thread: what the app awaits comes back to it.
        public static void Enter() => SynchronizationContext.SetSynchronizationContext(loop);

        public static void Start()
        {
            Enter();
            Activity = new MainActivity();
            Activity.Create(null);
            Settle();
        }

        // Runs the posted work until nothing arrives for a short while (longer while the app is busy).
        public static void Settle()
        {
            var total = Stopwatch.StartNew();
            var idle = Stopwatch.StartNew();
            while (total.ElapsedMilliseconds < 20000)
            {
                bool ran = Android.OS.Handler.RunPending() > 0;
                if (loop.Queue.TryTake(out var work, 20))
                {
                    work.Item1(work.Item2);
                    ran = true;
                }
                if (ran)
                    idle.Restart();
                else if (idle.ElapsedMilliseconds > (Busy ? 8000 : 300))
                    break;
            }
            // The screen shows the page the app has come to: lay it out and let its views redraw,
            // again while that work changes the layout.
            for (int round = 0; round < 5; round++)
            {
                Activity.Platform?.Layout();
                if (Android.OS.Handler.RunUntilIdle(1000) == 0)
                    break;
            }
        }
    }
}
