/*
 * Reads and writes a named property on data objects through reflection. Create looks the name up
 * as a public property of the instance's runtime type and returns a DotNetPropertyAccessor around
 * it. That accessor forwards PropertyType, GetValue and SetValue to the PropertyInfo.
 */
using System;
using Infragistics.Scheduler.Core;
using System.Reflection;

namespace Infragistics.Scheduler.Data
{
    internal abstract class PropertyAccessor
    {
        #region Static Methods

        public static PropertyAccessor Create(object instance_, string propertyName)
        {
            PropertyInfo propInfo = null;
            Type instanceType;
            instanceType = instance_.GetType();

            try
            {
                propInfo = instanceType.GetProperty(propertyName);
                // Null is returned both when no such public property exists and when the lookup
                // throws, for example an AmbiguousMatchException for several properties of that
                // name, so callers cannot tell the two cases apart.
                return propInfo == null ? null : new DotNetPropertyAccessor(propInfo);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Methods

        public abstract Type PropertyType { get; }
        public abstract object GetValue(object instance);
        public abstract void SetValue(object instance, object value);
        #endregion
    }

    internal class DotNetPropertyAccessor : PropertyAccessor
    {
        public DotNetPropertyAccessor(PropertyInfo propInfo)
        {
            this.PropertyInfo = propInfo;
        }

        #region Properties
        private PropertyInfo PropertyInfo { get; set; }

        public override Type PropertyType
        {
            get { return this.PropertyInfo.PropertyType; }
        }

        #endregion

        public override object GetValue(object instance)
        {
            return this.PropertyInfo.GetValue(instance);
        }

        public override void SetValue(object instance, object value)
        {
            this.PropertyInfo.SetValue(instance, value);
        }
    }
}
