// Stand-in for the Mono.Android API: Android.Views input (MotionEvent with one pointer,
// VelocityTracker, ViewConfiguration). A host makes events with MotionEvent.Obtain(downTime,
// eventTime, action, x, y, metaState), using SystemClock.UptimeMillis() for the times, and
// hands them to the root view's DispatchTouchEvent.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
        PointerIndexMask = 65280,
        PointerIndexShift = 8,
    }

    [Flags]
    public enum Edge
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
        ShiftOn = 1,
        AltOn = 2,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        float x, y;

        MotionEvent()
        {
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y, RawX = x, RawY = y, MetaState = metaState };
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return (MotionEvent)other.MemberwiseClone();
        }

        public MotionEventActions Action { get; set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        public MetaKeyStates MetaState { get; private set; }
        public Edge EdgeFlags { get; set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        public int PointerCount => 1;

        public float GetX() => x;
        public float GetY() => y;

        /// <summary>
        /// An index other than 0 throws ArgumentException here; Android throws
        /// IllegalArgumentException for an out-of-range pointer index.
        /// </summary>
        public float GetX(int pointerIndex) => pointerIndex == 0 ? x : throw new ArgumentException("pointerIndex out of range");
        public float GetY(int pointerIndex) => pointerIndex == 0 ? y : throw new ArgumentException("pointerIndex out of range");

        public int GetPointerId(int pointerIndex) => pointerIndex == 0 ? 0 : throw new ArgumentException("pointerIndex out of range");

        public int FindPointerIndex(int pointerId) => pointerId == 0 ? 0 : -1;

        public void OffsetLocation(float deltaX, float deltaY)
        {
            x += deltaX;
            y += deltaY;
        }

        public void SetLocation(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Does nothing: the event stays readable and can be recycled again, where Android returns
        /// it to a pool and it must not be touched afterwards.
        /// </summary>
        public void Recycle()
        {
        }

        public override string ToString() => $"MotionEvent {Action} ({x}, {y}) t={EventTime}";
    }

    // Velocity from the movements of the last 100 ms (first to last sample), as pixels per
    // `units` milliseconds.
    public sealed class VelocityTracker : Java.Lang.Object
    {
        readonly List<(long T, float X, float Y)> samples = new List<(long, float, float)>();

        VelocityTracker()
        {
        }

        public static VelocityTracker Obtain() => new VelocityTracker();

        public float XVelocity { get; private set; }
        public float YVelocity { get; private set; }

        public void AddMovement(MotionEvent ev)
        {
            if (ev.ActionMasked == MotionEventActions.Down)
                samples.Clear();
            samples.Add((ev.EventTime, ev.GetX(), ev.GetY()));
        }

        public void ComputeCurrentVelocity(int units) => ComputeCurrentVelocity(units, float.MaxValue);

        public void ComputeCurrentVelocity(int units, float maxVelocity)
        {
            XVelocity = YVelocity = 0;
            if (samples.Count < 2)
                return;
            var last = samples[samples.Count - 1];
            var first = last;
            foreach (var s in samples)
                if (last.T - s.T <= 100)
                {
                    first = s;
                    break;
                }
            long dt = last.T - first.T;
            if (dt <= 0)
                return;
            XVelocity = Math.Clamp((last.X - first.X) * units / dt, -maxVelocity, maxVelocity);
            YVelocity = Math.Clamp((last.Y - first.Y) * units / dt, -maxVelocity, maxVelocity);
        }

        public float GetXVelocity(int id) => XVelocity;
        public float GetYVelocity(int id) => YVelocity;

        public void Clear() => samples.Clear();

        public void Recycle() => samples.Clear();
    }

    public class ViewConfiguration : Java.Lang.Object
    {
        ViewConfiguration(float density)
        {
            ScaledTouchSlop = (int)(8 * density + 0.5f);
            ScaledPagingTouchSlop = ScaledTouchSlop * 2;
            ScaledMinimumFlingVelocity = (int)(50 * density + 0.5f);
            ScaledMaximumFlingVelocity = (int)(8000 * density + 0.5f);
        }

        public static ViewConfiguration Get(Context context)
        {
            return new ViewConfiguration((context?.Resources ?? Android.Content.Res.Resources.System).DisplayMetrics.Density);
        }

        public int ScaledTouchSlop { get; }
        public int ScaledPagingTouchSlop { get; }
        public int ScaledMinimumFlingVelocity { get; }
        public int ScaledMaximumFlingVelocity { get; }

        public static int TapTimeout => 100;
        public static int LongPressTimeout => 500;
        public static float ScrollFriction => 0.015f;
    }
}
