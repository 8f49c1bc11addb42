/*
 * Loads per-view display options from the menu settings XML file into the shared App project
 * objects. The root holds one child element per view: PlanSet, AllSee, ColdHeat, HotMissing,
 * IndexTrend and IndexSum. Each option is an attribute on that child, not a nested element.
 * Sections are read in turn, and a section is skipped when its element is absent. Inside a section
 * each attribute is applied on its own, so a missing or unconvertible attribute leaves only that
 * property at its current value.
 */
namespace zendaRen.SetingFiles
{
    using System.Xml.Linq;

    using zalvaVia;
    using zenleNo.Enums;

    /// <summary>
    /// Read side for the menu settings: it exposes only GetSetting and writes straight into the
    /// App-level project objects.
    /// </summary>
    internal class MenuGet
    {
        /// <summary>
        /// 取得各菜单的配置
        /// </summary>
        internal static bool GetSetting()
        {
            // A null root means there is no file data, so the method returns false and no App
            // property changes.
            XElement userInfos = FormatHelper.ReadXml(App.HelpwinPathProject._MenuFilePath);
            if (userInfos != null)
            {
                // These temporaries are shared by every section. Each is reassigned just before
                // its null check, so a value left over from an earlier section is never applied.
                bool? isTempBool;
                int? isTempInt;
                // roomName is reused as the temporary for every ChartTheme attribute, in ColdHeat,
                // HotMissing, IndexTrend and IndexSum.
                string roomName = string.Empty;
                XElement itemElm;

                // PlanSet carries a single attribute, PlanGroupNumb, which is applied to
                // App.PlanProject.
                itemElm = userInfos.Element("PlanSet");
                if (itemElm != null)
                {
                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("PlanGroupNumb"));
                    if (isTempBool != null)
                    {
                        App.PlanProject.PlanGroupNumb = (bool)isTempBool;
                    }
                }

                // AllSee has no chart attributes, only the two data counts and the IsUserRecord
                // flag.
                itemElm = userInfos.Element("AllSee");
                if (itemElm != null)
                {
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("SumDataCount"));
                    if (isTempInt != null)
                    {
                        App.AllSeeProject.SumDataCount = (int)isTempInt;
                    }

                    // DelayDataCount is read separately from SumDataCount, and no relation between
                    // the two is checked.
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("DelayDataCount"));
                    if (isTempInt != null)
                    {
                        App.AllSeeProject.DelayDataCount = (int)isTempInt;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("IsUserRecord"));
                    if (isTempBool != null)
                    {
                        App.AllSeeProject.IsUserRecord = (bool)isTempBool;
                    }
                }

                // ColdHeat is the fullest section: data counts, sort order, chart shape, theme, 3D
                // view and data-index display.
                itemElm = userInfos.Element("ColdHeat");
                if (itemElm != null)
                {
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("SumDataCount"));
                    if (isTempInt != null)
                    {
                        App.ColdHeatProject.SumDataCount = (int)isTempInt;
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("DelayDataCount"));
                    if (isTempInt != null)
                    {
                        App.ColdHeatProject.DelayDataCount = (int)isTempInt;
                    }

                    // This existence test guards the .Value access below, which would throw on a
                    // missing attribute.
                    if (itemElm.Attribute("DataSort") != null)
                    {
                        EDataSost tempEucvEnumValue;
                        string tempStr = itemElm.Attribute("DataSort").Value;
                        // Enum.TryParse uses its default case-sensitive match and accepts either
                        // an EDataSost member name or a numeric string. A numeric string parses
                        // even when no member has that value, and a failed parse leaves DataSort
                        // unchanged.
                        bool wasEnumParsed = System.Enum.TryParse(tempStr, out tempEucvEnumValue);
                        if (wasEnumParsed == true)
                        {
                            App.ColdHeatProject.DataSort = tempEucvEnumValue;
                        }
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("ChartShape"));
                    if (isTempInt != null)
                    {
                        App.ColdHeatProject.ChartShape = (int)isTempInt;
                    }

                    // Only null is rejected here, so any other string, including an empty one,
                    // replaces the current theme.
                    roomName = ExtendedFun.ValueToString(itemElm.Attribute("ChartTheme"));
                    if (roomName != null)
                    {
                        App.ColdHeatProject.ChartTheme = roomName;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("View3D"));
                    if (isTempBool != null)
                    {
                        App.ColdHeatProject.View3D = (bool)isTempBool;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("DisDataIndex"));
                    if (isTempBool != null)
                    {
                        App.ColdHeatProject.DisDataIndex = (bool)isTempBool;
                    }
                }

                // The HotMissing element feeds App.MissingProject. It has no SumDataCount
                // attribute, and its other attributes match ColdHeat's.
                itemElm = userInfos.Element("HotMissing");
                if (itemElm != null)
                {
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("DelayDataCount"));
                    if (isTempInt != null)
                    {
                        App.MissingProject.DelayDataCount = (int)isTempInt;
                    }

                    // This is the same guarded enum parse as in ColdHeat; the attribute is looked
                    // up twice, once for the test and once for its value.
                    if (itemElm.Attribute("DataSort") != null)
                    {
                        EDataSost tempEucvEnumValue;
                        string tempStr = itemElm.Attribute("DataSort").Value;
                        bool wasEnumParsed = System.Enum.TryParse(tempStr, out tempEucvEnumValue);
                        if (wasEnumParsed == true)
                        {
                            App.MissingProject.DataSort = tempEucvEnumValue;
                        }
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("ChartShape"));
                    if (isTempInt != null)
                    {
                        App.MissingProject.ChartShape = (int)isTempInt;
                    }

                    roomName = ExtendedFun.ValueToString(itemElm.Attribute("ChartTheme"));
                    if (roomName != null)
                    {
                        App.MissingProject.ChartTheme = roomName;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("View3D"));
                    if (isTempBool != null)
                    {
                        App.MissingProject.View3D = (bool)isTempBool;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("DisDataIndex"));
                    if (isTempBool != null)
                    {
                        App.MissingProject.DisDataIndex = (bool)isTempBool;
                    }
                }

                // IndexTrend reads no DataSort or ChartShape, so the file does not restore those
                // options for this view.
                itemElm = userInfos.Element("IndexTrend");
                if (itemElm != null)
                {
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("SumDataCount"));
                    if (isTempInt != null)
                    {
                        App.IndexTrendProject.SumDataCount = (int)isTempInt;
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("DelayDataCount"));
                    if (isTempInt != null)
                    {
                        App.IndexTrendProject.DelayDataCount = (int)isTempInt;
                    }

                    roomName = ExtendedFun.ValueToString(itemElm.Attribute("ChartTheme"));
                    if (roomName != null)
                    {
                        App.IndexTrendProject.ChartTheme = roomName;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("View3D"));
                    if (isTempBool != null)
                    {
                        App.IndexTrendProject.View3D = (bool)isTempBool;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("DisDataIndex"));
                    if (isTempBool != null)
                    {
                        App.IndexTrendProject.DisDataIndex = (bool)isTempBool;
                    }
                }

                // IndexSum reads the same seven attributes as ColdHeat, into App.IndexSumProject.
                itemElm = userInfos.Element("IndexSum");
                if (itemElm != null)
                {
                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("SumDataCount"));
                    if (isTempInt != null)
                    {
                        App.IndexSumProject.SumDataCount = (int)isTempInt;
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("DelayDataCount"));
                    if (isTempInt != null)
                    {
                        App.IndexSumProject.DelayDataCount = (int)isTempInt;
                    }

                    // A DataSort string that TryParse rejects is dropped without notice, and the
                    // current sort order stays.
                    if (itemElm.Attribute("DataSort") != null)
                    {
                        EDataSost tempEucvEnumValue;
                        string tempStr = itemElm.Attribute("DataSort").Value;
                        bool wasEnumParsed = System.Enum.TryParse(tempStr, out tempEucvEnumValue);
                        if (wasEnumParsed == true)
                        {
                            App.IndexSumProject.DataSort = tempEucvEnumValue;
                        }
                    }

                    isTempInt = ExtendedFun.ValueToInt(itemElm.Attribute("ChartShape"));
                    if (isTempInt != null)
                    {
                        App.IndexSumProject.ChartShape = (int)isTempInt;
                    }

                    roomName = ExtendedFun.ValueToString(itemElm.Attribute("ChartTheme"));
                    if (roomName != null)
                    {
                        App.IndexSumProject.ChartTheme = roomName;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("View3D"));
                    if (isTempBool != null)
                    {
                        App.IndexSumProject.View3D = (bool)isTempBool;
                    }

                    isTempBool = ExtendedFun.ValueToBool(itemElm.Attribute("DisDataIndex"));
                    if (isTempBool != null)
                    {
                        App.IndexSumProject.DisDataIndex = (bool)isTempBool;
                    }
                }

                // Returns true once the root was found, whether or not any section was present.
                return true;
            }
            return false;
        }
    }
}
