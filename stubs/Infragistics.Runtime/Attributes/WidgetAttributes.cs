// Stand-in for the library runtime's marker attributes that the widget code generators and the
// obfuscator read from the scheduler's types; at run time they carry no behaviour.
using System;

namespace Infragistics.Portable.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class ClientNameAttribute : Attribute
    {
        public ClientNameAttribute(string name) { this.Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DontObfuscateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JSSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JSWidgetAttribute : Attribute
    {
        public JSWidgetAttribute(string name) { this.Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class MainWidgetAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class TreatAsPXAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class WidgetAttribute : Attribute
    {
        public WidgetAttribute() { }
        public WidgetAttribute(string name) { this.Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class WidgetDependencyPropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class WidgetElementAttribute : Attribute { }

    /// <summary>
    /// Marks a FontInfo property for the wrapper generators: the name prefix of the font properties
    /// they generate, a description, the default font family and size, and two generator flags (the core passes false for both).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetFontPropertyAttribute : Attribute
    {
        public WidgetFontPropertyAttribute(string prefix, string description, string defaultFontFamily, double defaultFontSize, bool flag1, bool flag2)
        {
            this.Prefix = prefix;
            this.Description = description;
            this.DefaultFontFamily = defaultFontFamily;
            this.DefaultFontSize = defaultFontSize;
            this.Flag1 = flag1;
            this.Flag2 = flag2;
        }
        public string Prefix { get; private set; }
        public string Description { get; private set; }
        public string DefaultFontFamily { get; private set; }
        public double DefaultFontSize { get; private set; }
        public bool Flag1 { get; private set; }
        public bool Flag2 { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamAndroidSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamAndroidWidgetAttribute : Attribute
    {
        public XamAndroidWidgetAttribute(string name) { this.Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamTwoWayPropertyAttribute : Attribute
    {
        public XamTwoWayPropertyAttribute(bool isTwoWay) { this.IsTwoWay = isTwoWay; }
        public bool IsTwoWay { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamWidgetAttribute : Attribute
    {
        public bool IgnoreScope { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamWrapperAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamWrapperCreateDefaultValueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamiOSSuppressWidgetMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class XamiOSWidgetAttribute : Attribute
    {
        public XamiOSWidgetAttribute(string name) { this.Name = name; }
        public string Name { get; private set; }
    }
}

namespace Infragistics
{
    /// <summary>
    /// Names the string resources of an assembly (base names separated by ';'), as read by
    /// LocalizationUtils and by an assembly's own SR class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class StringResourceLocationAttribute : Attribute
    {
        public StringResourceLocationAttribute(string location) { this.Location = location; }
        public string Location { get; private set; }
    }
}
