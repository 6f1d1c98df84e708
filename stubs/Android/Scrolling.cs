// Stand-in for the Mono.Android API: Android.Widget.OverScroller and EdgeEffect, and
// Android.Views.Animations interpolators. Both run on the virtual clock of
// SystemClock.UptimeMillis(). A fling travels the distance and time Android's friction model
// gives for its velocity (friction 0.015, easing out), stopping at the min/max bounds; a fling
// that starts outside the bounds springs back to the nearest bound in 250 ms (IsOverScrolled
// while it does). StartScroll follows the given interpolator. An EdgeEffect glows (is not
// finished) for 767 ms after its last pull; the glow itself is not recorded on the canvas.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace Android.Views.Animations
{
    public interface IInterpolator
    {
        float GetInterpolation(float input);
    }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2.0) + 0.5f;
        }
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return 1f - (1f - input) * (1f - input);
        }
    }
}

namespace Android.Widget
{
    public class OverScroller : Java.Lang.Object
    {
        // Easing exponent of a fling: position fraction 1 - (1 - t)^e starts at the fling's velocity.
        const double FlingExponent = 1 / 0.35;
        const double DecelerationRate = 2.358201815; // ln(0.78) / ln(0.9)

        struct Axis
        {
            public int Start, Final, Curr;
            public double Distance;       // signed travel of the unclamped curve
            public long Duration;         // of the unclamped curve
            public long End;              // when this axis stops (ms after the start)
            public bool Fling, SpringBack;
        }

        readonly IInterpolator interpolator;
        readonly double physicalCoeff;
        Axis x, y;
        long startTime;

        public OverScroller(Context context) : this(context, null)
        {
        }

        public OverScroller(Context context, IInterpolator interpolator)
        {
            // With a null interpolator, Android's OverScroller eases StartScroll with its
            // viscous-fluid interpolator. This stub uses DecelerateInterpolator instead, so
            // non-fling scrolls follow a different curve.
            this.interpolator = interpolator ?? new DecelerateInterpolator();
            float ppi = (context?.Resources ?? Android.Content.Res.Resources.System).DisplayMetrics.Density * 160f;
            physicalCoeff = 9.80665 * 39.37 * ppi * 0.84;
            IsFinished = true;
        }

        public bool IsFinished { get; private set; }
        public bool IsOverScrolled => !IsFinished && (x.SpringBack || y.SpringBack);
        public int CurrX => x.Curr;
        public int CurrY => y.Curr;
        public int FinalX => x.Final;
        public int FinalY => y.Final;
        public int StartX => x.Start;
        public int StartY => y.Start;

        public void StartScroll(int startX, int startY, int dx, int dy) => StartScroll(startX, startY, dx, dy, 250);

        public void StartScroll(int startX, int startY, int dx, int dy, int duration)
        {
            x = Scroll(startX, dx, duration, false);
            y = Scroll(startY, dy, duration, false);
            Begin();
        }

        public void Fling(int startX, int startY, int velocityX, int velocityY, int minX, int maxX, int minY, int maxY)
            => Fling(startX, startY, velocityX, velocityY, minX, maxX, minY, maxY, 0, 0);

        /// <summary>
        /// overX and overY are ignored here. Android lets a fling run up to that far past the
        /// min/max bounds and then spring back, while this stub stops the fling at the bound.
        /// </summary>
        public void Fling(int startX, int startY, int velocityX, int velocityY, int minX, int maxX, int minY, int maxY, int overX, int overY)
        {
            x = FlingAxis(startX, velocityX, minX, maxX);
            y = FlingAxis(startY, velocityY, minY, maxY);
            Begin();
        }

        static Axis Scroll(int start, int delta, long duration, bool springBack)
        {
            return new Axis { Start = start, Curr = start, Final = start + delta, Distance = delta, Duration = duration, End = duration, SpringBack = springBack };
        }

        Axis FlingAxis(int start, int velocity, int min, int max)
        {
            if (start < min || start > max)
                return Scroll(start, Math.Clamp(start, min, max) - start, 250, true);
            if (velocity == 0)
                return Scroll(start, 0, 0, false);
            double l = Math.Log(0.35 * Math.Abs(velocity) / (ViewConfiguration.ScrollFriction * physicalCoeff));
            long duration = (long)(1000.0 * Math.Exp(l / (DecelerationRate - 1)));
            double distance = Math.Sign(velocity) * ViewConfiguration.ScrollFriction * physicalCoeff * Math.Exp(DecelerationRate / (DecelerationRate - 1) * l);
            var axis = new Axis { Start = start, Curr = start, Distance = distance, Duration = duration, End = duration, Fling = true };
            double end = start + distance;
            if (end < min || end > max)
            {
                int bound = end < min ? min : max;
                double fraction = distance == 0 ? 1 : (bound - start) / distance;
                axis.End = (long)Math.Ceiling(duration * (1 - Math.Pow(1 - fraction, 1 / FlingExponent)));
                axis.Final = bound;
            }
            else
                axis.Final = (int)Math.Round(end);
            return axis;
        }

        void Begin()
        {
            startTime = SystemClock.UptimeMillis();
            IsFinished = false;
        }

        // Moves CurrX/CurrY to the current time; false once the animation had finished.
        public bool ComputeScrollOffset()
        {
            if (IsFinished)
                return false;
            long elapsed = SystemClock.UptimeMillis() - startTime;
            bool doneX = Update(ref x, elapsed), doneY = Update(ref y, elapsed);
            if (doneX && doneY)
                IsFinished = true;
            return true;
        }

        bool Update(ref Axis a, long elapsed)
        {
            if (elapsed >= a.End)
            {
                a.Curr = a.Final;
                return true;
            }
            float t = a.Duration <= 0 ? 1f : (float)elapsed / a.Duration;
            double fraction = a.Fling ? 1 - Math.Pow(1 - t, FlingExponent) : interpolator.GetInterpolation(t);
            a.Curr = a.Start + (int)Math.Round(a.Distance * fraction);
            return false;
        }

        public void AbortAnimation()
        {
            x.Curr = x.Final;
            y.Curr = y.Final;
            IsFinished = true;
        }

        public void ForceFinished(bool finished)
        {
            IsFinished = finished;
        }
    }

    public class EdgeEffect : Java.Lang.Object
    {
        const long GlowMillis = 167 + 600;
        long glowUntil = long.MinValue;

        public EdgeEffect(Context context)
        {
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public virtual bool IsFinished => SystemClock.UptimeMillis() >= glowUntil;

        public virtual void SetSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public virtual void OnPull(float deltaDistance)
        {
            glowUntil = SystemClock.UptimeMillis() + GlowMillis;
        }

        public virtual void OnPull(float deltaDistance, float displacement) => OnPull(deltaDistance);

        public virtual void OnRelease()
        {
            if (!IsFinished)
                glowUntil = Math.Min(glowUntil, SystemClock.UptimeMillis() + 600);
        }

        public virtual void OnAbsorb(int velocity)
        {
            glowUntil = SystemClock.UptimeMillis() + 600;
        }

        public virtual void Finish()
        {
            glowUntil = long.MinValue;
        }

        // True while the glow still animates (the caller should draw again).
        public virtual bool Draw(Canvas canvas)
        {
            return !IsFinished;
        }
    }
}
