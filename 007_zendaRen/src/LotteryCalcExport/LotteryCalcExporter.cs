/*
 * Saves the current lottery-calculation settings to an XML file and restores them from it. Save
 * builds a root element, adds one child per setting of the LotteryCalc held in
 * zalvaVia.App.LotteryCalcProject, and hands the tree to HelpwinFileStore under the path stored in
 * the app's AppFilePath. Load reads that file back, looks up each child by the same numbered name
 * key, and copies every value that converts into the same project object. Small static accessors
 * wrap each cast, property access and XML call, so both paths share one set of helpers.
 */
namespace LotteryCalcExport
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;

    internal partial class LotteryCalcExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LotteryCalcExporter()
        {
            // The startup work in AppStartup finishes before the instance is passed on in the next
            // call.
            InitializeDependencies();
            BuRKBgMJKd8oQ267SqX(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Save()
        {
            // Each child key from 668 to 824 is used again by Load with the same number. If a key
            // changes on only one side, Load no longer finds that setting.
            XElement root = new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(630)));
            // GetLotteryCalcProject is called once per setting, so each value is read from
            // whatever object App.LotteryCalcProject holds at that moment.
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(668)), GetPlanCount(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(690)), GetNumberCount(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(716)), GetOneCost(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(734)), GetOneBonus(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(754)), GetConstProfit(GetLotteryCalcProject())));
            // Repay is written from an int, and Load parses this element with ElementToInt32,
            // unlike the three double settings before it.
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(780)), GetRepay(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(794)), GetIsCheckProfit(GetLotteryCalcProject())));
            AddChild(root, new XElement((XName)ToXName(ElementNames.NameTable.a685Wm0FRH(824)), GetIsCheckRepay(GetLotteryCalcProject())));
            // The path comes from the _LotteryCalcFilePath field of App.HelpwinPathProject. Save
            // does not pass on the bool that SaveXml returns, so it reports true whenever this
            // call returns without throwing.
            SaveXml(root, GetLotteryCalcFilePath(GetHelpwinPath()));
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Load()
        {
            // LoadXml returns the element read by HelpwinFileStore.LoadElement. A null result
            // makes Load return false without touching the project.
            XElement root = (XElement)LoadXml(GetLotteryCalcFilePath(GetHelpwinPath()));
            if (root == null)
            {
                return false;
            }

            // These three nullable locals are reused for every setting. Each is overwritten before
            // its HasValue check, so no value carries over from one setting to the next.
            bool? boolValue = null;
            int? intValue = null;
            double? doubleValue = null;

            // GetChildElement yields null when the root has no child of that name. The project
            // property is set only when the converter returns a value, so absent or unconvertible
            // settings keep their current values. Lookup is by name, so the order of children in
            // the file does not matter.
            intValue = ValueParsing.ValueConverter.ElementToInt32(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(668))));
            if (intValue.HasValue)
            {
                SetPlanCount(GetLotteryCalcProject(), intValue.Value);
            }

            intValue = ValueParsing.ValueConverter.ElementToInt32(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(690))));
            if (intValue.HasValue)
            {
                SetNumberCount(GetLotteryCalcProject(), intValue.Value);
            }

            doubleValue = ValueParsing.ValueConverter.ElementToDouble(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(716))));
            if (doubleValue.HasValue)
            {
                SetOneCost(GetLotteryCalcProject(), doubleValue.Value);
            }

            doubleValue = ValueParsing.ValueConverter.ElementToDouble(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(734))));
            if (doubleValue.HasValue)
            {
                SetOneBonus(GetLotteryCalcProject(), doubleValue.Value);
            }

            doubleValue = ValueParsing.ValueConverter.ElementToDouble(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(754))));
            if (doubleValue.HasValue)
            {
                SetConstProfit(GetLotteryCalcProject(), doubleValue.Value);
            }

            // This element is read as Int32 to match GetRepay on the save side.
            intValue = ValueParsing.ValueConverter.ElementToInt32(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(780))));
            if (intValue.HasValue)
            {
                SetRepay(GetLotteryCalcProject(), intValue.Value);
            }

            boolValue = ValueParsing.ValueConverter.ElementToBoolean(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(794))));
            if (boolValue.HasValue)
            {
                SetIsCheckProfit(GetLotteryCalcProject(), boolValue.Value);
            }

            boolValue = ValueParsing.ValueConverter.ElementToBoolean(GetChildElement(root, ToXName(ElementNames.NameTable.a685Wm0FRH(824))));
            if (boolValue.HasValue)
            {
                SetIsCheckRepay(GetLotteryCalcProject(), boolValue.Value);
            }

            // True means the file was read, not that every setting was found or applied.
            return true;
        }

        /// <summary>
        /// The static constructor runs InitializeStatics once, before the first static member or
        /// instance of this class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LotteryCalcExporter() { InitializeStatics(); }

        /// <summary>
        /// The project is returned as object. Each getter and setter below casts it back to
        /// zalvaVia.LotteryCalc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLotteryCalcProject() { return zalvaVia.App.LotteryCalcProject; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNumberCount(object calc)
        {
            // This cast, like those in the other accessors, throws InvalidCastException if calc is
            // not a zalvaVia.LotteryCalc.
            return ((zalvaVia.LotteryCalc)calc).NumberCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepay(object calc) { return ((zalvaVia.LotteryCalc)calc).Repay; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsCheckRepay(object calc)
        {
            return ((zalvaVia.LotteryCalc)calc).IsCheckRepay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsCheckProfit(object calc) { return ((zalvaVia.LotteryCalc)calc).IsCheckProfit; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetConstProfit(object calc)
        {
            return ((zalvaVia.LotteryCalc)calc).ConstProfit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOneBonus(object calc) { return ((zalvaVia.LotteryCalc)calc).OneBonus; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOneCost(object calc)
        {
            return ((zalvaVia.LotteryCalc)calc).OneCost;
        }

        /// <summary>
        /// Casting to XContainer lets the same helper add content to any element or document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChild(object container, object content) { ((XContainer)container).Add(content); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPlanCount(object calc) { return ((zalvaVia.LotteryCalc)calc).PlanCount; }

        /// <summary>
        /// The argument must be a string, because the cast throws InvalidCastException for anything
        /// else. The implicit conversion then builds the XName from that string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object name) { return (XName)((string)name); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpwinPath() { return zalvaVia.App.HelpwinPathProject; }

        /// <summary>
        /// This reads the path field directly from the AppFilePath instance. Any other argument
        /// type throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLotteryCalcFilePath(object filePath)
        {
            return ((zalvaVia.Helpwins.AppFilePath)filePath)._LotteryCalcFilePath;
        }

        /// <summary>
        /// This forwards to HelpwinFileStore.SaveElement and returns its result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveXml(object element, object path) { return HelpwinFiles.HelpwinFileStore.SaveElement((XElement)element, (string)path); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildElement(object container, object name)
        {
            return ((XContainer)container).Element((XName)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadXml(object path) { return HelpwinFiles.HelpwinFileStore.LoadElement((string)path); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanCount(object calc, int value)
        {
            ((zalvaVia.LotteryCalc)calc).PlanCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepay(object calc, int value) { ((zalvaVia.LotteryCalc)calc).Repay = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumberCount(object calc, int value)
        {
            ((zalvaVia.LotteryCalc)calc).NumberCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCheckRepay(object calc, bool value)
        {
            ((zalvaVia.LotteryCalc)calc).IsCheckRepay = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCheckProfit(object calc, bool value)
        {
            ((zalvaVia.LotteryCalc)calc).IsCheckProfit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConstProfit(object calc, double value)
        {
            ((zalvaVia.LotteryCalc)calc).ConstProfit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOneBonus(object calc, double value) { ((zalvaVia.LotteryCalc)calc).OneBonus = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOneCost(object calc, double value)
        {
            ((zalvaVia.LotteryCalc)calc).OneCost = value;
        }

        /// <summary>
        /// Within this class it is called only from the instance constructor, so it runs again for
        /// each new exporter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            AppStartup.AppStartup.UFwqGxOzdToDr();
        }

        /// <summary>
        /// Within this class it is called only from the static constructor, so it runs once before
        /// the class is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            SettingsStartup.AppInitializer.kLjw4iIsCLsZtxc4lksN0j();
        }
    }
}
