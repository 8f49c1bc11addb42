/*
 * Builds the on-screen forecast report as a list of text lines. It starts with a title and a dash
 * rule. For each plan item it adds that item's most recent formula rows, then a line of forecast
 * values or grouped results, then a rule. It ends with a fixed footer and the latest draw from
 * AppCoreProject.LotteryData. A single AutoGroupNumber is restarted for every item, using the same
 * start index as the rows, before those rows print their GroupNumberCount.
 */
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace cyneRio.PlanFormula.SSC
{
	internal class FormatInterfaceData
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<string> InterfaceFormatText(List<PlanItem> planData)
		{
			#region 初始变量
			List<string> plist = new List<string>();//方案文本
			string sparChar = FunHelper.GetSeparChar("-",200);
			//文本头部
			plist.Add("预测方案");
			plist.Add(sparChar);
			StringBuilder _plan = new StringBuilder();
			string plan = string.Empty;
			int _index;
			string sst;
			string ss;
			AutoGroupNumber groupNumber = new AutoGroupNumber();
			#endregion

			#region 方案文本
			foreach (PlanItem item in planData)
			{
				// Keeps only the last DisPlanConut rows: with 12 rows and DisPlanConut 5, _index
				// is 7 and rows 7 to 11 print; with 3 rows, all print from 0.
				if (item.NowFormulaData.Count >= AppCoreProject.DisPlanConut)
				{
					_index = item.NowFormulaData.Count - AppCoreProject.DisPlanConut;
				}
				else
				{
					_index = 0;
				}

				groupNumber.StartGroupNumberCount(item, _index);

				sst = PublicExtendedFun.ToDescription(item.ChoiceItemName);
				for (int i = _index; i < item.NowFormulaData.Count; i++)
				{
					_plan.Clear();
					// plan is reused: here it holds the negation marker, later the issue text and
					// then the number text.
					plan = item.IsSure == true ? "" : "不";

					// First() and Last() throw if a row's PlanIssues is empty.
					_plan.Append(string.Format(
	"第{0}期-{1}期 ",
	ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.First(), 3),
	ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.Last(), 3)));

					_plan.Append(string.Format(
						"{0} {1}中",
						sst,
						plan
						));

					_plan.Append(string.Format("路{0} ", item.NowFormulaData[i].GroupNumberCount));

					plan = ExtendedFun.ToEndStr(item.NowFormulaData[i].LastIssue, 3);
					_plan.Append(string.Format(MyHelper.str_paln_issue, plan));

					plan = item.NowFormulaData[i].LastNumb_Analy != null ?
						MyHelper.str_paln_numb
						+ string.Concat(item.NowFormulaData[i].LastNumb_Analy) : "";

					_plan.Append(plan);

					//新加入方案显示
					if (i + 1 == item.NowFormulaData.Count &&
						item.NowFormulaData[i].LastNumb == null)
					{
						// Only the final row whose LastNumb is still null, a plan still waiting
						// for its draw, takes this branch; every other row gets a result mark
						// instead.
						_plan.Append("...");
					}
					else
					{
						// A null IsWin leaves an empty mark; true appends 中 and false 错, each
						// after three spaces.
						plan = item.NowFormulaData[i].IsWin == null ? "" : "";
						if (item.NowFormulaData[i].IsWin == true)
						{
							plan =  "   " + "中";
						}
						if (item.NowFormulaData[i].IsWin == false)
						{
							plan =  "   " +"错";
						}
						_plan.Append(plan);
					}

					_plan.Append(string.Format("({0})", item.NowFormulaData[i].Index.ToString()));
					plist.Add(_plan.ToString()
						+ System.Environment.NewLine);
				}

				//判断是否单选
				if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.DinWeiDan) == true)
				{
					// For this group the line is the last row's forecast values joined with
					// dashes, e.g. 1, 3, 8 gives 1-3-8; Last() throws if NowFormulaData is empty.
					ss = string.Join("-", from sr
											  in item.NowFormulaData.Last().ForecastValue
										  select "" + sr);
				}
				else
				{
					ss = PublicExtendedFun.LotteryToSpiltGroup(item.AutoGroupResult.ResultList);
				}

				plist.Add(string.Format("{0}{1}",
					System.Environment.NewLine, ss));
				plist.Add(sparChar);
			}
			#endregion

			#region 结尾文本(必加)


			// {0} fills both leading breaks and {1} is also a newline, so the notice follows two
			// blank breaks.
			ss = string.Format(
				"{0}{1}网络程序不记录您的任何信息{0}来源:{2}",
				System.Environment.NewLine,
				System.Environment.NewLine,
				"7788彩彩票数据分析系统");

			plist.Add(ss);
			plist.Add(sparChar);
			ss = SetLastText();
			plist.Add(ss);
			#endregion

			return plist;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string PostionsToString(List<int> postions)
		{
			string Positions = string.Empty;
			// Returns the label at the first position only when the list is non-empty and no entry
			// exceeds 4, e.g. [2,0] gives the third label; an empty list or any entry above 4
			// gives an empty string.
			if (postions.Count >= 1 && postions.Max() <= 4)
			{
				return new string[] { "总和(企)", "和尾(企)", "组三(企)", "组六(企)", "号码(企)" }[postions.First()];
			}
			return Positions;
		}

		/// <summary>
		/// 最后一期开奖信息
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string SetLastText()
		{
			// Reads the last entry of LotteryData, so Last() throws when no draws are loaded.
			return PublicExtendedFun.ToDescription(AppCoreProject.GameType) 
				+ string.Format("第{0}期", AppCoreProject.LotteryData.Last().LottIssue)
				+ string.Format("开奖号码:{0} ", string.Concat(AppCoreProject.LotteryData.Last().LottNumb));
		}
	}
}
