/*
 * Wraps every property read, cast, XML call and startup hook that the plan-test exporter uses in a
 * small static helper. Each helper first casts its argument to the expected type, so an argument
 * of the wrong type throws InvalidCastException. BuildPlanTestDocument, in the other part of this
 * class, builds its tree through these helpers. SelectorCache holds the one cached delegate that
 * projects plan multiples.
 */
namespace PlanTestExport
{
    using System;

    partial class PlanTestXmlExporter
    {
        /// <summary>
        /// Casts to string, then uses the implicit string-to-XName conversion, which accepts the
        /// expanded "{namespace}local" form as well as a plain local name.
        /// </summary>
        internal static object ToXName(object a)
        {
            return (System.Xml.Linq.XName)(string)a;
        }
        /// <summary>
        /// Formats with exactly two arguments, so the format string may refer to {0} and {1}; any
        /// higher index throws FormatException.
        /// </summary>
        internal static object FormatString(object a, object b, object o)
        {
            return string.Format((string)a, b, o);
        }
        /// <summary>
        /// Returns Enum rather than object so callers can call GetType on the boxed value and get
        /// the concrete enum type, not System.Enum.
        /// </summary>
        internal static Enum GetChoiceTestName(Object a)
        {
            return ((zalvaVia.PlanTestItem)a).ChoiceTestName;
        }
        internal static Enum GetChoiceTestGroupName(Object a)
        {
            return ((zalvaVia.PlanTestItem)a).ChoiceTestGroupName;
        }
        internal static zenleNo.Enums.EBonusType GetTestBonusType(Object a)
        {
            return ((zalvaVia.PlanTestItem)a).BonusType;
        }
        internal static void AddChild(object a, object o)
        {
            ((System.Xml.Linq.XContainer)a).Add(o);
        }
        /// <summary>
        /// The CBettingItem readers below return object where the value goes straight into an
        /// XAttribute, and a typed result where the caller boxes it itself.
        /// </summary>
        internal static object GetBettingId(Object a)
        {
            return ((zalvaVia.CBettingItem)a).Id;
        }
        internal static object GetWriteDateTime(Object a)
        {
            return ((zalvaVia.CBettingItem)a).WriteDateTime;
        }
        internal static Enum GetPlanTestType(Object a)
        {
            return ((zalvaVia.CBettingItem)a).PlanTestType;
        }
        internal static object GetBettingDataFilePath(Object a)
        {
            return ((zalvaVia.CBettingItem)a).BettingDataFilePath;
        }
        internal static int GetBettingDataCount(Object a)
        {
            return ((zalvaVia.CBettingItem)a).BettingDataCount;
        }
        internal static zenleNo.Enums.EBonusType GetItemBonusType(Object a)
        {
            return ((zalvaVia.CBettingItem)a).BonusType;
        }
        internal static bool IsTestComplete(Object a)
        {
            return ((zalvaVia.CBettingItem)a).IsTestComplete;
        }
        internal static double GetItemWinOrLossMoney(Object a)
        {
            return ((zalvaVia.CBettingItem)a).WinOrLossMoney;
        }
        internal static double GetItemWinOrLossMoneySum(Object a)
        {
            return ((zalvaVia.CBettingItem)a).WinOrLossMoneySum;
        }
        internal static object GetPlanIssue(Object a)
        {
            return ((zalvaVia.CBettingContent)a).PlanIssue;
        }
        internal static int GetPlanMultiple(Object a)
        {
            return ((zalvaVia.CBettingContent)a).PlanMultiple;
        }
        internal static double GetMoney(Object a)
        {
            return ((zalvaVia.CBettingContent)a).Money;
        }
        internal static double GetMoneySum(Object a)
        {
            return ((zalvaVia.CBettingContent)a).MoneySum;
        }
        internal static zenleNo.Enums.ELotteryPlanState GetPlanState(Object a)
        {
            return ((zalvaVia.CBettingContent)a).PlanState;
        }
        internal static object GetOpenLottery(Object a)
        {
            return ((zalvaVia.CBettingContent)a).OpenLottery;
        }
        internal static object GetDisLottery(Object a)
        {
            return ((zalvaVia.CBettingContent)a).DisLottery;
        }
        internal static int GetWinLength(Object a)
        {
            return ((zalvaVia.CBettingContent)a).WinLength;
        }
        internal static double GetWinMoney(Object a)
        {
            return ((zalvaVia.CBettingContent)a).WinMoney;
        }
        internal static double GetContentWinOrLossMoney(Object a)
        {
            return ((zalvaVia.CBettingContent)a).WinOrLossMoney;
        }
        /// <summary>
        /// Together with DisposeEnumerator, this lets the caller write the enumeration loop by hand
        /// inside try/finally; a is cast to the non-generic IEnumerator, which IEnumerator&lt;T&gt;
        /// extends.
        /// </summary>
        internal static bool MoveNextItem(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }
        /// <summary>
        /// Called from the finally block so the enumerator is released even when building an
        /// element throws.
        /// </summary>
        internal static void DisposeEnumerator(object a)
        {
            ((IDisposable)a).Dispose();
        }
        internal static object GetHelpwinPathProject()
        {
            return zalvaVia.App.HelpwinPathProject;
        }
        internal static object GetPlanTestItemFolderPath(object a)
        {
            return ((zalvaVia.Helpwins.AppFilePath)a)._PlanTestItemFolderPath;
        }
        /// <summary>
        /// Saves element a to path o through XmlFileHelper.SaveXmlFile and passes back that call's
        /// bool result.
        /// </summary>
        internal static bool SameValue(object a, object o)
        {
            return XmlFileStorage.XmlFileHelper.SaveXmlFile((System.Xml.Linq.XElement)a, (string)o);
        }
        internal static void RunStartupInit()
        {
            Diagnostics.StartupHelper.Initialize();
        }
        internal static void InitializeStatics()
        {
            Bootstrap.StaticInitializer.Initialize();
        }
        [System.Serializable]
        private sealed partial class SelectorCache
        {
            public static readonly SelectorCache Instance;
            /// <summary>
            /// Stays null until BuildPlanTestDocument first needs it; that method then stores a
            /// delegate bound to Instance and reuses it on later calls.
            /// </summary>
            public static System.Func<zalvaVia.CBettingContent, int> PlanMultipleSelector;

            /// <summary>
            /// Instance is created only after both static initializers have run, and its
            /// constructor runs InitializeRuntime a second time.
            /// </summary>
            static SelectorCache()
            {
                InitializeLottery();
                InitializeRuntime();
                Instance = new SelectorCache();
            }

            public SelectorCache()
            {
                InitializeRuntime();
                RegisterInstance(this);
            }

            /// <summary>
            /// An instance method so it can be bound into the cached Func delegate; it forwards to
            /// the static reader, which throws NullReferenceException on a null content.
            /// </summary>
            internal int SelectPlanMultiple(zalvaVia.CBettingContent a)
            {
                return ReadPlanMultiple(a);
            }
            internal static void InitializeLottery()
            {
                Bootstrap.StaticInitializer.Initialize();
            }
            internal static void InitializeRuntime()
            {
                Diagnostics.StartupHelper.Initialize();
            }
            internal static int ReadPlanMultiple(object a)
            {
                return ((zalvaVia.CBettingContent)a).PlanMultiple;
            }
        }
    }
}
