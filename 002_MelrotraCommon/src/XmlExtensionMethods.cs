namespace Melrotra
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    ///   Reads and writes the values of xml elements; a missing element or attribute gives the
    ///   default named by the method.
    /// </summary>
    public static class XmlExtensionMethods
    {
        public static string GetAttributeValueAsString(this XElement element, string attributeName)
        {
            var attribute = element == null ? null : element.Attribute(attributeName);
            return attribute == null ? string.Empty : attribute.Value;
        }

        public static bool GetAttributeValueAsBooleanDefaultFalse(this XElement element, string attributeName)
        {
            return ParseBoolean(element.GetAttributeValueAsString(attributeName), false);
        }

        public static bool GetAttributeValueAsBooleanDefaultTrue(this XElement element, string attributeName)
        {
            return ParseBoolean(element.GetAttributeValueAsString(attributeName), true);
        }

        /// <summary>
        /// Reads a number such as "1" or "0"; any number but 0 is true.
        /// </summary>
        public static bool GetAttributeValueNumberAsBooleanDefaultFalse(this XElement element, string attributeName)
        {
            int number;
            return int.TryParse(element.GetAttributeValueAsString(attributeName), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) && number != 0;
        }

        public static int GetAttributeValueAsIntDefaultZero(this XElement element, string attributeName)
        {
            int number;
            return int.TryParse(element.GetAttributeValueAsString(attributeName), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        public static string GetChildElementValueAsString(this XElement element, string childElementName)
        {
            var childElement = element == null ? null : element.Element(childElementName);
            return childElement == null ? string.Empty : childElement.Value;
        }

        public static int GetChildElementValueAsIntDefaultZero(this XElement element, string childElementName)
        {
            int number;
            return int.TryParse(element.GetChildElementValueAsString(childElementName), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        public static bool GetChildElementValueAsBoolean(this XElement element, string childElementName, bool defaultValue)
        {
            return ParseBoolean(element.GetChildElementValueAsString(childElementName), defaultValue);
        }

        /// <summary>
        /// Reads the element's text as a number such as "1" or "0"; any number but 0 is true.
        /// </summary>
        public static bool GetChildElementValueNumberAsBooleanDefaultFalse(this XElement element, string childElementName)
        {
            return element.GetChildElementValueAsIntDefaultZero(childElementName) != 0;
        }

        public static T GetChildElementValueAsEnum<T>(this XElement element, string childElementName, T defaultValue) where T : struct
        {
            return element.GetChildElementValueAsString(childElementName).ToEnum(defaultValue);
        }

        public static XElement GetChildElementCreateIfNotExisting(this XElement element, string childElementName)
        {
            var childElement = element.Element(childElementName);
            if (childElement == null)
            {
                childElement = new XElement(childElementName);
                element.Add(childElement);
            }

            return childElement;
        }

        /// <summary>
        /// Reads the element's text as a number written with a dot or a comma, or 0.
        /// </summary>
        public static double GetElementValueAsDouble(this XElement element)
        {
            double number;
            return double.TryParse(element.Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        /// <summary>
        /// Removes the children with the name of the given element that carry all of its
        /// attributes with the same values.
        /// </summary>
        public static void DeleteElement(this XElement element, XElement elementToDelete)
        {
            element.Elements(elementToDelete.Name)
                .Where(child => elementToDelete.Attributes().All(attribute => (string)child.Attribute(attribute.Name) == attribute.Value))
                .Remove();
        }

        private static bool ParseBoolean(string value, bool defaultValue)
        {
            bool result;
            return bool.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
