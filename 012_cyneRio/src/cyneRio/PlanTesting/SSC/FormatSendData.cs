/*
 * Turns a list of plan test results into one formatted text report and, when asked, renders that
 * text as an image through FunHelper. StartFormat does all the work: it wraps the body in
 * TestingHelper's title and closing text. For each plan that has betting items, it writes one line
 * per item with the issue range, the bet description and the result. It can also add a block for
 * the plan's newest unfinished item. Wording, placement and which parts appear are read from
 * App.PlanTestProject.QQSendPlanTestSetUp on every call, and the plans are joined by a separator
 * built from the PlanSepar setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using zenleNo.SSC.Enums;
using zenleNo.Classs;
using zenleNo.Enums;
using zendaRen;
using zalvaVia;
using System.Data;

namespace cyneRio.PlanTesting.SSC
{
    /// <summary>
    /// Holds no state between calls, so each public method rebuilds the whole report from the given
    /// list.
    /// </summary>
    internal class FormatSendData
    {
        //文本形式
        internal string TestingFormatSendText(List<PlanTestItem> planTestData)
        {
            // The text and image outputs share the same StartFormat pass, so both always carry the
            // same content.
            return StartFormat(planTestData);
        }
        //图片形式
        internal BitmapSource TestingFormatSendImg(List<PlanTestItem> planTestData)
        {
            // Formats first and then converts, so the image shows exactly the string
            // TestingFormatSendText would return for the same input.
            var testingTxt = StartFormat(planTestData);
            return TestingTxtToSendImg(testingTxt);
        }
        //将文本转图片
        internal BitmapSource TestingTxtToSendImg(string textData)
        {
            // Exposed separately so text that has already been formatted, or edited, can be
            // rendered without formatting it again.
            return FunHelper.FormulaFormatSendImg(textData);
        }
        /// <summary>
        /// 格式化生成文字
        /// </summary>
        private string StartFormat(List<PlanTestItem> planTestData)
        {
            // This empty list is replaced by whatever SetTitleText returns, so the title lines
            // come before every plan entry.
            List<string> listResult = new List<string>();
            //文本或者图片格式标题添加
            listResult = TestingHelper.SetTitleText(listResult, false);
            //编辑格式
            List<string> listGroupText = new List<string>();
            // One builder is reused for every item line and for the plan's final block, so it is
            // cleared before each use.
            StringBuilder sBuilderBatch = new StringBuilder();
            // Scratch string reused for the multi-position title, the lottery text, the result
            // label and the win positions, and overwritten each time before it is appended.
            string strChoiceTittle = string.Empty;
            //获取缓存数据
            ICacheInfo cInfo = new CacheInfo();
            // Reassigned from the cache file of each item, and again for the plan's final block.
            List<string[]> fileData = new List<string[]>();
            foreach (var planData in planTestData)
            {
                // Plans with no betting items add nothing to the report, not even an empty entry.
                if (planData.BettingTestList.Count > 0)
                {
                    // These buffers are shared across plans, so they are cleared for each plan.
                    listGroupText.Clear();
                    fileData.Clear();
                    for (int j = 0; j < planData.BettingTestList.Count; j++)
                    {
                        sBuilderBatch.Clear();     
                        // The range is built from the first and last BettingTestInfo entries, so
                        // every item needs at least one entry or First() throws.
                        var strStartEndIssue = string.Format("{0}-{1}",
                             planData.BettingTestList[j].BettingTestInfo.First().PlanIssue.ToEndStr(3),
                             planData.BettingTestList[j].BettingTestInfo.Last().PlanIssue.ToEndStr(3));
                        // PlanStartStr goes before the issue range when PlanStartStrIsLeft is set,
                        // and after it otherwise.
                        if (App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            sBuilderBatch.Append(string.Format("{0}{1}",
                                App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr, strStartEndIssue));
                        }
                        else
                        {
                            sBuilderBatch.Append(string.Format("{0}{1}",
                                strStartEndIssue, App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
                        }
                        //获取缓存文件数据
                        fileData = cInfo.ReadPlanTestCacheFile(planData.BettingTestList[j].BettingDataFilePath);

                        //判断命名 ->大、小、单、双
                        if (planData.BettingTestList[j].PlanTestType.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            // Each cached row is joined and stripped of commas and parentheses. A
                            // row that ends up empty, such as "(", ",", ")", becomes an empty
                            // array, while a row like "1","2" is kept. Empty rows are kept in
                            // place so that row indexes still line up with positions.
                            List<string[]> datalist0 = fileData
                                .Select(x => new { a = x, val = (System.Text.RegularExpressions.Regex.Replace(string.Concat(x), @"[,()]", "")) })
                                .Select(x => string.IsNullOrEmpty(x.val) ? new string[0] : x.a)
                                .ToList();

                            // With fewer than five rows nothing is described, and the line carries
                            // only the issue range and the result text.
                            if (datalist0.Count >= 5)
                            {
                                // Zero or one non-empty row names that single position. Two or
                                // more rows fall back to the type description with a bet count.
                                // With zero non-empty rows the loop finds nothing and appends
                                // nothing.
                                if(datalist0.Count(x => x.Length >= 1) <= 1)
                                {
                                    // Rows 0 to 4 map to Ex_5, Ex_3, Ex_4, Ex_2 and Ex_1 in this
                                    // order, not in ascending order.
                                    List<EPlanTestPosition>  poslist = new List<EPlanTestPosition>() {
                                        EPlanTestPosition.DinMa_DinWeiEx_5,
                                        EPlanTestPosition.DinMa_DinWeiEx_3,
                                        EPlanTestPosition.DinMa_DinWeiEx_4,
                                        EPlanTestPosition.DinMa_DinWeiEx_2,
                                        EPlanTestPosition.DinMa_DinWeiEx_1,
                                    };
                                    for (int ij = 0; ij < poslist.Count; ij++)
                                    {
                                        // The first non-empty row wins. For example, if only row 2
                                        // has "13", the text becomes Ex_4's description followed
                                        // by ">13".
                                        if (datalist0[ij].Length >= 1)
                                        {
                                            sBuilderBatch.Append(poslist[ij].ToDescription());
                                            sBuilderBatch.Append(string.Format(">{0}", string.Join("", datalist0[ij])));
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    sBuilderBatch.Append(planData.BettingTestList[j].PlanTestType.ToDescription());
                                    sBuilderBatch.Append(string.Format(" 共{0}注", planData.BettingTestList[j].BettingDataCount));
                                }
                            }
                        }
                        else if (planData.BettingTestList[j].PlanTestType.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            // Only the first betting position is described, even when an item
                            // lists several.
                            sBuilderBatch.Append(planData.BettingTestList[j].BettingPositions.First().ToDescription());
                            //读取期号记录 并合并数据
                            List<string> datalist = fileData.Select(x => new { a = x, val = (System.Text.RegularExpressions.Regex.Replace(string.Concat(x), @"[,()]", "")) })
                                                            .Where(x => !string.IsNullOrEmpty(x.val))
                                                            .Select(x => string.Join("", x.a)).ToList();
                            sBuilderBatch.Append(string.Format(">{0}", string.Join("", datalist)));
                        }
                        else
                        {
                            //判断是否为和值处理
                            if (planData.BettingTestList[j].BettingPositions.Count >= 2)
                            {
                                // The title starts with GetGroupName's text for the test type, and
                                // then ">" and the joined position descriptions are added to it.
                                strChoiceTittle = GetGroupName(planData.BettingTestList[j].PlanTestType);
                                strChoiceTittle += string.Format(">{0}", string.Join( "&", planData.BettingTestList[j].BettingPositions.Select(x => PublicExtendedFun.ToDescription(x))));
                                sBuilderBatch.Append(strChoiceTittle);
                            }
                            else
                            {
                                sBuilderBatch.Append(planData.BettingTestList[j].BettingPositions.First().ToDescription());
                            }
                            sBuilderBatch.Append(string.Format(" 共{0}注", planData.BettingTestList[j].BettingDataCount));
                        }
                        //如果方案测试完成
                        if (planData.BettingTestList[j].IsTestComplete)
                        {
                            //获取中奖号码缓存信息
                            var m_WinData = planData.BettingTestList[j].PlanCycleState == ELotteryPlanState.Win ?
                                       planData.BettingTestList[j].BettingTestInfo.FirstOrDefault(x => x.PlanState == ELotteryPlanState.Win) :
                                       planData.BettingTestList[j].BettingTestInfo.Last();

                            //是否添加中奖号码
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                // IsAllWinLottery chooses OpenLottery over DisLottery as the
                                // lottery text.
                                strChoiceTittle = App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ?
                                       m_WinData.OpenLottery : m_WinData.DisLottery;
                                sBuilderBatch.Append(string.Format("，开奖结果:{0}", strChoiceTittle));
                            }
                            //是否添加输赢期数
                            strChoiceTittle = planData.BettingTestList[j].PlanCycleState == ELotteryPlanState.Win ?
                                App.PlanTestProject.QQSendPlanTestSetUp.PlanRight : App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                            sBuilderBatch.Append(string.Format("，结果:{0}", strChoiceTittle));
                            // The index is 1-based: a win found at the third entry prints 3.
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                sBuilderBatch.Append(string.Format("，盈利第{0}期",
                                       (planData.BettingTestList[j].BettingTestInfo.IndexOf(m_WinData) + 1)));
                            }
                            //如果中奖 则添加中奖位置
                            if (planData.BettingTestList[j].PlanCycleState == ELotteryPlanState.Win &&
                                         planData.BettingTestList[j].PlanCycleState == ELotteryPlanState.Win &&
                                         planData.BettingTestList[j].BettingPositions.Count >= 2)
                            {
                                strChoiceTittle = string.Join("&", m_WinData.WinPositions.Select(x => PublicExtendedFun.ToDescription(x)));
                                sBuilderBatch.Append(string.Format(">{0}", strChoiceTittle));
                            }
                            //如果输赢 则添加输赢金额
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                // Formatted with F2, so 12.5 prints as "12.50".
                                sBuilderBatch.Append(string.Format("，投资{0}",
                                    planData.BettingTestList[j].WinOrLossMoneySum.ToString("F2")));
                            }
                        }
                        else
                        {
                            // An unfinished item always shows PlanWait as its result label.
                            sBuilderBatch.Append(string.Format("，结果:{0}",App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // This points to the first entry still waiting. If there is none,
                                // FindIndex returns -1 and the text shows 0.
                                int nIndex = planData.BettingTestList[j].BettingTestInfo.FindIndex(x => x.PlanState == ELotteryPlanState.Wait);
                                sBuilderBatch.Append(string.Format("，盈利第{0}期", nIndex + 1));
                            }
                        }
                        // One finished line per item is added in list order, before the optional
                        // final block is placed.
                        listGroupText.Add(sBuilderBatch.ToString());
                    }
                    //倍值
                    CBettingItem m_textBetValue = planData.BettingTestList.LastOrDefault(x => !x.IsTestComplete);
                    sBuilderBatch.Clear();
                    if (m_textBetValue != null)
                    {
                        fileData = cInfo.ReadPlanTestCacheFile(m_textBetValue.BettingDataFilePath);
                        // This branch checks the plan's ChoiceTestName, not the item's
                        // PlanTestType as the per-item lines do.
                        if (planData.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_DinWei))
                        {
                            //字段中获取大小单双 不判断方案类型
                            List<string[]> datalist0 = fileData
                                    .Select(x => new { a = x, val = (System.Text.RegularExpressions.Regex.Replace(string.Concat(x), @"[,()]", "")) })
                                    .Select(x => string.IsNullOrEmpty(x.val) ? new string[0] : x.a)
                                    .ToList();

                            if (datalist0.Count >= 5)
                            {
                                // Here the text is written only when two or more rows are
                                // non-empty, which is the reverse of the single-position case in
                                // the item lines.
                                if (datalist0.Count(x => x.Length >= 1) >= 2)
                                {
                                    List<EPlanTestPosition> poslist = new List<EPlanTestPosition>() {
                                        EPlanTestPosition.DinMa_DinWeiEx_5,
                                        EPlanTestPosition.DinMa_DinWeiEx_3,
                                        EPlanTestPosition.DinMa_DinWeiEx_4,
                                        EPlanTestPosition.DinMa_DinWeiEx_2,
                                        EPlanTestPosition.DinMa_DinWeiEx_1,
                                    };
                                    // There is no break here, so every non-empty row adds its own
                                    // "本期…方案:" segment, in the same Ex_5, Ex_3, Ex_4, Ex_2, Ex_1
                                    // order.
                                    for (int ij = 0; ij < poslist.Count; ij++)
                                    {
                                        if (datalist0[ij].Length >= 1)
                                        {
                                            sBuilderBatch.Append(string.Format("本期{0}方案:{1}",
                                                poslist[ij].ToDescription(),
                                                string.Join("", datalist0[ij])));
                                        }
                                    }
                                    // For the bottom, a newline is put before the block and the
                                    // block goes last. For the top, a newline follows the block
                                    // and the block goes first.
                                    if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        //底部
                                        sBuilderBatch.Insert(0, Environment.NewLine);
                                        listGroupText.Add(sBuilderBatch.ToString());
                                    }
                                    else
                                    {
                                        //顶部
                                        sBuilderBatch.Append(Environment.NewLine);
                                        listGroupText.Insert(0, sBuilderBatch.ToString());
                                    } 
                                }
                            }
                        }
                        else if (!planData.ChoiceTestName.Equals(EChoicePlanTestItem.DinMa_BuDinWei))
                        {
                            //字段中获取分组 不判断方案类型
                            if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                //底部
                                sBuilderBatch.Append(Environment.NewLine);
                                sBuilderBatch.Append(PublicExtendedFun.LotteryToSpiltGroup(fileData));
                                listGroupText.Add(sBuilderBatch.ToString());
                            }
                            else
                            {
                                //顶部
                                sBuilderBatch.Append(PublicExtendedFun.LotteryToSpiltGroup(fileData));
                                sBuilderBatch.Append(Environment.NewLine);
                                listGroupText.Insert(0, sBuilderBatch.ToString());
                            }
                        }
                    }
                    // All lines of one plan become a single entry of listResult, so the separator
                    // below falls only between plans and the surrounding text.
                    listResult.Add(string.Join(Environment.NewLine, listGroupText));
                }
            }
            //文本或者图片格式结尾添加
            listResult = TestingHelper.SetLastText(listResult, false);
            // SetLastText appends the closing text before the join. FunHelper.GetSeparChar builds
            // the separator from PlanSepar and 125.
            return string.Join(FunHelper.GetSeparChar(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar,125), listResult);
        }
        /// <summary>
        /// 测试项目格式化输出字符串
        /// </summary>
        /// <param name="testItem"></param>
        /// <returns></returns>
        private string GetGroupName(Enum testItem)
        {
            // The switch has only a default branch, so whatever the test item, this method returns
            // string.Empty.
            string strGroup = string.Empty;
            switch ((EChoicePlanTestItem)testItem)
            {
                default:
                    break;
            }
            return strGroup;
        }
    }
}
