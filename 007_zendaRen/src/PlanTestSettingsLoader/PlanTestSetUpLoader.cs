/*
 * Reads the plan-test send settings from an XML file and copies each recognised child of its root
 * element onto the SendPlanTestSetUp object reached through the static App.PlanTestProject. The
 * file path comes from the static App.HelpwinPathProject. ApplyPlanTestSettings runs the whole
 * pass, and each small static helper does one cast, lookup or property write. Every value goes
 * from the file to the root element, then a child lookup by name, then ValueConverter or
 * ColorConverter, then a setter. The helpers take and return object and cast inside, so a wrong
 * runtime type shows up as an InvalidCastException in the helper rather than at compile time.
 */
using System;
using System.Xml.Linq;
using System.Windows.Media;
using zalvaVia.Helpwins;
using ValueParsing;
using XmlFileStorage;

namespace PlanTestSettingsLoader
{
    /// <summary>
    /// Holds no state of its own: everything read or written lives in zalvaVia.App and the objects
    /// reached from it.
    /// </summary>
    internal class PlanTestSetUpLoader
    {
        /// <summary>
        /// Returns false only when the loaded result is null, before any setting is touched;
        /// otherwise it returns true, whether or not any child element was present. Exceptions from
        /// loading, casting or colour parsing are not caught, so a failure partway leaves the
        /// settings already written in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyPlanTestSettings()
        {
            // The loader's result is cast straight to XElement and used as the root, so every name
            // below is matched only among its direct children.
            var root = (XElement)LoadXDocument(GetPlanTestFilePath(GetHelpwinPathProject()));
            if (root == null)
            {
                return false;
            }

            Boolean? flag;
            Int32? number;

            // Each bool setting is written only when ElementToBoolean returns a value, and a null
            // result leaves the existing property untouched. This lets the file override just some
            // of the flags.
            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("SendText")));
            if (flag.HasValue)
            {
                // The target is fetched again through App.PlanTestProject on every write, so each
                // setting lands on whichever SendPlanTestSetUp is current at that moment.
                SetSendText(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("SendImg")));
            if (flag.HasValue)
            {
                SetSendImg(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsTitleLottery")));
            if (flag.HasValue)
            {
                SetIsTitleLottery(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsLastLottery")));
            if (flag.HasValue)
            {
                SetIsLastLottery(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinIndex")));
            if (flag.HasValue)
            {
                SetIsWinIndex(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinLottery")));
            if (flag.HasValue)
            {
                SetIsWinLottery(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsAllWinLottery")));
            if (flag.HasValue)
            {
                SetIsAllWinLottery(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("BetValueIsBottom")));
            if (flag.HasValue)
            {
                SetBetValueIsBottom(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("PlanStartStrIsLeft")));
            if (flag.HasValue)
            {
                SetPlanStartStrIsLeft(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinOrLossMoneySum")));
            if (flag.HasValue)
            {
                SetIsWinOrLossMoneySum(GetSendPlanTestSetUp(GetPlanTestProject()), flag.Value);
            }

            // Unlike the flags and numbers, the seven text settings have no HasValue-style guard.
            // Whatever ElementToString returns replaces the current value, including what it
            // returns for a child that is not present.
            SetPlanStartStr(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("PlanStartStr"))));
            SetPlanRight(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("PlanRight"))));
            SetPlanError(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("PlanError"))));
            SetPlanWait(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("PlanWait"))));
            SetPlanSepar(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("PlanSepar"))));
            SetTitleText(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("TitleText"))));
            SetLastText(GetSendPlanTestSetUp(GetPlanTestProject()), UnwrapValue(GetChildElement(root, ToXName("LastText"))));

            // Integer settings use the same skip-on-null rule as the flags. No range check is made
            // here, so a zero or negative width or font size passes through to the setter as
            // given.
            number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("ImgFontSize")));
            if (number.HasValue)
            {
                SetImgFontSize(GetSendPlanTestSetUp(GetPlanTestProject()), number.Value);
            }

            number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("ImgWidth")));
            if (number.HasValue)
            {
                SetImgWidth(GetSendPlanTestSetUp(GetPlanTestProject()), number.Value);
            }

            // A colour is applied only when the child exists, its text is neither null nor empty,
            // and ColorConverter yields a non-null object. Text made only of spaces is not treated
            // as empty and goes on to parsing.
            var colorElement = (XElement)GetChildElement(root, ToXName("ImgBackground"));
            if (colorElement != null && !IsEmptyText(GetElementValue(colorElement)))
            {
                // For example, "#FF0000" parses to a Color with A=255, R=255, G=0, B=0, which
                // becomes a new SolidColorBrush; any exception from ColorConverter is not caught
                // here.
                var backgroundColor = ParseColor(GetElementValue(colorElement));
                if (backgroundColor != null)
                {
                    // The unboxing cast to Color requires the converter's boxed result to be a
                    // Color value.
                    SetImgBackground(GetSendPlanTestSetUp(GetPlanTestProject()), new SolidColorBrush((Color)backgroundColor));
                }
            }

            colorElement = (XElement)GetChildElement(root, ToXName("ImgForeground"));
            // For the foreground the test is turned into an early return: a missing or empty
            // ImgForeground ends the method with true, the same result as falling through without
            // writing anything.
            if (colorElement == null || IsEmptyText(GetElementValue(colorElement)))
            {
                return true;
            }

            var foregroundColor = ParseColor(GetElementValue(colorElement));
            if (foregroundColor != null)
            {
                SetImgForeground(GetSendPlanTestSetUp(GetPlanTestProject()), new SolidColorBrush((Color)foregroundColor));
            }

            return true;
        }

        /// <summary>
        /// Reads the static App.HelpwinPathProject, which GetPlanTestFilePath then casts to
        /// AppFilePath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHelpwinPathProject()
        {
            return zalvaVia.App.HelpwinPathProject;
        }

        /// <summary>
        /// Returns the _QQSendSetPlanTestFilePath field; a null argument fails at the field access
        /// with a NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlanTestFilePath(object pathProject)
        {
            return ((AppFilePath)pathProject)._QQSendSetPlanTestFilePath;
        }

        /// <summary>
        /// Passes the path to XmlFileHelper.LoadXmlFile and returns its result untyped;
        /// ApplyPlanTestSettings treats a null result as failure and returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadXDocument(object filePath)
        {
            return XmlFileHelper.LoadXmlFile((string)filePath);
        }

        /// <summary>
        /// Converts a plain string to an XName with an empty namespace, so only children with that
        /// exact local name and no namespace will match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        /// <summary>
        /// XContainer.Element returns the first direct child with that name, or null when there is
        /// none, so later duplicates of the same name are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildElement(object container, object name)
        {
            return ((XContainer)container).Element((XName)name);
        }

        /// <summary>
        /// Reads the static App.PlanTestProject; GetSendPlanTestSetUp expects it to be a
        /// MenuPlanTest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlanTestProject()
        {
            return zalvaVia.App.PlanTestProject;
        }

        /// <summary>
        /// Returns the QQSendPlanTestSetUp member of the MenuPlanTest, which is the object every
        /// setter below writes to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendPlanTestSetUp(object planTest)
        {
            return ((zalvaVia.MenuPlanTest)planTest).QQSendPlanTestSetUp;
        }

        /// <summary>
        /// Each Set helper casts the target to SendPlanTestSetUp and assigns one property; a target
        /// of any other type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendText(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).SendText = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendImg(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).SendImg = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsTitleLottery(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsTitleLottery = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsLastLottery(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsLastLottery = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsWinIndex(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsWinIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsWinLottery(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsWinLottery = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsAllWinLottery(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsAllWinLottery = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBetValueIsBottom(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).BetValueIsBottom = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanStartStrIsLeft(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanStartStrIsLeft = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsWinOrLossMoneySum(object setUp, bool value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).IsWinOrLossMoneySum = value;
        }

        /// <summary>
        /// Delegates to ValueConverter.ElementToString; the result is passed on untyped and cast to
        /// string only inside the setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object element)
        {
            return ValueConverter.ElementToString(element);
        }

        /// <summary>
        /// String setters cast the value with (string), so a null value is assigned as null, while
        /// a non-string object would throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanStartStr(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanStartStr = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanRight(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanRight = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanError(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanError = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanWait(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanWait = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlanSepar(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).PlanSepar = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTitleText(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).TitleText = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastText(object setUp, object value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).LastText = (string)value;
        }

        /// <summary>
        /// The int setters receive values that are already unwrapped, so callers must check
        /// HasValue first, as ApplyPlanTestSettings does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImgFontSize(object setUp, int value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).ImgFontSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImgWidth(object setUp, int value)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).ImgWidth = value;
        }

        /// <summary>
        /// XElement.Value returns the concatenated text of all descendant text nodes, so nested
        /// markup inside a colour element becomes part of the string to parse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementValue(object element)
        {
            return ((XElement)element).Value;
        }

        /// <summary>
        /// True only for null or ""; a string of spaces counts as non-empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Uses WPF's ColorConverter.ConvertFromString, which accepts named colours such as Red as
        /// well as hex forms such as #FF0000 or #80FF0000; the result comes back boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ParseColor(object text)
        {
            return ColorConverter.ConvertFromString((string)text);
        }

        /// <summary>
        /// Stores the brush instance built by the caller; ApplyPlanTestSettings creates a fresh
        /// SolidColorBrush for each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImgBackground(object setUp, object brush)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).ImgBackground = (SolidColorBrush)brush;
        }

        /// <summary>
        /// Same as SetImgBackground but for ImgForeground, reached only when the foreground text
        /// parsed to a non-null value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImgForeground(object setUp, object brush)
        {
            ((zalvaVia.SendPlanTestSetUp)setUp).ImgForeground = (SolidColorBrush)brush;
        }
    }
}
