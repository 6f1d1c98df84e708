using Infragistics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

internal static class SR
{
    private static List<ResourceManager> _resourceManagers;
    private static int _customResourcesVersion = 0;

    static SR()
    {
        // find the StringResourceLocationAttribute on this class's assembly (same as ResourceManager sees)
        // and use the locations from that instead of being hardcoded here
        Assembly assembly = typeof(SR).GetTypeInfo().Assembly;

        // get the attributes from the assembly itself
        object[] attrs = assembly.GetCustomAttributes(typeof(StringResourceLocationAttribute), true);
        if (attrs == null || attrs.Length == 0)
            throw new InvalidOperationException("Assembly is missing the StringResourceLocation attribute.");

        // get the single resource location attribute
        StringResourceLocationAttribute locationAttr = attrs[0] as StringResourceLocationAttribute;
        if (locationAttr == null)
            throw new InvalidOperationException("Error retrieving the StringResourceLocation attribute.");

        // break up the location into the locations we want
        // each location is separated by ; so arrays are natural choice here.
        string[] locations = locationAttr.Location.Split(';');

        _resourceManagers = new List<ResourceManager>();


        // now create the actual resource managers.
        foreach (string s in locations)
        {
            if (s != null && s.Length > 0)
                _resourceManagers.Add(new ResourceManager(s, assembly));
        }

    }

    internal static string GetString(string resourceName)
    {
        foreach (ResourceManager manager in _resourceManagers)
        {
            string returnValue = manager.GetString(resourceName, CultureInfo.CurrentUICulture);
            if (returnValue != null)
                return returnValue;
        }

        return null;
    }

    internal static string GetString(string resourceName, params object[] args)
    {
        string resourceString = GetString(resourceName);
        if (resourceString != null && args != null && args.Length > 0 && resourceString.Length > 2)
        {
            try
            {
                resourceString = string.Format(null, resourceString, args);
            }
            catch { }
        }
        return resourceString;
    }

    internal static int CustomResourcesVersion
    {
        get { return _customResourcesVersion; }
    }

}
