// Stand-in for the Mono.Android API: Java.Lang.Object (the base of every bound Java object) and
// the Android.Runtime types that the project names. No Java VM exists here; an object is plain
// .NET and Dispose only runs the Dispose(bool) chain.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 16,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // On a device this copies library resource ids into the app's Resource class once. The
        // stand-in has no packaged libraries whose ids could differ, so there is nothing to copy.
        public static void UpdateIdValues()
        {
        }
    }
}
