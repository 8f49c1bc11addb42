/*
 * Persists the lottery calculator options held on App.LotteryCalcProject to an XML file and loads
 * them back. SetSetting builds a flat Settings element with one child per property and hands it to
 * FormatHelper.SaveXml at _LotteryCalcFilePath. GetSetting reads the same path and copies each
 * child back onto the same object. The child element names are the only link between the two
 * methods, so a key renamed or added in one must be matched in the other. Loading works key by
 * key: a key that is absent, or that its ExtendedFun converter turns into null, leaves that
 * property at its current value.
 */
namespace zendaRen.SetingFiles
{
    using System.Xml.Linq;
    using zalvaVia;
    using zenleNo.Classs;

    /// <summary>
    /// 配置彩票计算器文件
    /// </summary>
    internal class LotteryCalc
    {
        /// <summary>
        /// 保存配置信息
        /// </summary>
        internal static bool SetSetting()
        {
            // Each property becomes a child element whose text is the value's string form; for
            // example, a PlanCount of 10 becomes a PlanCount element containing 10. GetSetting
            // finds these values again by element name and parses them.
            var infoSet = new XElement("Settings");
            infoSet.Add(new XElement("PlanCount", App.LotteryCalcProject.PlanCount));
            infoSet.Add(new XElement("NumberCount", App.LotteryCalcProject.NumberCount));
            infoSet.Add(new XElement("OneCost", App.LotteryCalcProject.OneCost));
            infoSet.Add(new XElement("OneBonus", App.LotteryCalcProject.OneBonus));
            infoSet.Add(new XElement("ConstProfit", App.LotteryCalcProject.ConstProfit));
            infoSet.Add(new XElement("Repay", App.LotteryCalcProject.Repay));
            infoSet.Add(new XElement("IsCheckProfit", App.LotteryCalcProject.IsCheckProfit));
            infoSet.Add(new XElement("IsCheckRepay", App.LotteryCalcProject.IsCheckRepay));

            // The second group holds the Push settings. It has PushCycle but no counterpart to
            // Repay or the two IsCheck flags, and GetSetting reads exactly these six names.
            infoSet.Add(new XElement("PushPlanCount", App.LotteryCalcProject.PushPlanCount));
            infoSet.Add(new XElement("PushNumberCount", App.LotteryCalcProject.PushNumberCount));
            infoSet.Add(new XElement("PushOneCost", App.LotteryCalcProject.PushOneCost));
            infoSet.Add(new XElement("PushOneBonus", App.LotteryCalcProject.PushOneBonus));
            infoSet.Add(new XElement("PushConstProfit", App.LotteryCalcProject.PushConstProfit));
            infoSet.Add(new XElement("PushCycle", App.LotteryCalcProject.PushCycle));

            // This is the same path that GetSetting reads, so a save followed by a load
            // round-trips these fourteen keys.
            FormatHelper.SaveXml(infoSet, App.HelpwinPathProject._LotteryCalcFilePath);
            return true;
        }

        /// <summary>
        /// 取得配置信息
        /// </summary>
        internal static bool GetSetting()
        {
            // A null root is the only case that returns false, and the properties then keep
            // whatever values they held before the call.
            XElement userInfos = FormatHelper.ReadXml(App.HelpwinPathProject._LotteryCalcFilePath);
            if (userInfos != null)
            {
                // There is one nullable temporary per value kind, reused for every key of that
                // kind. Each one is reassigned right before its null check, so no value carries
                // over from an earlier key.
                bool? isTemp;
                int? isTempInt;
                double? isTempDouble;

                // The cast to int happens only after the null check, so a missing PlanCount keeps
                // the existing count instead of setting zero.
                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("PlanCount"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.PlanCount = (int)isTempInt;
                }

                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("NumberCount"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.NumberCount = (int)isTempInt;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("OneCost"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.OneCost = (double)isTempDouble;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("OneBonus"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.OneBonus = (double)isTempDouble;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("ConstProfit"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.ConstProfit = (double)isTempDouble;
                }

                // Repay goes through ValueToInt and is cast to int, unlike the three values above,
                // which go through ValueToDouble.
                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("Repay"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.Repay = (int)isTempInt;
                }

                isTemp = ExtendedFun.ValueToBool(userInfos.Element("IsCheckProfit"));
                if (isTemp != null)
                {
                    App.LotteryCalcProject.IsCheckProfit = (bool)isTemp;
                }

                isTemp = ExtendedFun.ValueToBool(userInfos.Element("IsCheckRepay"));
                if (isTemp != null)
                {
                    App.LotteryCalcProject.IsCheckRepay = (bool)isTemp;
                }

                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("PushPlanCount"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.PushPlanCount = (int)isTempInt;
                }

                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("PushNumberCount"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.PushNumberCount = (int)isTempInt;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("PushOneCost"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.PushOneCost = (double)isTempDouble;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("PushOneBonus"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.PushOneBonus = (double)isTempDouble;
                }

                isTempDouble = ExtendedFun.ValueToDouble(userInfos.Element("PushConstProfit"));
                if (isTempDouble != null)
                {
                    App.LotteryCalcProject.PushConstProfit = (double)isTempDouble;
                }

                isTempInt = ExtendedFun.ValueToInt(userInfos.Element("PushCycle"));
                if (isTempInt != null)
                {
                    App.LotteryCalcProject.PushCycle = (int)isTempInt;
                }

                // Returns true once the file was read, even when every key was skipped.
                return true;
            }
            return false;
        }
    }
}
