/*
 * Loads a plan-bet sending configuration from an XML file and copies its values onto the plan's
 * SendPlanBetSetUp object. ApplyPlanSetup drives everything: it finds the file path through
 * App.HelpwinPathProject, loads the root element, then reads one named child element per setting.
 * Each setting is converted and handed to a small setter that casts the untyped arguments back to
 * their real types. Most settings are written only when the element yields a value, so missing
 * elements leave the current settings untouched. Every setter call fetches the setup object afresh
 * through App.PlanProject rather than holding one reference.
 */
using System.Dynamic;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using zalvaVia;
using zalvaVia.Helpwins;
using ValueParsing;
using XmlFileStorage;

namespace PlanBetSending
{
	internal class PlanBetSetupReader
	{
		/// <summary>
		/// Returns false only when the file yields no root element; otherwise it applies whatever
		/// settings it can and returns true.
		/// </summary>
		internal static bool ApplyPlanSetup()
		{
			// A null root ends the method here, before any setting has been changed.
			XElement root = (XElement)LoadPlanXml(GetPlanBetFilePath(GetHelpwinPathProject()));
			if (root == null)
			{
				return false;
			}
			// Boolean settings follow one pattern: when the converter gives no value, the setter
			// is skipped and the current setting stays as it was.
			bool? flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("SendText")));
			if (flag.HasValue)
			{
				// The setup object is looked up through App.PlanProject again for each assignment,
				// so each value lands on whichever object is current at that moment.
				SetSendText(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("SendImg")));
			if (flag.HasValue)
			{
				SetSendImg(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsTitleLottery")));
			if (flag.HasValue)
			{
				SetIsTitleLottery(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsLastLottery")));
			if (flag.HasValue)
			{
				SetIsLastLottery(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinIndex")));
			if (flag.HasValue)
			{
				SetIsWinIndex(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinIssue")));
			if (flag.HasValue)
			{
				SetIsWinIssue(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsWinLottery")));
			if (flag.HasValue)
			{
				SetIsWinLottery(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			flag = ValueConverter.ElementToBoolean(GetChildElement(root, ToXName("IsAllWinLottery")));
			if (flag.HasValue)
			{
				SetIsAllWinLottery(GetPlanSetUp(GetPlanProject()), flag.Value);
			}
			// The element name "PlanConut" must match the file exactly; renaming it here would
			// make every saved plan count be ignored.
			int? number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("PlanConut")));
			if (number.HasValue)
			{
				SetPlanCount(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			// Unlike the other settings, these seven text settings are assigned without checking
			// the result, so whatever ExtractText returns for an absent element is written over
			// the current text.
			SetPlanStartStr(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("PlanStartStr"))));
			SetPlanRight(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("PlanRight"))));
			SetPlanError(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("PlanError"))));
			SetPlanWait(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("PlanWait"))));
			SetPlanSepar(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("PlanSepar"))));
			SetTitleText(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("TitleText"))));
			SetLastText(GetPlanSetUp(GetPlanProject()), ExtractText(GetChildElement(root, ToXName("LastText"))));
			number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("PromisesCount")));
			if (number.HasValue)
			{
				SetPromisesCount(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			// PromisesMoney differs from the text settings above: it is written only when the
			// extracted text is not null, so an absent element keeps the current amount.
			string text = (string)ExtractText(GetChildElement(root, ToXName("PromisesMoney")));
			if (text != null)
			{
				SetPromisesMoney(GetPlanSetUp(GetPlanProject()), text);
			}
			number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("ImgFontSize")));
			if (number.HasValue)
			{
				SetImgFontSize(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("ImgWidth")));
			if (number.HasValue)
			{
				SetImgWidth(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			// A color is applied only when the element exists, its text is non-empty, and it
			// parses to a color; for example, "#FF0000" becomes a red SolidColorBrush.
			XElement backgroundElement = (XElement)GetChildElement(root, ToXName("ImgBackground"));
			if (backgroundElement != null && !IsEmptyString(GetElementValue(backgroundElement)))
			{
				// ColorConverter accepts named colors such as "White" as well as hex forms such as
				// "#AARRGGBB", and it returns a boxed Color.
				object backgroundColor = ParseColor(GetElementValue(backgroundElement));
				if (backgroundColor != null)
				{
					// The parsed color is wrapped in a new brush each time the method runs,
					// replacing the previous brush rather than changing it.
					SetImgBackground(GetPlanSetUp(GetPlanProject()), new SolidColorBrush((Color)backgroundColor));
				}
			}
			XElement foregroundElement = (XElement)GetChildElement(root, ToXName("ImgForeground"));
			if (foregroundElement != null && !IsEmptyString(GetElementValue(foregroundElement)))
			{
				object foregroundColor = ParseColor(GetElementValue(foregroundElement));
				if (foregroundColor != null)
				{
					SetImgForeground(GetPlanSetUp(GetPlanProject()), new SolidColorBrush((Color)foregroundColor));
				}
			}
			// SendSpan and SendSleep are integers taken as they are, with no range check, so zero
			// or negative values in the file are stored unchanged.
			number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("SendSpan")));
			if (number.HasValue)
			{
				SetSendSpan(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			number = ValueConverter.ElementToInt32(GetChildElement(root, ToXName("SendSleep")));
			if (number.HasValue)
			{
				SetSendSleep(GetPlanSetUp(GetPlanProject()), number.Value);
			}
			return true;
		}

		internal static object GetHelpwinPathProject()
		{
			return App.HelpwinPathProject;
		}

		/// <summary>
		/// The path comes from the project path object passed in, which must be an AppFilePath or
		/// the cast throws.
		/// </summary>
		internal static object GetPlanBetFilePath(object pathProject)
		{
			return ((AppFilePath)pathProject)._QQSendSetPlanBetFilePath;
		}

		internal static object LoadPlanXml(object filePath)
		{
			return XmlFileHelper.LoadXmlFile((string)filePath);
		}

		internal static object ToXName(object name)
		{
			// The string is converted to an XName with no namespace, so elements in the file must
			// also lack a namespace to be found.
			return (XName)(string)name;
		}

		internal static object GetChildElement(object container, object name)
		{
			// XContainer.Element returns the first child with that name, or null when there is
			// none, which is what lets absent settings be skipped.
			return ((XContainer)container).Element((XName)name);
		}

		internal static object GetPlanProject()
		{
			return App.PlanProject;
		}

		internal static object GetPlanSetUp(object planProject)
		{
			// The setup is reached through the MenuPlan instance, so every setter writes to the
			// object held by the current plan project.
			return ((MenuPlan)planProject).QQSendPlanBetSetUp;
		}

		internal static void SetSendText(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).SendText = value;
		}

		internal static void SetSendImg(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).SendImg = value;
		}

		internal static void SetIsTitleLottery(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsTitleLottery = value;
		}

		internal static void SetIsLastLottery(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsLastLottery = value;
		}

		internal static void SetIsWinIndex(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsWinIndex = value;
		}

		internal static void SetIsWinIssue(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsWinIssue = value;
		}

		internal static void SetIsWinLottery(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsWinLottery = value;
		}

		internal static void SetIsAllWinLottery(object setUp, bool value)
		{
			((SendPlanBetSetUp)setUp).IsAllWinLottery = value;
		}

		internal static void SetPlanCount(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).PlanConut = value;
		}

		/// <summary>
		/// All text, integer and boolean reads pass the element, possibly null, straight to
		/// ValueConverter.
		/// </summary>
		internal static object ExtractText(object element)
		{
			return ValueConverter.ElementToString(element);
		}

		internal static void SetPlanStartStr(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PlanStartStr = (string)value;
		}

		internal static void SetPlanRight(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PlanRight = (string)value;
		}

		internal static void SetPlanError(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PlanError = (string)value;
		}

		internal static void SetPlanWait(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PlanWait = (string)value;
		}

		internal static void SetPlanSepar(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PlanSepar = (string)value;
		}

		internal static void SetTitleText(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).TitleText = (string)value;
		}

		internal static void SetLastText(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).LastText = (string)value;
		}

		internal static void SetPromisesCount(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).PromisesCount = value;
		}

		internal static void SetPromisesMoney(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).PromisesMoney = (string)value;
		}

		internal static void SetImgFontSize(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).ImgFontSize = value;
		}

		internal static void SetImgWidth(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).ImgWidth = value;
		}

		internal static object GetElementValue(object element)
		{
			// XElement.Value joins the text of all descendant nodes, so nested markup inside a
			// color element would be read as part of the color string.
			return ((XElement)element).Value;
		}

		internal static bool IsEmptyString(object value)
		{
			// Null and empty strings are treated the same, so an empty color element is skipped
			// before parsing is attempted.
			return string.IsNullOrEmpty((string)value);
		}

		internal static object ParseColor(object value)
		{
			// An unrecognized color string makes ColorConverter throw instead of returning null,
			// and nothing in ApplyPlanSetup catches that exception.
			return ColorConverter.ConvertFromString((string)value);
		}

		internal static void SetImgBackground(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).ImgBackground = (SolidColorBrush)value;
		}

		internal static void SetImgForeground(object setUp, object value)
		{
			((SendPlanBetSetUp)setUp).ImgForeground = (SolidColorBrush)value;
		}

		internal static void SetSendSpan(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).SendSpan = value;
		}

		internal static void SetSendSleep(object setUp, int value)
		{
			((SendPlanBetSetUp)setUp).SendSleep = value;
		}
	}
}
