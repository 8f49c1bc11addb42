/*
 * Turns a list of plan items into display lines. For each item, only the most recent rows of its
 * formula history are shown, as many as the display count allows. Each row gives the issue range,
 * the formula rule and its group number, the issue and numbers it settled on, and a hit mark.
 * After each item's rows comes its auto-grouped numbers, and the output ends with a fixed footer
 * and the latest draw. The whole thing reads the global App project settings and lottery data, so
 * those must already be loaded before it is called.
 */
using zalvaVia;
using zenleNo.C11X5;
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace cyneRio.PlanFormula.C11X5
{ 
    class FormatInterfaceData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> InterfaceFormatText(List<PlanItem> planData)
        {
            var ResultList = new List<string>();
            var SeparChar = FunHelper.GetSeparChar("=", 200);
            ResultList.Add("公式详情格式如下：");
            ResultList.Add(SeparChar);
            var TempStr = new StringBuilder();
            var Temp = string.Empty;
            var index = 0;
            var AGNumbeIndex = new AutoGroupNumber();
            foreach (var rulItem in planData)
            {
                // Keeps only the last DisPlanConut rows. For example, 12 entries with DisPlanConut
                // 5 give index 7, so rows 7 to 11 are shown; a shorter history is shown in full
                // from index 0.
                if (rulItem.NowFormulaData.Count >= App.AppCoreProject.DisPlanConut)
                    index = rulItem.NowFormulaData.Count - App.AppCoreProject.DisPlanConut;
                else
                    index = 0;
                // Called with the same start index the loop uses, before any row reads
                // GroupNumberCount.
                AGNumbeIndex.StartGroupNumberCount(rulItem, index);
                var Logical = rulItem.ChoiceItemName.ToDescription();
                for (int i = index; i < rulItem.NowFormulaData.Count; i++)
                {
                    TempStr.Clear();
                    // A non-sure formula adds the negating character, which inverts the meaning of
                    // the rule shown.
                    Temp = rulItem.IsSure ? "" : "不";
                    TempStr.Append(string.Format("期号：{0}～{1}", rulItem.NowFormulaData[i].PlanIssues.First().ToEndStr(3), rulItem.NowFormulaData[i].PlanIssues.Last().ToEndStr(3)));
                    TempStr.Append(string.Format("，公式：[{0}] {1}是", Logical, Temp));
                    TempStr.Append(string.Format("，排序：{0}", rulItem.NowFormulaData[i].GroupNumberCount));
                    Temp = rulItem.NowFormulaData[i].LastIssue.ToEndStr(3);
                    TempStr.Append(string.Format("，中奖：{0}", Temp));
                    // Analysed numbers are zero-padded to two digits and joined, so 3 and 11
                    // become "[03、11]". A null list adds nothing.
                    Temp = rulItem.NowFormulaData[i].LastNumb_Analy != null ? "[" + string.Join("、", rulItem.NowFormulaData[i].LastNumb_Analy.Select(a => a.ToString().PadLeft(2, '0'))) + "]" : "";
                    TempStr.Append(Temp);
                    // The newest row without a drawn result is still open, so it gets an empty
                    // marker instead of a hit mark.
                    if (i + 1 == rulItem.NowFormulaData.Count && rulItem.NowFormulaData[i].LastNumb == null)
                        TempStr.Append(" []");
                    else
                    {
                        if (rulItem.NowFormulaData[i].IsWin == null)
                            Temp = "";
                        if (rulItem.NowFormulaData[i].IsWin == true)
                            Temp = " [√]";
                        if (rulItem.NowFormulaData[i].IsWin == false)
                            Temp = " [×]";
                        TempStr.Append(Temp);
                    }
                    TempStr.Append(string.Format("，第{0}期", rulItem.NowFormulaData[i].Index.ToString()));
                    ResultList.Add(TempStr.ToString());
                }
                // The item's auto-grouped result follows its rows, on a new line.
                Temp = rulItem.AutoGroupResult.ResultList.LotteryToSpiltGroup();
                ResultList.Add(string.Format("{0}排序内号码：{1}", Environment.NewLine, Temp));
                ResultList.Add(SeparChar);
            }

            Temp = string.Format("{2}以上是国平网络公式结果，如果不是最新数据包请到官网下载{0}{2}且报码可能不准确，请接情使用{2}{2}近期开奖信息：{1}", Environment.NewLine, Environment.NewLine, Environment.NewLine);
            ResultList.Add(Temp);
            ResultList.Add(SeparChar);
            Temp = SetLastText();
            ResultList.Add(Temp);
            return ResultList;
        }

        /// <summary>
        /// Builds the "game name, issue, [numbers]" line from the last entry of LotteryData. Last()
        /// throws on an empty sequence, so at least one draw must be loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SetLastText()
        {
            return App.AppCoreProject.GameType.ToDescription() +
                string.Format("第{0}期", App.AppCoreProject.LotteryData.Last().LottIssue) +
                string.Format("：[{0}]", string.Join("、", App.AppCoreProject.LotteryData.Last().LottNumb.Select(a => a.ToString().PadLeft(2, '0'))));
        }
    }
}
