// Stand-in for the library runtime's string look-up: finds a named string in the string
// resources that the loaded assemblies declare with [assembly: StringResourceLocation(...)].
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Infragistics.Core
{
    public static class LocalizationUtils
    {
        private static readonly object s_lock = new object();
        private static readonly HashSet<Assembly> s_scanned = new HashSet<Assembly>();
        private static readonly List<ResourceManager> s_managers = new List<ResourceManager>();

        /// <summary>The string of that name in the current UI culture, or null when no resource has it.</summary>
        public static string GetString(string resourceName)
        {
            return GetString(resourceName, null);
        }

        /// <summary>
        /// The string of that name in the given culture (the current UI culture when null), formatted
        /// with the arguments when there are any; null when no resource has it.
        /// </summary>
        public static string GetString(string resourceName, CultureInfo culture, params object[] args)
        {
            string value = Find(resourceName, culture ?? CultureInfo.CurrentUICulture);
            if (value != null && args != null && args.Length > 0)
                value = string.Format(culture ?? CultureInfo.CurrentCulture, value, args);
            return value;
        }

        private static string Find(string resourceName, CultureInfo culture)
        {
            lock (s_lock)
            {
                string value = Look(resourceName, culture);
                // assemblies loaded since the last look-up may bring the string
                if (value == null && ScanAssemblies())
                    value = Look(resourceName, culture);
                return value;
            }
        }

        private static string Look(string resourceName, CultureInfo culture)
        {
            foreach (ResourceManager manager in s_managers)
            {
                string value = manager.GetString(resourceName, culture);
                if (value != null)
                    return value;
            }
            return null;
        }

        private static bool ScanAssemblies()
        {
            bool added = false;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!s_scanned.Add(assembly))
                    continue;
                var attribute = assembly.GetCustomAttribute<StringResourceLocationAttribute>();
                if (attribute == null || string.IsNullOrEmpty(attribute.Location))
                    continue;
                foreach (string location in attribute.Location.Split(';'))
                {
                    if (location.Length > 0)
                    {
                        s_managers.Add(new ResourceManager(location, assembly));
                        added = true;
                    }
                }
            }
            return added;
        }
    }
}
