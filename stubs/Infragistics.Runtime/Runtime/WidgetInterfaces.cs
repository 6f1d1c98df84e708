// Stand-in for the library runtime's widget contracts: a core object's link to its native and
// Xamarin.Forms wrappers, and a wrapper's link back to its core object.
namespace Infragistics.Portable.Runtime
{
    /// <summary>Implemented by a core object: its native wrapper.</summary>
    public interface IWidgetInternalObject
    {
        object ExternalObject { get; }
    }

    /// <summary>Implemented by a core object: its Xamarin.Forms wrapper.</summary>
    public interface IXFWidgetInternalObject
    {
        object XFExternalObject { get; }
    }

    /// <summary>Implemented by a native wrapper: the core object it stands for.</summary>
    public interface IWidgetExternalObject
    {
        object InternalObject { get; }
    }
}
