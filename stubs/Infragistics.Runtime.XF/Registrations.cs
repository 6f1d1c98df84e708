// Stand-in for the library runtime's shared ("DV") registration classes. Their class constructors
// would add the wrappers of the runtime's own shared types to ExternalObjectFactory's tables; the
// scheduler registers all of its types itself (CTLXFExternalObjectRegistration,
// CTLXfRendererExternalObjectRegistration), and no shared type of the runtime is used here, so
// these register nothing.
namespace Infragistics.XamarinForms.Controls
{
    public static class DVXFExternalObjectRegistration
    {
    }

    public static class DVXfRendererExternalObjectRegistration
    {
    }
}

namespace Infragistics.Controls
{
    public static class DVExternalObjectRegistration
    {
    }
}

namespace Infragistics.Core
{
    public static class CoreUtilities
    {
        /// <summary>Throws ArgumentNullException with the message when the value is null.</summary>
        public static void ValidateNotNull(object value, string message)
        {
            if (value == null)
                throw new System.ArgumentNullException(nameof(value), message);
        }
    }
}
