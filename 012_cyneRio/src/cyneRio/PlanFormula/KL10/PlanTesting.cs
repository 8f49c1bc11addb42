/*
 * Back-tests a forecast plan over the analysed draws and returns one record per plan run. A plan
 * covers PlanCycle consecutive issues and uses a forecast picked at random from AllLottNumb,
 * seeded by the search code and the plan's first issue. Each draw's AnalyLottNumbTrans is checked
 * against that forecast until the plan wins or its cycle runs out, and then a new plan starts at
 * the next draw. One extra pass after the data closes the list with an open plan whose IsWin stays
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.KL10.Enums;
using zenleNo;

namespace cyneRio.PlanFormula.KL10
{
  internal class PlanTesting
  {
    internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
    {
      List<CPlanData> result = new List<CPlanData>();

      List<string> yzIssueList = new List<string>();
      System.Random rm;
      int seed;
      string planIssue = string.Empty;
      CPlanData planData = null;
      // Runs Count + 1 times; the last pass, with i equal to Count, has no draw to check and only
      // emits the still-open plan.
      for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
      {
        if (planData == null)
        {
          planData = new CPlanData()
          {
            PlanIssues = new List<string>(),
            ForecastValue = new List<string>(),
            IsWin = null,
            Index = 0
          };

          for (int j = i; j < i + searchData.PlanCycle; j++)
          {
            if (j < searchData.LottAnalyData.Count)
            {
              planData.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
            }
            else
            {
              // When the data runs out before PlanCycle issues are listed, the rest are taken as
              // the issues that follow the last listed one; e.g. PlanCycle 3 with one data issue
              // left asks for 2 more. With none listed it starts from the last data issue, and
              // Last() throws if LottAnalyData is empty.
              planIssue = planData.PlanIssues.Count >= 1 ? planData.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;
              planData.PlanIssues = planData.PlanIssues.Concat(FunHelper.GetNetIssueList(searchData.LottType, planIssue,0, searchData.PlanCycle - planData.PlanIssues.Count)).ToList();
              break;
            }
          }

          // A fixed seed makes Random repeat its sequence, so the same seed yields the same
          // forecast picks.
          seed = SearchHelper.GetRandomSeed(searchData.SearchCode, planData.PlanIssues.First().ToEndInt(3));
          rm = new Random(seed);

          planData.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, rm, searchData.CodeCount);
        }

        planData.Index++;

        if (i < searchData.LottAnalyData.Count)
        {
          bool isWin = false;

          if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.RenXian))
          {
            int nowNumb = 0;
            int huit = int.MaxValue;
            foreach (var item in planData.ForecastValue)
            {
              nowNumb += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll((a) => a == item).Count;
            }

            // The hit threshold comes from the kl1 to kl5 marker in the item name; without one it
            // stays int.MaxValue and the hit condition never holds.
            if (searchData.ChoiceItemName.ToString().Contains("kl1"))
            {
              huit = 1;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("kl2"))
            {
              huit = 2;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("kl3"))
            {
              huit = 3;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("kl4"))
            {
              huit = 4;
            }
            else if (searchData.ChoiceItemName.ToString().Contains("kl5"))
            {
              huit = 5;
            }

            // Comparing with IsSure lets false reverse the test, so the plan then wins when the
            // count falls short; e.g. kl3 with three forecast numbers in the draw gives 3 >= 3, a
            // win when IsSure is true.
            isWin = nowNumb >= huit == searchData.IsSure;
          }
          else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinZouZhiXian))
          {
            // Every translated value of the draw must be matched, so the threshold is their count.
            int huit = searchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
            int nownumb = 0;

            foreach (var item in planData.ForecastValue)
            {
              nownumb += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll((a) => a == item).Count;
            }

            isWin = nownumb >= huit == searchData.IsSure;
          }
          else
          {
            // Other groups win on any shared value, again reversed when IsSure is false.
            isWin = planData.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure;
          }

          if (isWin)
          {
            planData.IsWin = true;
            planData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
            planData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
            planData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
            result.Add((CPlanData)planData.Clone());
            planData = null;
          }
          else
          {
            // A plan that misses is kept for the next draw until Index reaches PlanCycle, and is
            // then recorded as lost.
            if (planData.Index >= searchData.PlanCycle)
            {
              planData.IsWin = false;
              planData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
              planData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
              planData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
              result.Add((CPlanData)planData.Clone());
              planData = null;
            }
          }
        }
        else
        {
          // Index counts the draws already spent plus this pass, so Index - 1 points at the issue
          // now pending; a plan created on this pass has Index 1 and points at its first issue.
          planData.LastIssue = planData.PlanIssues[planData.Index - 1];
          result.Add((CPlanData)planData.Clone());
        }
      }

      return result;
    }
  }
}
