/*
 * Saves the single App.LotteryCalcProject settings object to an XML file at
 * App.HelpwinPathProject._LotteryCalcFilePath and later restores it. SaveLotteryPlan builds a
 * LotteryCalcConfig root with one child element for each of the fourteen settings and passes it to
 * XmlFileHelper.SaveXmlFile. LoadLotteryPlan reads that file back and copies each child's value
 * into the same shared object. Because loading looks up children by name, each element name on the
 * save side must match its lookup in LoadLotteryPlan; otherwise that setting is not found on load.
 * The other static members are one-line wrappers that cast their object arguments to LotteryCalc,
 * AppFilePath, XContainer or XElement and forward a single property read, property write or file
 * call.
 */
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using zalvaVia;
using zalvaVia.Helpwins;
using ValueParsing;

namespace LotteryPlanXml
{
    // 负责将彩票计划配置保存到 XML 文件并从中读取
    internal partial class LotteryPlanXmlSerializer
    {
        // 将当前彩票计划配置写入 XML 文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveLotteryPlan()
        {
            // 声明变量 a 表示 XML 元素
            XElement a = new XElement("LotteryCalcConfig");
            // 添加当前值到 a
            a.Add(new XElement("PlanCount", App.LotteryCalcProject.PlanCount));
            // 添加当前值到 a
            a.Add(new XElement("NumberCount", App.LotteryCalcProject.NumberCount));
            // 添加当前值到 a
            a.Add(new XElement("OneCost", App.LotteryCalcProject.OneCost));
            // 添加当前值到 a
            a.Add(new XElement("OneBonus", App.LotteryCalcProject.OneBonus));
            // 添加当前值到 a
            a.Add(new XElement("ConstProfit", App.LotteryCalcProject.ConstProfit));
            // 添加当前值到 a
            a.Add(new XElement("Repay", App.LotteryCalcProject.Repay));
            // 添加当前值到 a
            a.Add(new XElement("IsCheckProfit", App.LotteryCalcProject.IsCheckProfit));
            // 添加当前值到 a
            a.Add(new XElement("IsCheckRepay", App.LotteryCalcProject.IsCheckRepay));
            // 添加当前值到 a
            a.Add(new XElement("PushPlanCount", App.LotteryCalcProject.PushPlanCount));
            // 添加当前值到 a
            a.Add(new XElement("PushNumberCount", App.LotteryCalcProject.PushNumberCount));
            // 添加当前值到 a
            a.Add(new XElement("PushOneCost", App.LotteryCalcProject.PushOneCost));
            // 添加当前值到 a
            a.Add(new XElement("PushOneBonus", App.LotteryCalcProject.PushOneBonus));
            // 添加当前值到 a
            a.Add(new XElement("PushConstProfit", App.LotteryCalcProject.PushConstProfit));
            // 添加当前值到 a
            a.Add(new XElement("PushCycle", App.LotteryCalcProject.PushCycle));
            // 调用方法：XmlFileStorage.XmlFileHelper.SaveXmlFile
            XmlFileStorage.XmlFileHelper.SaveXmlFile(a, App.HelpwinPathProject._LotteryCalcFilePath);
            // The XElement constructor has already turned each value into text through XmlConvert.
            // Doubles are therefore written independent of culture (2.5 becomes "2.5"), and bools
            // become "true" or "false". The bool that SaveXmlFile returns is not read here, so the
            // method reports true once that call has returned.
            return true;
        }

        // 从 XML 文件读取彩票计划配置，只应用能成功解析的值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadLotteryPlan()
        {
            // 声明变量 a 表示 XML 元素
            XElement a = (XElement)LoadXElementFromFile(App.HelpwinPathProject._LotteryCalcFilePath);
            // When the loader gives back a null root, the load stops before any setting is
            // touched. App.LotteryCalcProject then keeps every value it held before.
            if (a == null)
            {
                // False tells the caller that nothing was applied from the file.
                return false;
            }
            // 声明变量 o 表示 bool?
            bool? o;
            // 声明变量 ao 表示 int?
            int? ao;
            // 声明变量 ap 表示 double?
            double? ap;

            // Each setting follows the same three steps: look up the child by name, convert it,
            // and assign it only when the converter produced a value. a.Element returns null for a
            // missing child. If the converter yields null for it, the property keeps its prior
            // value. For example, a file holding only a PlanCount of 5 would set PlanCount to 5,
            // and the other thirteen settings would stay as they were.
            ao = ValueConverter.ElementToInt32(a.Element("PlanCount"));
            // The three scratch variables o, ao and ap are reassigned just before every HasValue
            // check. A value converted for an earlier element therefore never carries over into a
            // later property.
            if (ao.HasValue)
            {
                App.LotteryCalcProject.PlanCount = ao.Value;
            }
            // NumberCount uses the same Int32 path as PlanCount.
            ao = ValueConverter.ElementToInt32(a.Element("NumberCount"));
            if (ao.HasValue)
            {
                App.LotteryCalcProject.NumberCount = ao.Value;
            }
            // OneCost, OneBonus and ConstProfit go through ElementToDouble, which matches the
            // double-typed properties that SetOneCost, SetOneBonus and SetConstProfit assign.
            ap = ValueConverter.ElementToDouble(a.Element("OneCost"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.OneCost = ap.Value;
            }
            ap = ValueConverter.ElementToDouble(a.Element("OneBonus"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.OneBonus = ap.Value;
            }
            // ConstProfit is written as a double on save, so it is read back with the double
            // converter here.
            ap = ValueConverter.ElementToDouble(a.Element("ConstProfit"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.ConstProfit = ap.Value;
            }
            // Repay is read as an integer, while the two check flags that follow it go through
            // ElementToBoolean.
            ao = ValueConverter.ElementToInt32(a.Element("Repay"));
            if (ao.HasValue)
            {
                App.LotteryCalcProject.Repay = ao.Value;
            }
            // ElementToBoolean reads the flag text produced on save. When o comes back empty,
            // IsCheckProfit keeps its current setting.
            o = ValueConverter.ElementToBoolean(a.Element("IsCheckProfit"));
            if (o.HasValue)
            {
                App.LotteryCalcProject.IsCheckProfit = o.Value;
            }
            // IsCheckRepay is handled independently of IsCheckProfit, so one flag can load while
            // the other stays unchanged.
            o = ValueConverter.ElementToBoolean(a.Element("IsCheckRepay"));
            if (o.HasValue)
            {
                App.LotteryCalcProject.IsCheckRepay = o.Value;
            }
            // The Push group repeats PlanCount through ConstProfit with a Push prefix and the same
            // converter for each type. PushCycle comes last.
            ao = ValueConverter.ElementToInt32(a.Element("PushPlanCount"));
            if (ao.HasValue)
            {
                App.LotteryCalcProject.PushPlanCount = ao.Value;
            }
            ao = ValueConverter.ElementToInt32(a.Element("PushNumberCount"));
            if (ao.HasValue)
            {
                App.LotteryCalcProject.PushNumberCount = ao.Value;
            }
            // PushOneCost, PushOneBonus and PushConstProfit reuse ap, just as their non-Push
            // counterparts do.
            ap = ValueConverter.ElementToDouble(a.Element("PushOneCost"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.PushOneCost = ap.Value;
            }
            ap = ValueConverter.ElementToDouble(a.Element("PushOneBonus"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.PushOneBonus = ap.Value;
            }
            ap = ValueConverter.ElementToDouble(a.Element("PushConstProfit"));
            if (ap.HasValue)
            {
                App.LotteryCalcProject.PushConstProfit = ap.Value;
            }
            // PushCycle is looked up last. As with every other element, order in the file does not
            // matter because the lookup is by name.
            ao = ValueConverter.ElementToInt32(a.Element("PushCycle"));
            if (ao.HasValue)
            {
                App.LotteryCalcProject.PushCycle = ao.Value;
            }
            // True means only that a root element was obtained from the file. It does not mean
            // every setting was present or converted.
            return true;
        }

        // 构造实例
        public LotteryPlanXmlSerializer() { InitializeComponents(); }

        // 初始化静态状态
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LotteryPlanXmlSerializer()
        {
            // The runtime runs this once, before the first static member of the class (such as
            // SaveLotteryPlan or LoadLotteryPlan) is used.
            InitializeStatics();
        }

        // 将字符串转换为 XName
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object a) => (XName)(string)a;

        // 获取彩票计算项目
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLotteryCalcProject() => App.LotteryCalcProject;

        // 读取属性 `PlanCount` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPlanCount(object a) => ((LotteryCalc)a).PlanCount;

        // 向元素中追加子内容
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildElement(object a, object o) => ((XContainer)a).Add(o);

        // 读取属性 `NumberCount` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNumberCount(object a) => ((LotteryCalc)a).NumberCount;

        // 读取属性 `OneCost` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOneCost(object a) => ((LotteryCalc)a).OneCost;

        // 读取属性 `OneBonus` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetOneBonus(object a) => ((LotteryCalc)a).OneBonus;

        // 读取属性 `ConstProfit` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetConstProfit(object a) => ((LotteryCalc)a).ConstProfit;

        // 读取属性 `Repay` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepay(object a) => ((LotteryCalc)a).Repay;

        // 读取属性 `IsCheckProfit` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsCheckProfit(object a) => ((LotteryCalc)a).IsCheckProfit;

        // 读取属性 `IsCheckRepay` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsCheckRepay(object a) => ((LotteryCalc)a).IsCheckRepay;

        // 读取属性 `PushPlanCount` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPushPlanCount(object a) => ((LotteryCalc)a).PushPlanCount;

        // 读取属性 `PushNumberCount` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPushNumberCount(object a) => ((LotteryCalc)a).PushNumberCount;

        // 读取属性 `PushOneCost` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPushOneCost(object a) => ((LotteryCalc)a).PushOneCost;

        // 读取属性 `PushOneBonus` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPushOneBonus(object a) => ((LotteryCalc)a).PushOneBonus;

        // 读取属性 `PushConstProfit` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPushConstProfit(object a) => ((LotteryCalc)a).PushConstProfit;

        // 读取属性 `PushCycle` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPushCycle(object a) => ((LotteryCalc)a).PushCycle;

        // 获取应用文件路径配置
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHelpwinPath() => App.HelpwinPathProject;

        // 读取 `_LotteryCalcFilePath` 的当前值
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLotteryCalcFilePath(object a) => ((AppFilePath)a)._LotteryCalcFilePath;

        // 将 XML 元素保存到文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveXElementToFile(object a, object o) => XmlFileStorage.XmlFileHelper.SaveXmlFile((XElement)a, (string)o);

        // 始终返回 true
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        // 始终返回 false
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        // 从文件读取 XML 元素
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadXElementFromFile(object a) => XmlFileStorage.XmlFileHelper.LoadXmlFile((string)a);

        // 获取指定名称的子元素
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildElement(object a, object o) => ((XContainer)a).Element((XName)o);

        // 将当前值写入属性 `PlanCount`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanCount(object a, int o) => ((LotteryCalc)a).PlanCount = o;

        // 将当前值写入属性 `NumberCount`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumberCount(object a, int o) => ((LotteryCalc)a).NumberCount = o;

        // 将当前值写入属性 `OneCost`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOneCost(object a, double o) => ((LotteryCalc)a).OneCost = o;

        // 将当前值写入属性 `OneBonus`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOneBonus(object a, double o) => ((LotteryCalc)a).OneBonus = o;

        // 将当前值写入属性 `ConstProfit`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConstProfit(object a, double o) => ((LotteryCalc)a).ConstProfit = o;

        // 将当前值写入属性 `Repay`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepay(object a, int o) => ((LotteryCalc)a).Repay = o;

        // 将当前值写入属性 `IsCheckProfit`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCheckProfit(object a, bool o) => ((LotteryCalc)a).IsCheckProfit = o;

        // 将当前值写入属性 `IsCheckRepay`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCheckRepay(object a, bool o) => ((LotteryCalc)a).IsCheckRepay = o;

        // 将当前值写入属性 `PushPlanCount`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushPlanCount(object a, int o) => ((LotteryCalc)a).PushPlanCount = o;

        // 将当前值写入属性 `PushNumberCount`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushNumberCount(object a, int o) => ((LotteryCalc)a).PushNumberCount = o;

        // 将当前值写入属性 `PushOneCost`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushOneCost(object a, double o) => ((LotteryCalc)a).PushOneCost = o;

        // 将当前值写入属性 `PushOneBonus`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushOneBonus(object a, double o) => ((LotteryCalc)a).PushOneBonus = o;

        // 将当前值写入属性 `PushConstProfit`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushConstProfit(object a, double o) => ((LotteryCalc)a).PushConstProfit = o;

        // 将当前值写入属性 `PushCycle`
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPushCycle(object a, double o) => ((LotteryCalc)a).PushCycle = o;

        /// <summary>
        /// The public constructor calls this each time an instance is created. Static setup goes
        /// through InitializeStatics instead, which only the static constructor calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeComponents() { }
        // 初始化静态状态
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
        }
    }
}
