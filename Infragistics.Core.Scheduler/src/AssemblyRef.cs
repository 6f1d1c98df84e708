/// <summary>
/// Groups compile-time string constants that name this assembly, its product, its description and
/// the base name of its string resources.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Scheduler.Core.strings";
    internal const string AssemblyName          = "Infragistics.Core.Scheduler";
    internal const string AssemblyProduct       = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Scheduler Core PCL";
    internal const string ProductTitleSuffix = "";
}
