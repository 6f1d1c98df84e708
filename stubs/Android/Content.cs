// Stand-in for the Mono.Android API: Android.Content (Context), Android.Content.Res (Resources,
// TypedArray), Android.Util (DisplayMetrics, TypedValue, ComplexUnitType, IAttributeSet) and
// Android.App (Activity, ActivityAttribute). A Context here is concrete: the host creates one
// (or an Activity) and hands it to the views. Every Context shares Resources.System, whose
// DisplayMetrics describe a phone (density 2.0, 720 x 1280 px) unless the host changes them.
using System;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

        public virtual Context ApplicationContext => this;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }

    public class TypedArray : Java.Lang.Object
    {
        public void Recycle()
        {
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2.0f;
        public float ScaledDensity { get; set; } = 2.0f;
        public int DensityDpi { get; set; } = 320;
        public float Xdpi { get; set; } = 320f;
        public float Ydpi { get; set; } = 320f;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Px: return value;
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi * (1.0f / 72);
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi * (1.0f / 25.4f);
            }
            return 0;
        }
    }

    public interface IAttributeSet
    {
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    // An activity: the host constructs it, then calls Create(savedInstanceState), which runs
    // OnCreate as the system would. SetContentView keeps the root view the host shows.
    public class Activity : Android.Content.Context
    {
        public Android.Views.View ContentView { get; private set; }

        public void Create(Android.OS.Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public virtual void SetContentView(Android.Views.View view)
        {
            ContentView = view;
        }
    }
}
