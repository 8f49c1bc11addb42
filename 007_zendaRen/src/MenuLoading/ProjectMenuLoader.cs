/*
 * Reads the project's menu settings XML and copies recognised values into the shared settings
 * objects exposed on App (PlanProject, AllSeeProject, IndexSumProject, IndexTrendProject,
 * ColdHeatProject, MissingProject). Each section is looked up as a direct child of the loaded root
 * and handled on its own, so a missing section only skips that group of settings. Within a
 * section, each attribute goes through a nullable conversion helper, and only a result with a
 * value overwrites the App property. Anything absent or rejected keeps whatever value the App
 * object already held. The method must run after App.HelpwinPathProject._MenuFilePath is set,
 * because that path selects the file.
 */
using System;
using System.Xml.Linq;
using zenleNo;
using zenleNo.Enums;
using zalvaVia;
using ValueParsing;
using XmlFileStorage;

namespace MenuLoading
{
    /// <summary>
    /// Holds a single static entry point with no state of its own; every result is written straight
    /// into the App settings objects.
    /// </summary>
    internal class ProjectMenuLoader
    {
        /// <summary>
        /// 解析设定参数文件
        /// </summary>
        /// <returns>文件读取失败时返回 false</returns>
        internal static bool LoadMenus()
        {
            // The loaded document is cast to XElement and used as the root. A null result ends the
            // method with false before any App setting is changed.
            XElement configXML = (XElement)XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._MenuFilePath);
            if (configXML == null)
                return false;

            // Element returns the first direct child with that name, or null when there is none,
            // which the is-XElement checks below rely on. The allsee section is fetched here too
            // but handled further down.
            XElement PlanParm = configXML.Element(XName.Get("menuplan"));
            XElement AllseeParm = configXML.Element(XName.Get("allsee"));
            if (PlanParm is XElement)
            {
                // Only a bool result is applied, so a value the helper returns as null leaves
                // PlanGroupNumb at its current value.
                bool? tmpbool = PlanParm.Attribute(XName.Get("GroupNum")).AttributeToBoolean();
                if (tmpbool is bool) App.PlanProject.PlanGroupNumb = tmpbool.Value;
            }

            //MenuAllSee该菜单的 runCount 值解析
            if (AllseeParm is XElement)
            {
                // This section carries no chart options, only the two counts and the IsUserRecord
                // flag, each applied only when the helper yields a value.
                int? tmpint = AllseeParm.Attribute(XName.Get("SumCount")).AttributeToInt32();
                if (tmpint is int) App.AllSeeProject.SumDataCount = tmpint.Value;
                tmpint = AllseeParm.Attribute(XName.Get("DelayCount")).AttributeToInt32();
                if (tmpint is int) App.AllSeeProject.DelayDataCount = tmpint.Value;
                bool? tmpBool1 = AllseeParm.Attribute(XName.Get("IsUserRecord")).AttributeToBoolean();
                if (tmpBool1 is bool) App.AllSeeProject.IsUserRecord = tmpBool1.Value;
            }

            XElement IndexSumParm = configXML.Element(XName.Get("IndexSum"));
            if (IndexSumParm is XElement)
            {
                int? Shapeint = IndexSumParm.Attribute(XName.Get("ChartShape")).AttributeToInt32();
                if (Shapeint is int) App.IndexSumProject.ChartShape = Shapeint.Value;
                // A null string means nothing is assigned, so ChartTheme keeps its previous value.
                // An empty string is not null and would be assigned.
                string Theme = IndexSumParm.Attribute(XName.Get("ChartTheme")).AttributeToString();
                if (Theme != null) App.IndexSumProject.ChartTheme = Theme;
                bool? tmpbool = IndexSumParm.Attribute(XName.Get("View3D")).AttributeToBoolean();
                if (tmpbool is bool) App.IndexSumProject.View3D = tmpbool.Value;
                tmpbool = IndexSumParm.Attribute(XName.Get("DisDataIndex")).AttributeToBoolean();
                if (tmpbool is bool) App.IndexSumProject.DisDataIndex = tmpbool.Value;


                //MenuIndexSum该菜单的 runCount 值解析
                int? tmpint = IndexSumParm.Attribute(XName.Get("SumCount")).AttributeToInt32();
                // HasValue is the same test as the is-int checks used above; either form skips the
                // assignment when conversion yields null.
                if (tmpint.HasValue) App.IndexSumProject.SumDataCount = tmpint.Value;
                tmpint = IndexSumParm.Attribute(XName.Get("DelayCount")).AttributeToInt32();
                if (tmpint.HasValue) App.IndexSumProject.DelayDataCount = tmpint.Value;

                //MenuIndexSum该菜单的 DataSort 排序值解析
                if (IndexSumParm.Attribute(XName.Get("DataSort")) is XAttribute)
                {
                    
                    // The default value only fills the out parameter; it is never assigned because
                    // the result is gated on TryParse. This overload matches member names
                    // case-sensitively and also accepts numeric strings, so "7" parses even if no
                    // member has that value. Text that is neither, for example "abc", leaves
                    // DataSort unchanged.
                    EDataSost tmpsort = default(EDataSost);
                    bool passene = Enum.TryParse<EDataSost>(IndexSumParm.Attribute(XName.Get("DataSort")).Value, out tmpsort);
                    if (passene) App.IndexSumProject.DataSort = tmpsort;
                }

            }

            // IndexTrend reads theme, the two flags and both counts, but no ChartShape and no
            // DataSort.
            XElement IndexTrendParm = configXML.Element(XName.Get("IndexTrend"));
            if (IndexTrendParm is XElement)
            {
                string Theme = IndexTrendParm.Attribute(XName.Get("ChartTheme")).AttributeToString();
                if (Theme != null) App.IndexTrendProject.ChartTheme = Theme;
                bool? tmpbool = IndexTrendParm.Attribute(XName.Get("View3D")).AttributeToBoolean();
                if (tmpbool is bool) App.IndexTrendProject.View3D = tmpbool.Value;
                tmpbool = IndexTrendParm.Attribute(XName.Get("DisDataIndex")).AttributeToBoolean();
                if (tmpbool is bool) App.IndexTrendProject.DisDataIndex = tmpbool.Value;

                //MenuIndexTrend该菜单的 runCount 值解析
                int? tmpint = IndexTrendParm.Attribute(XName.Get("SumCount")).AttributeToInt32();
                if (tmpint.HasValue) App.IndexTrendProject.SumDataCount = tmpint.Value;
                tmpint = IndexTrendParm.Attribute(XName.Get("DelayCount")).AttributeToInt32();
                if (tmpint.HasValue) App.IndexTrendProject.DelayDataCount = tmpint.Value;
            }

            // ColdHeat reads the same attribute set as IndexSum, including the DataSort parse
            // below.
            XElement ColdHeatParm = configXML.Element(XName.Get("ColdHeat"));
            if (ColdHeatParm is XElement)
            {
                int? Shapeint = ColdHeatParm.Attribute(XName.Get("ChartShape")).AttributeToInt32();
                if (Shapeint is int) App.ColdHeatProject.ChartShape = Shapeint.Value;
                string Theme = ColdHeatParm.Attribute(XName.Get("ChartTheme")).AttributeToString();
                if (Theme != null) App.ColdHeatProject.ChartTheme = Theme;
                bool? tmpbool = ColdHeatParm.Attribute(XName.Get("View3D")).AttributeToBoolean();
                if (tmpbool is bool) App.ColdHeatProject.View3D = tmpbool.Value;
                tmpbool = ColdHeatParm.Attribute(XName.Get("DisDataIndex")).AttributeToBoolean();
                if (tmpbool is bool) App.ColdHeatProject.DisDataIndex = tmpbool.Value;

                //MenuColdHeat该菜单的 runCount 值解析
                int? tmpint = ColdHeatParm.Attribute(XName.Get("SumCount")).AttributeToInt32();
                if (tmpint.HasValue) App.ColdHeatProject.SumDataCount = tmpint.Value;
                tmpint = ColdHeatParm.Attribute(XName.Get("DelayCount")).AttributeToInt32();
                if (tmpint.HasValue) App.ColdHeatProject.DelayDataCount = tmpint.Value;

                //MenuColdHeat该菜单的 DataSort 排序值解析
                if (ColdHeatParm.Attribute(XName.Get("DataSort")) is XAttribute)
                {

                    EDataSost tmpsort = default(EDataSost);
                    bool passene = Enum.TryParse<EDataSost>(ColdHeatParm.Attribute(XName.Get("DataSort")).Value, out tmpsort);
                    if (passene) App.ColdHeatProject.DataSort = tmpsort;
                }

            }

            // Missing reads the chart options, DelayCount and DataSort, but does not read
            // SumCount.
            XElement MissingParm = configXML.Element(XName.Get("Missing"));
            if (MissingParm is XElement)
            {
                int? Shapeint = MissingParm.Attribute(XName.Get("ChartShape")).AttributeToInt32();
                if (Shapeint is int) App.MissingProject.ChartShape = Shapeint.Value;
                string Theme = MissingParm.Attribute(XName.Get("ChartTheme")).AttributeToString();
                if (Theme != null) App.MissingProject.ChartTheme = Theme;
                bool? tmpbool = MissingParm.Attribute(XName.Get("View3D")).AttributeToBoolean();
                if (tmpbool is bool) App.MissingProject.View3D = tmpbool.Value;
                tmpbool = MissingParm.Attribute(XName.Get("DisDataIndex")).AttributeToBoolean();
                if (tmpbool is bool) App.MissingProject.DisDataIndex = tmpbool.Value;

                //MenuMissing该菜单的 runCount 值解析
                int? tmpint = MissingParm.Attribute(XName.Get("DelayCount")).AttributeToInt32();
                if (tmpint.HasValue) App.MissingProject.DelayDataCount = tmpint.Value;

                //MenuMissing该菜单的 DataSort 排序值解析
                if (MissingParm.Attribute(XName.Get("DataSort")) is XAttribute)
                {

                    EDataSost tmpsort = default(EDataSost);
                    bool passene = Enum.TryParse<EDataSost>(MissingParm.Attribute(XName.Get("DataSort")).Value, out tmpsort);
                    if (passene) App.MissingProject.DataSort = tmpsort;
                }

            }
            // True only means the file loaded. A root with none of the expected sections still
            // returns true with no setting changed.
            return true;
        }
    }

}
