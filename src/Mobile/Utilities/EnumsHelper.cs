using System;
using System.Linq;
using System.Reflection;
using VideoOS.Platform.Mobile.Common;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Helper methods for enumerations.
    /// </summary>
    public class EnumsHelper
    {

        #region Descriptors
        /// <summary>
        /// Returns descriptor of given enum value (descriptor is where value is interpretted as a string - see below or in other places).
        /// </summary>
        /// <param name="value">Value (enum entry)</param>
        /// <returns>Desc for value.</returns>
        public static string GetDescription(Enum value) {
            // Looks the field up by enum name; a value with no named member, such as a combined or
            // undeclared number, gives a null field and throws here.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Without a Description attribute the member name is returned, so the result is never
            // null for a declared member.
            if (attributes.Length > 0)
                return attributes[0].Description;

            else
                return value.ToString();
        }

        #endregion

        /// <summary>
        /// Converts from string to enum.
        /// </summary>
        /// <typeparam name="T">Type of enum.</typeparam>
        /// <param name="szInput">Input string.</param>
        /// <returns>Value of converted enum type.</returns>
        public static T EnumConverter<T>(string szInput)
        {
            // Only public static fields are scanned, which for an enum are exactly its named
            // members.
            FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public);

            foreach (FieldInfo field in fields)
            {
                object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);

                // Description matching ignores case; the first field whose description matches
                // wins.
                foreach (DescriptionAttribute a in attributes)
                    if (String.Compare(szInput, a.Description, StringComparison.OrdinalIgnoreCase) == 0)
                        return (T)field.GetValue(null);

                // The member name is used only when the field has no Description, so a described
                // member does not match its own name.
                if (attributes.Length == 0 && String.Compare(szInput, field.GetValue(null).ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                    return (T)field.GetValue(null);
            }
            // No match returns default(T), for an enum the zero value, which cannot be told apart
            // from a real zero member.
            return default(T);
        }

        /// <summary>
        /// Attribute interface.
        /// </summary>
        /// <typeparam name="TResult">Type of result.</typeparam>
        public interface IAttributeValue<TResult>
        {
            /// <summary>
            /// Get value.
            /// </summary>
            /// <returns>Value.</returns>
            TResult GetValue();
        }

        /// <summary>
        /// Internal method to get attribute value. For example for type SomeAttribute, TResult int you will get integer number from custom attribute.
        /// </summary>
        /// <typeparam name="TAttribute">Type of attribute.</typeparam>
        /// <typeparam name="TResult">Type of result from conversion (might not be the same as TAttribute).</typeparam>
        /// <param name="value">Enum input value.</param>
        /// <returns>Converted value from custom attribute.</returns>
        public static TResult GetAttributeValue<TAttribute, TResult>(Enum value) where TAttribute : Attribute, IAttributeValue<TResult>
        {
            // Same lookup as GetDescription: undeclared enum values give a null field and throw.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            // ReSharper disable once PossibleNullReferenceException
            TAttribute[] attributes = (TAttribute[])fi.GetCustomAttributes(typeof(TAttribute), false);

            // Only the first attribute of the requested type is read; without one the result
            // type's default is returned.
            if (attributes.Length > 0)
                return attributes[0].GetValue();
            return default(TResult);
        }

    }

    /// <summary>
    /// Custom attribute for integer type. You should implement custom attribute for given type.
    /// </summary>
    // ReSharper disable once InconsistentNaming - because of naming style - consistencity is more important
    public class IntAttribute : Attribute, EnumsHelper.IAttributeValue<int>
    {
        /// <summary>
        /// Fixed at construction; the attribute cannot be changed afterwards.
        /// </summary>
        private readonly int _value;

        /// <summary>
        /// Constructor taking value.
        /// </summary>
        /// <param name="value">Value to store.</param>
        public IntAttribute(int value)
        {
            _value = value;
        }

        /// <summary>
        /// Get value that attribute stores.
        /// </summary>
        /// <returns>Value.</returns>
        public int GetValue()
        {
            return _value;
        }
    }

    /// <inheritdoc />
    ///  <summary>
    ///  SampleCustomEnumAttribute IAttributeValue implementation.
    ///  </summary>
    public class StringAttribute : Attribute, EnumsHelper.IAttributeValue<string>
    {
        /// <summary>
        /// Fixed at construction; may be null if declared that way.
        /// </summary>
        private readonly string _value;

        /// <summary>
        /// Constructor taking value.
        /// </summary>
        /// <param name="value">Value to store.</param>
        public StringAttribute(string value)
        {
            _value = value;
        }

        /// <summary>
        /// Get value that attribute stores.
        /// </summary>
        /// <returns>Value.</returns>
        public string GetValue()
        {
            return _value;
        }
    }
}
