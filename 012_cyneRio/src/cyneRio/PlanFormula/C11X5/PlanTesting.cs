/*
 * Replays a generated forecast plan over historical draws to see which plans would have won.
 * PlanTest walks LottAnalyData in order and keeps at most one open plan. For each plan it fixes
 * the plan's issues and seeds a Random from SearchCode and the plan's first issue, so the forecast
 * can be repeated, then checks each following draw under the rule that ChoiceItemGroup picks. A
 * plan closes as a win on the first matching draw, or as a loss once Index reaches PlanCycle, and
 * a new plan starts on the next pass. One extra pass after the data adds the still-open plan with
 * IsWin left null.
 */
namespace cyneRio.PlanFormula.C11X5
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;

  using zenleNo.Classs;
  using zenleNo.C11X5.Enums;

  /// <summary>
  /// 回归测试
  /// </summary>
  class PlanTesting
  {
    /// <summary>
    /// 回归测试
    /// </summary>
    /// <param name="searchData">公式搜索数据</param>
    /// <returns>回归数据列表</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
    {
      List<CPlanData> planDatas = new List<CPlanData>();
      Random planRamd; int planLastIssue; int seed;
      string s_Issue = string.Empty; CPlanData s_Plan = null;

      // The bound Count + 1 gives one pass beyond the data, and that pass only records the pending
      // plan.
      for (int i = 0; i < (searchData.LottAnalyData.Count + 1); i++)
      {//当计划数据为空时创建新的计划
        if (s_Plan == null)
        {
          s_Plan = new CPlanData()
          {//创建计划时设置计划期
            PlanIssues = new List<string>(),//推测计划期.
            ForecastValue = new List<string>(),//预测结果列表
            IsWin = null,
            Index = 0
          };

          // Collects up to PlanCycle issues starting at draw i; with PlanCycle 3 and two draws
          // left, it takes those two and asks GetNetIssueList for the one issue after the last.
          for (int j = i; j < (i + searchData.PlanCycle); j++)
          {//计划期.
            if (j < searchData.LottAnalyData.Count)
            {
              s_Plan.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
            }
            else //当数据被计算完毕时
            {
              // On the extra pass no draw remains, so the list is empty and the issues continue
              // from the last known draw.
              s_Issue = (s_Plan.PlanIssues.Count < 1) ?
                searchData.LottAnalyData.Last().SourceLottIssue : s_Plan.PlanIssues.Last();
              s_Plan.PlanIssues = s_Plan.PlanIssues.Concat(
        //取得下一期期号
                FunHelper.GetNetIssueList(searchData.LottType, s_Issue, 0, searchData.PlanCycle - s_Plan.PlanIssues.Count)
              ).ToList();
              break;
            }
          }

          /*****************************************************/
          /*02. 根据期号取得计划随机数种然后得到新计划数据  *****/
          /*****************************************************/
          planLastIssue = ExtendedFun.ToEndInt(s_Plan.PlanIssues.First(), 3);
          // The same SearchCode and first issue give the same seed, so they give the same
          // forecast.
          seed = SearchHelper.GetRandomSeed(searchData.SearchCode, planLastIssue);
          planRamd = new Random(seed);//取得随机数种//创建新的随机数种

          s_Plan.ForecastValue = SearchHelper.GetRandomNumb(
            searchData.AllLottNumb,
            planRamd,
            searchData.CodeCount
          );
        }
        // Index counts the draws this plan has been tested on; it is 1 after the first draw.
        s_Plan.Index++;//运算需要计划的次数

        //计算是否在需要的计划范围中中奖
        if (i < searchData.LottAnalyData.Count)
        {
          bool bl = false;

          if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.RenXian))
          {
            // sepcl starts at Int32.MaxValue, so a name that matches none of RenXian_1 to
            // RenXian_5 can never reach it.
            int hit = 0, sepcl = Int32.MaxValue;
            // hit counts occurrences, so a forecast value that appears twice in the draw counts
            // twice.
            s_Plan.ForecastValue.ForEach(item => hit += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count);

            if (searchData.ChoiceItemName.ToString().Contains("RenXian_1"))
            {
              sepcl = 1;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("RenXian_2"))
            {
              sepcl = 2;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("RenXian_3"))
            {
              sepcl = 3;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("RenXian_4"))
            {
              sepcl = 4;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("RenXian_5"))
            {
              sepcl = 5;
            }
            // Comparing with IsSure flips the test: with IsSure false, a plan wins when fewer than
            // sepcl numbers hit. With RenXian_2, forecast 01 02 03 and a draw holding 01 and 03,
            // hit is 2 and 2 ≥ 2, so it is a win when IsSure is true.
            bl = (hit >= sepcl) == searchData.IsSure;
          }
          else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinZouZhiXian))
          {
            // Every entry of the transformed draw must be hit, counting repeats.
            int sepcl = searchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
            int hit = 0;
            s_Plan.ForecastValue.ForEach(item => hit += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(a => a == item).Count);
            bl = (hit >= sepcl) == searchData.IsSure;
          }
          else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DanXianDaDi) ||
            searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.ZouXianDaDi))
          {
            // The draw's entries are joined into one string, which must equal one forecast value
            // exactly.
            string item = string.Concat(searchData.LottAnalyData[i].AnalyLottNumbTrans);
            bl = (s_Plan.ForecastValue.Contains(item)) == searchData.IsSure;
          }
          else
          {
            // Any shared value counts as a hit.
            bl = s_Plan.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure;
          }

          if (bl) //设置回归信息
          {
            s_Plan.IsWin = true;
            s_Plan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
            s_Plan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
            s_Plan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
            planDatas.Add(s_Plan.Clone() as CPlanData);
            s_Plan = null;//重新生成
          }
          else if (s_Plan.Index >= searchData.PlanCycle)//当没有中奖且计划达到时
          {
            // Reached only after PlanCycle draws without a hit; the plan closes as a loss at this
            // draw.
            s_Plan.IsWin = false;
            s_Plan.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
            s_Plan.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
            s_Plan.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
            planDatas.Add(s_Plan.Clone() as CPlanData);
            s_Plan = null;//重新生成
          }
        }
        else//当没有生成上期（接期）结果时
        {
          // IsWin stays null here, and Index - 1 points at the issue the open plan is still
          // waiting on. For example, a plan created on this pass has Index 1 and points at the
          // first future issue.
          s_Plan.LastIssue = s_Plan.PlanIssues[s_Plan.Index - 1];
          planDatas.Add(s_Plan.Clone() as CPlanData);
        }
      }
      return planDatas;
    }
  }
}
