// Stand-in for the library runtime's wrapper helpers: move between a core object, its native
// wrapper and its Xamarin.Forms wrapper through the widget interfaces and ExternalObjectFactory.
using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Implemented by a Xamarin.Forms wrapper: the core object it stands for.
    /// </summary>
    public interface IXFWidgetExternalObject
    {
        object XFInternalObject { get; }
    }

    public static class WidgetUtilities
    {
        /// <summary>Core object -> its native wrapper (the object itself when it has none).</summary>
        public static object ToExternalObject(object internalObject)
        {
            var widget = internalObject as IWidgetInternalObject;
            if (widget != null)
                return widget.ExternalObject;
            return internalObject;
        }

        /// <summary>Native wrapper -> the core object it stands for (the object itself when it is no wrapper).</summary>
        public static object FromExternalObject(object externalObject)
        {
            var widget = externalObject as IWidgetExternalObject;
            if (widget != null)
                return widget.InternalObject;
            return externalObject;
        }

        /// <summary>Native object -> its Xamarin.Forms wrapper.</summary>
        public static object FromNativeToXfObject(object nativeObject)
        {
            if (nativeObject == null)
                return null;
            var core = FromExternalObject(nativeObject);
            var widget = core as IXFWidgetInternalObject;
            if (widget != null)
                return widget.XFExternalObject;
            return ExternalObjectFactory.XfFromInternal(core);
        }

        /// <summary>
        /// Xamarin.Forms object -> its native object: the one behind its core object, or a new one made
        /// from the tables and bound to it by its mediator.
        /// </summary>
        public static object FromXfToNativeObject(object xfObject)
        {
            if (xfObject == null)
                return null;
            var widget = xfObject as IXFWidgetExternalObject;
            if (widget != null)
            {
                var core = widget.XFInternalObject;
                if (core != null)
                    return ToExternalObject(core);
            }
            var native = ExternalObjectFactory.NativeFromXf(xfObject, null);
            if (native == null)
                return null;
            var mediator = ExternalObjectFactory.CreateXfMediator(native);
            if (mediator != null)
                mediator.SetSource(xfObject);
            return native;
        }
    }
}
