/*
 * Static helpers shared by scheduler code: collection wrappers, reflection-based instance
 * creation, tolerant value conversion and small string utilities. The ConvertTo methods report
 * failure through an out Exception parameter instead of throwing, and they return a fallback such
 * as MinValue, null or false. Callers must check that parameter, because a fallback such as
 * int.MinValue can also be a real value. The color scheme conversions take an optional
 * ScheduleDataSource for localized error text and fall back to LocalizationUtils when it is null.
 * TryCreateInstance relies on GetParameterlessCtor, which also accepts constructors whose
 * parameters are all optional.
 */
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Infragistics.Scheduler.Core
{
    [ClientName("SchedulerUtils2")]
    internal class Utils
    {
        #region Members
        /// <summary>
        /// The normal screen DPI.
        /// </summary>
        public const double DPINormal = 96.0;

        /// <summary>
        /// The max list size
        /// </summary>
        public const int MaxListSize = 10;

        #endregion //Members

        #region Methods

        public static void WithHelper<T>(ObservableCollection<T> collection, Action<T, int> action)
        {
            // Count is read once before the loop, so items the action adds are not visited, and
            // removing items makes a later index throw ArgumentOutOfRangeException.
            for (int i = 0, n = collection.Count; i < n; i++)
            {
                T item = collection[i];
                action(item, i);
            }
        }

        public static List<T> ToList<T>(ObservableCollection<T> collection)
        {
            return collection.ToList();
        }

        public static bool StringEquals(string a, string b, bool ignoreCase = true)
        {
            // Compares with the current culture and ignores case by default; two null strings are
            // equal, but null and "" are not.
            StringComparison comparison = ignoreCase
                ? StringComparison.CurrentCultureIgnoreCase
                : StringComparison.CurrentCulture;
            return String.Equals(a, b, comparison);
        }

        public static bool IsNullOrEmpty(object value)
        {
            if (value == null)
                return true;

            // Only strings get the empty check; a whitespace string or any other non-null object
            // counts as not empty.
            string valueAsString = value as string;
            if (valueAsString != null && valueAsString.Length == 0)
                return true;

            return false;
        }

        public static void VerifyNotNull(object value, string paramName)
        {
            // Throws ArgumentNullException carrying paramName; non-null values pass without
            // effect.
            if (value == null)
                throw new ArgumentNullException(paramName);
        }

        public static string ToString(object value)
        {
            // Null stays null rather than becoming an empty string, and strings are returned
            // without calling ToString.
            if (value == null)
                return null;

            string valueAsString = value as string;
            if (valueAsString != null)
                return valueAsString;

            return value.ToString();
        }

        public static bool TryCreateInstance(Type type, out object value)
        {
            value = null;
            if (type == null)
                return false;

            var ctor = GetParameterlessCtor(type);
            if (ctor == null)
                return false;

            // Putting Type.Missing in every slot makes reflection use each optional parameter's
            // default value; GetParameterlessCtor returns only constructors whose parameters are
            // all optional, so each slot has a default. An exception thrown by the constructor
            // itself propagates.
            ParameterInfo[] ctorParams = ctor.GetParameters();
            object[] args = new object[ctorParams.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = Type.Missing;

            value = ctor.Invoke(args);
            return value != null;
        }

        public static ConstructorInfo GetParameterlessCtor(Type type, bool publicOnly = true)
        {
            // Constructors are checked in declaration order, and the first match wins: one with no
            // parameters, or one whose parameters are all optional, such as Foo(int size = 4).
            // Non-public constructors are considered only when publicOnly is false.
            IEnumerable<ConstructorInfo> ctors = type.GetTypeInfo().DeclaredConstructors;
            if (ctors != null)
            {
                foreach (ConstructorInfo ctor in ctors)
                {
                    if (!ctor.IsPublic && publicOnly)
                        continue;

                    ParameterInfo[] pInfo = ctor.GetParameters();
                    if (pInfo != null)
                    {
                        if (pInfo.Length == 0)
                            return ctor;

                        // Verify all of the params have default values.
                        bool hasRequiredParam = false;
                        foreach (var p in pInfo)
                        {
                            if (!p.IsOptional)
                            {
                                hasRequiredParam = true;
                                break;
                            }
                        }
                        if (!hasRequiredParam)
                            return ctor;
                    }
                }
            }

            return null;
        }

        public static bool HasParameterlessCtor(Type type, bool publicOnly = true)
        {
            // Also true for a constructor whose parameters are all optional.
            return GetParameterlessCtor(type, publicOnly) != null;
        }

        public static System.Type GetItemType(System.Collections.IList list)
        {
            if (list == null)
                return null;

            // A non-empty list reports the runtime type of its first element, which may be a
            // subclass of the declared item type.
            if (list.Count > 0)
                return list[0].GetType();

            Type listType = list.GetType();
            // An empty list walks its type and its base types to the first generic one and returns
            // that type's first type argument. An empty List<string> gives string, a non-generic
            // subclass of ObservableCollection<T> gives that T, and an ArrayList gives null.
            while (listType != null)
            {
                if (listType.IsGenericType)
                    return listType.GenericTypeArguments[0];

                listType = listType.GetTypeInfo().BaseType;
            }

            return null;
        }

        /// <summary>
        /// Parses the appointment property and assign it to bestMatch
        /// </summary>
        /// <param name="propertyName">Specified in <see cref="AppointmentProperty"/> string</param>
        /// <returns></returns>
        public static AppointmentProperty ParseAppointmentProperty(string propertyName)
        {
            AppointmentProperty bestMatch;
            // Matching ignores case, and Enum.TryParse also accepts numeric text; anything else
            // maps to UnknownProperty.
            if (!Enum.TryParse(propertyName, true, out bestMatch))
                return AppointmentProperty.UnknownProperty;

            return bestMatch;
        }

        /// <summary>
        /// Parses the resource property and assign it to bestMatch
        /// </summary>
        /// <param name="propertyName">Specified in <see cref="ScheduleResourceProperty"/> string</param>
        /// <returns></returns>
        public static ScheduleResourceProperty ParseScheduleResourceProperty(string propertyName)
        {
            ScheduleResourceProperty bestMatch;
            // Same rules as ParseAppointmentProperty, with Unknown as the fallback.
            if (!Enum.TryParse(propertyName, true, out bestMatch))
                return ScheduleResourceProperty.Unknown;

            return bestMatch;
        }

        public static DateTime ConvertToDateTime(object value, out Exception exception)
        {
            exception = null;

            // A boxed DateTime is returned directly. Convert.ToDateTime returns DateTime.MinValue
            // for null without raising an exception, so null and a failed conversion both yield
            // MinValue; only exception tells them apart.
            if (value is DateTime)
                return (DateTime)value;

            try
            {
                return Convert.ToDateTime(value);
            }
            catch (Exception ex)
            {
                exception = ex;
                return DateTime.MinValue;
            }
        }

        public static string ConvertToString(object value, out Exception exception, IFormatProvider provider = null)
        {
            exception = null;

            if (value is string)
                return (string)value;
            if (value == null)
                return null;

            try
            {
                // A null provider makes Convert.ToString use the current culture.
                return Convert.ToString(value, provider);
            }
            catch (Exception ex)
            {
                exception = ex;
                return null;
            }
        }

        public static int ConvertToInt32(object value, out Exception exception)
        {
            exception = null;

            // Convert.ToInt32 turns null into 0 without an exception and parses strings in the
            // current culture; text such as "abc", or a value that overflows, yields int.MinValue
            // together with the exception.
            if (value is int)
                return (int)value;

            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                exception = ex;
                return int.MinValue;
            }
        }

        public static double ConvertToDouble(object value, out Exception exception)
        {
            exception = null;

            if (value is double)
                return (double)value;

            // As in ConvertToInt32, null converts to 0 without an exception; a failure returns
            // double.MinValue, and ConvertToDecimal works the same way with decimal.MinValue.
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception ex)
            {
                exception = ex;
                return double.MinValue;
            }
        }

        public static decimal ConvertToDecimal(object value, out Exception exception)
        {
            exception = null;

            if (value is decimal)
                return (decimal)value;

            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception ex)
            {
                exception = ex;
                return decimal.MinValue;
            }
        }

        public static bool ConvertToBoolean(object value, out Exception exception)
        {
            exception = null;

            if (value is bool)
                return (bool)value;

            // Convert.ToBoolean accepts "true" and "false" in any case; other text fails and
            // returns false, which can be told from a real false only through the exception.
            try
            {
                return Convert.ToBoolean(value);
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static Color? ConvertToColor(object value, out Exception exception)
        {
            exception = null;

            if (value == null)
                return null;
            
            if (value is Color)
                return (Color)value;

            try
            {
                // Ints go to Color.FromInt and strings to Color.FromString. Any other type gets an
                // ArgumentException in the out parameter without a throw, and exceptions raised by
                // either factory are caught the same way.
                if (value is int)
                    return Color.FromInt((int)value);

                string valueAsString = value as string;
                if (valueAsString != null)
                    return Color.FromString(valueAsString);

                exception = new ArgumentException("Unknown color type");
                return null;
            }
            catch (Exception ex)
            {
                exception = ex;
                return null;
            }
        }

        public static object ConvertIGColor(Color color, Type destinationType)
        {
            if (destinationType == typeof(Color))
                return color;

            if (destinationType == typeof(int))
                return color.ToArgb();

            if (destinationType == typeof(string))
            {
                StringBuilder buffer = new StringBuilder();
                // An opaque color formats as #RRGGBB and any other as #AARRGGBB with alpha first:
                // A=128, R=255, G=0, B=0 gives "#80FF0000".
                if (color.A == 255)
                    buffer.AppendFormat("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
                else
                    buffer.AppendFormat("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);

                return buffer.ToString();
            }
            // Unsupported destination types get null, with no exception.
            return null;
        }

        /// <summary>
        /// Converts a color scheme to a destination type
        /// </summary>
        public static object ConvertColorScheme(ScheduleResourceColorScheme? value, ScheduleDataSource datasource, Type destinationType, out Exception exception)
        {
            exception = null;

            if (value == null)
                return null;

            if (destinationType == typeof(ScheduleResourceColorScheme))
                return value;
            
            // The string branch gives the member name, and the int branch gives its numeric value.
            if (destinationType == typeof(string))
                return value.ToString();
            
            if (destinationType == typeof(int))
                return (int)value.Value;

            // The error text comes from the data source's strings when one is given, and otherwise
            // from LocalizationUtils with a null second argument.
            string couldnotConvertColorScheme = datasource != null ? datasource.GetString("LE_CouldNotConvertColorScheme") : LocalizationUtils.GetString("LE_CouldNotConvertColorScheme", null);
            exception = new Exception(couldnotConvertColorScheme);

            return null;
        }

        /// <summary>
        /// Converts an object to a ScheduleResourceColorScheme
        /// </summary>
        public static ScheduleResourceColorScheme? ConvertToColorScheme(object value, ScheduleDataSource datasource, out Exception exception)
        {
            exception = null;

            if (value == null)
                return null;

            if (value is ScheduleResourceColorScheme)
                return (ScheduleResourceColorScheme)value;

            Type enumType = typeof(ScheduleResourceColorScheme);

            if (value is int)
            {
                var allValues = Enum.GetValues(enumType);
                int index = (int)value;

                // The range check counts the enum's members and casts the int directly, so it
                // matches the enum's values only while they run 0, 1, 2 and upward without gaps;
                // with five members, 0 to 4 pass and 5 fails.
                if (index >= 0 && index < allValues.Length)
                    return (ScheduleResourceColorScheme)index;

                exception = datasource != null ? 
                    new Exception(datasource.GetString("LE_CouldNotConvertValue", index, enumType)) : 
                    new Exception(LocalizationUtils.GetString("LE_CouldNotConvertValue", null, index, enumType));
                return null;
            }

            if (value is string)
            {
                string valueAsString = value as string;

                // An empty string means no value and gives null with no exception.
                if (String.IsNullOrEmpty(valueAsString))
                    return null;

                ScheduleResourceColorScheme enumValue;
                // Matches member names without regard to case.
                bool success = Enum.TryParse(valueAsString, true, out enumValue);

                if (success)
                    return enumValue;

                exception = datasource != null ? 
                    new Exception(datasource.GetString("LE_CouldNotConvertValue", valueAsString, enumType)) : 
                    new Exception(LocalizationUtils.GetString("LE_CouldNotConvertValue", null, valueAsString, enumType));
                return null;
            }

            exception = datasource != null ? new Exception(datasource.GetString("LE_CouldNotConvertValue", value, enumType)) : new Exception(LocalizationUtils.GetString("LE_CouldNotConvertValue", null, value, enumType));
            return null;
        }

        public static string ListSeparator
        {
            get
            {
                // Read from the current culture on every access, so it follows culture changes on
                // the calling thread.
                return CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            }
        }

        public static string ParseTagContent(string tagName, string data)
        {
            string startTag = String.Format("<{0}>", tagName);
            string endTag = String.Format("</{0}>", tagName);

            // Uses the first start tag and the first end tag. For tag "a" and data "x<a>hi</a>",
            // the start index 1 moves past the 3-character tag to 4, the end tag is at 6, and the
            // result is "hi". A missing tag gives null; an end tag before the start tag gives a
            // negative length, which Substring rejects with ArgumentOutOfRangeException.
            int startTagIndex = data.IndexOf(startTag);
            int endTagIndex = data.IndexOf(endTag);

            if (startTagIndex < 0 || endTagIndex < 0)
                return null;

            startTagIndex += startTag.Length;
            int length = endTagIndex - startTagIndex;

            return data.Substring(startTagIndex, length);
        }

        public static object GetArrayValue(Array array, int index)
        {
            // Throws IndexOutOfRangeException for an index outside a one-dimensional array.
            return array.GetValue(index);
        }

        public static Exception CreateException(string stringResourceName)
        {
            return CreateException(stringResourceName, null);
        }

        public static Exception CreateException(string stringResourceName, params object[] args)
        {
            // The one-argument overload passes null as args.
            return new Exception(LocalizationUtils.GetString(stringResourceName, null, args));
        }

        public static bool IsSameInstance(object x, object y)
        {
            // Both parameters are typed object, so == compares references: IsSameInstance(1, 1) is
            // false because each int is boxed separately.
            return x == y;
        }

        public static List<object> ListFromIEnumerable(IEnumerable<object> value, int size = 0)
        {
            // Copies the items into a new list; a null source throws ArgumentNullException.
            return new List<object>(value);
        }

        public static string PascalCaseToCamelCase(string value)
        {
            if (String.IsNullOrEmpty(value))
                return value;

            // Only the first character is lowered, using the current culture: "ResourceName" gives
            // "resourceName" and "ID" gives "iD". Input that already starts in lowercase is
            // returned unchanged.
            char firstChar = value[0];
            if (Char.IsLower(firstChar))
                return value;

            StringBuilder buffer = new StringBuilder();
            buffer.Append(firstChar.ToString().ToLower());

            if (value.Length > 1)
                buffer.Append(value.Substring(1));

            return buffer.ToString();
        }

        public static IEnumerable<T> FromSelect<T, U>(IEnumerable<U> source, Func<U, T> selector, bool distinct = false)
        {
            // Without distinct, the projection is lazy and runs selector again on each
            // enumeration. With distinct, it runs at once into a HashSet, which drops duplicates
            // by default equality and does not promise source order.
            IEnumerable<T> selected = source.Select(x => selector(x));
            if (distinct)
            {
                HashSet<T> values = new HashSet<T>();
                foreach (T t in selected)
                    values.Add(t);
                return values;
            }

            return selected;
        }

        public static IEnumerable<T> Distinct<T>(IEnumerable<T> source)
        {
            // Deferred LINQ Distinct with default equality.
            return source.Distinct();
        }

        #endregion //Methods
    }
}
