/*
 * Backtests randomly generated plans over past draws. It returns one record for each finished plan
 * and one for the plan still open when the data ends. A plan covers PlanCycle issues starting at
 * the current draw, and its forecast comes from a Random reseeded from SearchCode and the plan's
 * first issue. Each draw is scored by a rule chosen by ChoiceItemGroup. A hit, or PlanCycle draws
 * without one, stores a clone of the plan and sets nowPlan to null, so the next step starts a new
 * plan.
 */
using static zalvaVia.App;
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using System.Runtime.CompilerServices;
using zenleNo.SSL.Enums;

namespace cyneRio.PlanFormula.SSL
{
	internal class PlanTesting
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
		{
			List<CPlanData> cPlanDatumList = new List<CPlanData>();
			// This instance is replaced before any use, because every new plan reseeds rd.
			Random rd = new Random(searchData.SearchCode);
			string lastIssue = string.Empty;
			CPlanData nowPlan = null;
			bool isRight;
			// Runs one step past the last draw; the extra pass, where k equals Count, records the
			// open plan instead of scoring it.
			for (int k = 0; k < searchData.LottAnalyData.Count + 1; k++)
			{
				#region 重新初始方案
				if (nowPlan == null)
				{
					nowPlan = new CPlanData
					{
						PlanIssues = new List<string>(),
						ForecastValue = new List<string>(),
						IsWin = null,
						Index = 0
					};

					#region 方案起始期
					// Takes issues from draw k onward; when the data runs out, GetNetIssueList
					// supplies the missing count after the last known issue, e.g. PlanCycle 3 at
					// the second-to-last draw takes 2 real issues and asks for 1 more.
					for (int i = k; i < k + searchData.PlanCycle; i++)
					{
						if (i < searchData.LottAnalyData.Count)
						{
							nowPlan.PlanIssues.Add(searchData.LottAnalyData[i].SourceLottIssue);
						}
						else
						{
							lastIssue = nowPlan.PlanIssues.Count >= 1 ?
								nowPlan.PlanIssues.Last() :
								searchData.LottAnalyData.Last().SourceLottIssue;

							//不够期数,往后推期
							nowPlan.PlanIssues = nowPlan.PlanIssues.Concat(
								FunHelper.GetNetIssueList(
									searchData.LottType,
									lastIssue,
									0,
									searchData.PlanCycle - nowPlan.PlanIssues.Count)
								).ToList();
							break;
						}

					}
					#endregion

					#region 生成随机数
					//产生不同的随机数
					int randSeed = SearchHelper.GetRandomSeed(
						searchData.SearchCode,
						ExtendedFun.ToEndInt(nowPlan.PlanIssues.First(), 3));
					rd = new Random(randSeed);
					// DinWeiZhiXian gets one random set per position, each concatenated into one
					// string, with the position count taken from the first draw; the other groups
					// get one list of CodeCount values.
					if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinWeiZhiXian) == true)
					{
						List<string> ss = new List<string>();
						int xC = searchData.LottAnalyData.First().AnalyLottNumbTrans.Count;
						for (int i = 0; i < xC; i++)
						{
							ss = SearchHelper.GetRandomNumb(searchData.AllLottNumb, rd, searchData.CodeCount);
							nowPlan.ForecastValue.Add(String.Concat(ss));
						}
					}
					else
					{
						nowPlan.ForecastValue = SearchHelper.GetRandomNumb(
						searchData.AllLottNumb, rd, searchData.CodeCount);
					}
					#endregion
				}
				#endregion

				#region 方案推算
				// Index counts the draws this plan has been tested on, and it reaches PlanCycle on
				// the last allowed miss.
				nowPlan.Index++;

				if (k < searchData.LottAnalyData.Count)
				{
					#region 方案判断
					// Every rule compares its outcome with IsSure, so a negated plan wins when the
					// condition fails.
					isRight = false;
					if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.RenXianDanMa) == true)
					{
						// Counts draw numbers matching any forecast value, repeats included, and
						// needs 2, 3 or 4 depending on the item name; with no matching name erc
						// stays int.MaxValue and the count never reaches it.
						int ersum = 0;
						int erc = int.MaxValue;
						foreach (var item in nowPlan.ForecastValue)
						{
							ersum = ersum + searchData.LottAnalyData[k].AnalyLottNumbTrans.FindAll(ss => ss == item).Count;
						}

						if (searchData.ChoiceItemName.ToString().Contains("RenEr") == true)
						{
							erc = 2;
						}
						else if (searchData.ChoiceItemName.ToString().Contains("35") == true)
						{
							erc = 3;
						}
						else if (searchData.ChoiceItemName.ToString().Contains("50") == true)
						{
							erc = 4;
						}
						isRight = ersum >= erc == searchData.IsSure;
					}
					else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.DinWeiZhiXian) == true)
					{
						int ersum = 0;
						// Position i hits when forecast string i contains draw number i, and every
						// position must hit; ForecastValue needs at least as many entries as the
						// draw has numbers.
						for (int i = 0; i < searchData.LottAnalyData[k].AnalyLottNumbTrans.Count; i++)
						{
							if (nowPlan.ForecastValue[i].Contains(searchData.LottAnalyData[k].AnalyLottNumbTrans[i])==true)
							{
								ersum++;
							}
						}
						isRight = ersum >= searchData.LottAnalyData[k].AnalyLottNumbTrans.Count == searchData.IsSure;
					}
					else if (searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.ZouXianDaDi) == true)
					{
						// The total of matches must reach the draw's number count, e.g. five
						// numbers in the draw need five matches.
						int ersum = searchData.LottAnalyData[k].AnalyLottNumbTrans.Count;//五码
						int erc = 0;
						foreach (var item in nowPlan.ForecastValue)
						{
							erc = erc + searchData.LottAnalyData[k].AnalyLottNumbTrans.FindAll(ss => ss == item).Count;
						}
						isRight = erc >= ersum == searchData.IsSure;
					}
					else
					{
						// The other groups win when any forecast value appears in the draw.
						isRight = nowPlan.ForecastValue.Intersect(
					searchData.LottAnalyData[k].AnalyLottNumbTrans).Count() >= 1 == searchData.IsSure;
					}
					#endregion

					#region 方案正确
					if (isRight)
					{
						// The stored record is a Clone, and nowPlan is cleared so the next draw
						// builds a new plan.
						nowPlan.IsWin = true;
						nowPlan.LastIssue = searchData.LottAnalyData[k].SourceLottIssue;
						nowPlan.LastNumb = searchData.LottAnalyData[k].SourceLottNumb;
						nowPlan.LastNumb_Analy = searchData.LottAnalyData[k].AnalyLottNumb;
						cPlanDatumList.Add((CPlanData)nowPlan.Clone());
						nowPlan = null;
					}
					else if (nowPlan.Index >= searchData.PlanCycle)
					{
						//所有错 重新开始
						nowPlan.IsWin = false;
						// Reached after PlanCycle draws without a hit; the plan is recorded as
						// lost and restarted.
						nowPlan.LastIssue = searchData.LottAnalyData[k].SourceLottIssue;
						nowPlan.LastNumb = searchData.LottAnalyData[k].SourceLottNumb;
						nowPlan.LastNumb_Analy = searchData.LottAnalyData[k].AnalyLottNumb;
						cPlanDatumList.Add((CPlanData)nowPlan.Clone());
						nowPlan = null;
					}
					#endregion
				}
				else
				{
					//最后一期  正在蹲点
					nowPlan.LastIssue = nowPlan.PlanIssues[nowPlan.Index - 1];
					// On the extra pass, LastIssue is the issue the open plan waits on,
					// PlanIssues[Index - 1]: after two tested draws Index becomes 3 here, giving
					// the third planned issue, while IsWin stays null.
					cPlanDatumList.Add((CPlanData)nowPlan.Clone());
				}
				#endregion
			}
			return cPlanDatumList;
		}

	}
}
