/*
 * Extension methods read the text of an XElement or XAttribute and convert it to a typed value.
 * Each typed getter takes the raw string through the matching GetAsString overload, which yields
 * null for a null node, and passes it to the same-typed ParserUtilities method, so conversion
 * rules and the handling of null or malformed text live there. Attributes also offer long, Guid
 * and nullable bool getters.
 */
namespace Brivevan.Common.Utilities.Parsers
{
    using System;
    using System.Xml.Linq;

    using JetBrains.Annotations;
    
    // ReSharper disable InconsistentNaming 
    public static class XNodeParserUtilities
    {
        [Pure]
        public static bool GetAsBool([CanBeNull] this XElement element)
        {
            // The receiver's type picks the element GetAsString overload, so a null XElement still
            // reaches ParserUtilities, as a null string.
            return ParserUtilities.ParseStringToBool(GetAsString(element));
        }

        [Pure]
        public static DateTime GetAsDateTime([CanBeNull] this XElement element, [CanBeNull] string format)
        {
            // The format is forwarded unchanged and may be null.
            return ParserUtilities.ParseStringToDateTime(GetAsString(element), format);
        }

        [Pure]
        [CanBeNull]
        public static string GetAsString([CanBeNull] this XElement element)
        {
            // Value joins the text of all descendant nodes, so an element with child elements
            // yields their combined text.
            return element?.Value;
        }

        [Pure]
        public static int GetAsInt([CanBeNull] this XElement element)
        {
            return ParserUtilities.ParseStringToInt(GetAsString(element));
        }

        [Pure]
        [CanBeNull]
        public static int? GetAsIntNullable([CanBeNull] this XElement element)
        {
            return ParserUtilities.ParseStringToIntNullable(GetAsString(element));
        }

        [Pure]
        public static bool GetAsBool([CanBeNull] this XAttribute attribute)
        {
            return ParserUtilities.ParseStringToBool(GetAsString(attribute));
        }

        [CanBeNull]
        [Pure]
        public static bool? GetAsBoolNullable([CanBeNull] this XAttribute attribute)
        {
            return ParserUtilities.ParseStringToBoolNullable(GetAsString(attribute));
        }

        [Pure]
        public static int GetAsInt([CanBeNull] this XAttribute attribute)
        {
            return ParserUtilities.ParseStringToInt(GetAsString(attribute));
        }

        [Pure]
        public static long GetAsLong([CanBeNull] this XAttribute attribute)
        {
            return ParserUtilities.ParseStringToLong(GetAsString(attribute));
        }

        [Pure]
        public static DateTime GetAsDateTime([CanBeNull] this XAttribute attribute, [CanBeNull] string format)
        {
            return ParserUtilities.ParseStringToDateTime(GetAsString(attribute), format);
        }

        [Pure]
        [CanBeNull]
        public static string GetAsString([CanBeNull] this XAttribute attribute)
        {
            // A missing attribute, such as XElement.Attribute returns for an absent name, becomes
            // a null string here instead of throwing.
            return attribute?.Value;
        }

        [Pure]
        public static Guid GetAsGuid([CanBeNull] this XAttribute attribute)
        {
            return ParserUtilities.ParseStringToGuid(GetAsString(attribute));
        }

        /// <summary>
        /// Parses the XML attribute value as an <see cref="Nullable{Int32}"/>.
        /// </summary>
        /// <param name="attribute"> The XML attribute. </param>
        /// <returns> The <see cref="Nullable{Int32}"/> value of the attribute. </returns>
        [CanBeNull]
        [Pure]
        public static int? GetAsIntNullable([CanBeNull] this XAttribute attribute)
        {
            // Follows the same null-node path as the element overload of this name, differing only
            // in which GetAsString is called.
            return ParserUtilities.ParseStringToIntNullable(GetAsString(attribute));
        }
    }
}
