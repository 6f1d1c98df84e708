/// <summary>
/// Holds compile-time string constants that name this assembly, its product and description, and
/// its base resource name.
/// </summary>
internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Controls.Menus.strings";
	internal const string AssemblyName = "Infragistics.XF.Scheduler";
	internal const string AssemblyProduct = @"Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = @"Scheduler Component for Xamarin.Forms";
	internal const string ProductTitleSuffix = @"";
}
