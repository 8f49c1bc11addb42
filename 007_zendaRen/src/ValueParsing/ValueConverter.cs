/*
 * Turns nullable LINQ to XML nodes, passed as plain objects, into nullable typed values, and turns
 * "TypeName=Member" text into a boxed enum value. The typed converters follow one pattern: a null
 * source, an empty value or failed parsing all give null. Only a non-null source of the wrong node
 * type throws InvalidCastException. The two enum methods catch every exception and report failure
 * through their bool result instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace ValueParsing {
    internal static class ValueConverter {
        /// <summary>
        /// Being an extension on object, this accepts anything, so the source may come straight
        /// from a lookup that gives null for a missing attribute. A non-null source that is not an
        /// XAttribute fails the cast and throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Boolean? AttributeToBoolean(this System.Object source) {
            if (source != null) {
                System.Boolean result;
                // Boolean.TryParse ignores case and surrounding white space, so " TRUE " gives
                // true, while "1" or "yes" fail and give null.
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XAttribute)source).Value) && System.Boolean.TryParse(((System.Xml.Linq.XAttribute)source).Value, out result)) {
                    return new System.Nullable<System.Boolean>(result);
                }
            }
            return null;
        }
        /// <summary>
        /// Int32.TryParse uses the current culture's integer style: "42" gives 42, while "4.2", ""
        /// or a value beyond the Int32 range gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32? AttributeToInt32(this System.Object source) {
            if (source != null) {
                System.Int32 result;
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XAttribute)source).Value) && System.Int32.TryParse(((System.Xml.Linq.XAttribute)source).Value, out result)) {
                    return new System.Nullable<System.Int32>(result);
                }
            }
            return null;
        }
        /// <summary>
        /// An empty attribute value is reported as null rather than "", so callers cannot tell an
        /// empty attribute from a missing one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.String AttributeToString(this System.Object source) {
            if (source != null) {
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XAttribute)source).Value)) {
                    return ((System.Xml.Linq.XAttribute)source).Value;
                }
            }
            return null;
        }
        /// <summary>
        /// XElement.Value joins the text of all descendant text nodes, so an element with child
        /// elements parses their combined text. For example,
        /// &lt;a&gt;&lt;b&gt;tr&lt;/b&gt;ue&lt;/a&gt; gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Boolean? ElementToBoolean(this System.Object source) {
            if (source != null) {
                System.Boolean result;
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XElement)source).Value) && System.Boolean.TryParse(((System.Xml.Linq.XElement)source).Value, out result)) {
                    return new System.Nullable<System.Boolean>(result);
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Int32? ElementToInt32(this System.Object source) {
            if (source != null) {
                System.Int32 result;
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XElement)source).Value) && System.Int32.TryParse(((System.Xml.Linq.XElement)source).Value, out result)) {
                    return new System.Nullable<System.Int32>(result);
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Double? ElementToDouble(this System.Object source) {
            if (source != null) {
                System.Double result;
                // Double.TryParse uses the current culture, so whether "1.5" parses depends on
                // that culture's decimal separator.
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XElement)source).Value) && System.Double.TryParse(((System.Xml.Linq.XElement)source).Value, out result)) {
                    return new System.Nullable<System.Double>(result);
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.String ElementToString(this System.Object source) {
            if (source != null) {
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XElement)source).Value)) {
                    return ((System.Xml.Linq.XElement)source).Value;
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Double? AttributeToDouble(this System.Object source) {
            if (source != null) {
                System.Double result;
                if (!System.String.IsNullOrEmpty(((System.Xml.Linq.XAttribute)source).Value) && System.Double.TryParse(((System.Xml.Linq.XAttribute)source).Value, out result)) {
                    return new System.Nullable<System.Double>(result);
                }
            }
            return null;
        }
        /// <summary>
        /// Expects text such as "Namespace.Type=Member". The part before '=' must be a full type
        /// name in the assembly named by ResourceTable.StringTable entry 0. Text with no '=' or
        /// more than one gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Boolean TryAttributeToEnum(this System.Object source, out System.Enum value) {
            // On any failure the out value stays as the boxed default of
            // EChoicePlanTestItem_Group, not null, because it is set only after Enum.Parse
            // succeeds.
            value = default(zenleNo.SSC.Enums.EChoicePlanTestItem_Group);
            try {
                if (source != null) {
                    System.String text = ((System.Xml.Linq.XAttribute)source).Value;
                    if (!System.String.IsNullOrEmpty(text)) {
                        System.String[] parts = text.Split(new System.Char[] {
                            '='
                        });
                        if (parts.Length == 2) {
                            System.Type enumType = System.Reflection.Assembly.Load((System.String)ResourceTable.StringTable.q0ef1B5gcp(0)).GetType(parts[0]);
                            if (enumType != null) {
                                // Enum.Parse is case-sensitive. It also accepts numeric text such
                                // as "2" and comma-joined names, and it throws on an unknown name,
                                // which the catch below turns into false.
                                value = (System.Enum)System.Enum.Parse(enumType, parts[1]);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception) {
            }
            return false;
        }
        /// <summary>
        /// Does the same as TryAttributeToEnum but takes the text directly. A null source gives
        /// false, and a non-string source throws InvalidCastException inside the try, which also
        /// ends in false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Boolean TryParseEnum(this System.Object source, out System.Enum value) {
            value = default(zenleNo.SSC.Enums.EChoicePlanTestItem_Group);
            try {
                System.String text = (System.String)source;
                if (!System.String.IsNullOrEmpty(text)) {
                    System.String[] parts = text.Split(new System.Char[] {
                        '='
                    });
                    if (parts.Length == 2) {
                        System.Type enumType = System.Reflection.Assembly.Load((System.String)ResourceTable.StringTable.q0ef1B5gcp(0)).GetType(parts[0]);
                        if (enumType != null) {
                            value = (System.Enum)System.Enum.Parse(enumType, parts[1]);
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception) {
            }
            return false;
        }
    }
}
