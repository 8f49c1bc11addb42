/*
 * Turns a list of plan items into report lines. It writes a header and a separator, then for each
 * item its most recent formula entries one per line, followed by its forecast and a separator, and
 * finally a footer and the latest draw. Each item is passed to PlanSummarizer with the same start
 * index the rendering loop uses. All wording comes from ResourceStrings by numeric key.
 */
using Summaries;
using DigitUtils;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSC.Enums;
using IssueGeneration;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace LotteryPlanReport
{
	internal class PlanReportBuilder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<string> BuildPlanReport(List<PlanItem> planItems)
		{
			List<string> lines = new List<string>();
			string separator = PlanRenderHelpers.WrapTextToWidth(ResourceStrings.GetString(410), 200);
			lines.Add(ResourceStrings.GetString(420));
			lines.Add(separator);
			StringBuilder builder = new StringBuilder();
			string text = string.Empty;
			foreach (PlanItem planItem in planItems)
			{
				// Only the last DisPlanConut entries are shown. With 10 entries and DisPlanConut 3
				// the start is 7, so entries 7 to 9 are rendered; with fewer entries than
				// DisPlanConut the start is 0 and all are shown.
				int nowFormulaData = ((planItem.NowFormulaData.Count >= App.AppCoreProject.DisPlanConut) ? (planItem.NowFormulaData.Count - App.AppCoreProject.DisPlanConut) : 0);
				new PlanSummarizer().Summarize(planItem, nowFormulaData);
				string choiceName = planItem.ChoiceItemName.ToDescription();
				for (int i = nowFormulaData; i < planItem.NowFormulaData.Count; i++)
				{
					builder.Clear();
					// Items that are not IsSure get an extra marker after the choice name. The
					// text variable is reused as scratch across the steps below.
					text = (planItem.IsSure ? "" : ResourceStrings.GetString(452));
					builder.Append(string.Format(ResourceStrings.GetString(460), IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].PlanIssues.First(), 3), IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].PlanIssues.Last(), 3)));
					builder.Append(string.Format(ResourceStrings.GetString(482), choiceName, text));
					builder.Append(string.Format(ResourceStrings.GetString(504), planItem.NowFormulaData[i].GroupNumberCount));
					text = IssueFormatter.TrimIssueNumber(planItem.NowFormulaData[i].LastIssue, 3);
					builder.Append(string.Format(ResourceStrings.GetString(526), text));
					text = ((planItem.NowFormulaData[i].LastNumb_Analy != null) ? (ResourceStrings.GetString(538) + string.Concat<int>(planItem.NowFormulaData[i].LastNumb_Analy)) : "");
					builder.Append(text);
					// A final entry whose LastNumb is still null gets the pending text instead of
					// a result.
					if (i + 1 == planItem.NowFormulaData.Count && planItem.NowFormulaData[i].LastNumb == null)
					{
						builder.Append(ResourceStrings.GetString(552));
					}
					else
					{
						// IsWin has three states: null gives no result text, true gives the win
						// text and false gives the loss text.
						bool? isWin = planItem.NowFormulaData[i].IsWin;
						if (!isWin.HasValue)
						{
							text = "";
						}
						bool? isWin2 = planItem.NowFormulaData[i].IsWin;
						if (isWin2.GetValueOrDefault() && isWin2.HasValue)
						{
							text = ResourceStrings.GetString(562);
						}
						bool? isWin3 = planItem.NowFormulaData[i].IsWin;
						if (!isWin3.GetValueOrDefault() && isWin3.HasValue)
						{
							text = ResourceStrings.GetString(570);
						}
						builder.Append(text);
					}
					builder.Append(string.Format(ResourceStrings.GetString(578), planItem.NowFormulaData[i].Index.ToString()));
					lines.Add(builder.ToString() + Environment.NewLine);
				}
				// The forecast is read from the last entry, so an item with no entries throws
				// here.
				if (planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.奖金组))
				{
					text = string.Join(ResourceStrings.GetString(546), from a in planItem.NowFormulaData.Last().ForecastValue
					select string.Concat(new string[1]
					{
						a
					}));
				}
				else
				{
					text = planItem.AutoGroupResult.ResultList.LotteryToSpiltGroup();
				}
				lines.Add(string.Format(ResourceStrings.GetString(592), Environment.NewLine, text));
				lines.Add(separator);
			}
			text = string.Format(ResourceStrings.GetString(608), Environment.NewLine, Environment.NewLine, ResourceStrings.GetString(698));
			lines.Add(text);
			lines.Add(separator);
			text = BuildLatestDrawText();
			lines.Add(text);
			return lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetPositionText(List<int> positions)
		{
			string result = string.Empty;
			// Only the first position picks the label, but every position must be at most 4 for
			// any label to be returned. An empty list gives an empty string, and for [2, 0] the
			// label at index 2 is returned.
			if (positions.Count >= 1 && positions.Max() <= 4)
			{
				string[] array = new string[5]
				{
					ResourceStrings.GetString(904),
					ResourceStrings.GetString(910),
					ResourceStrings.GetString(916),
					ResourceStrings.GetString(922),
					ResourceStrings.GetString(928)
				};
				return array[positions.First()];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string BuildLatestDrawText()
		{
			// The game name is followed by the issue and the digits of the newest draw, so numbers
			// [1, 2, 3] read "123". Empty draw data throws at Last.
			string text = ((AppCore)App.AppCoreProject).GameType.ToDescription();
			text += string.Format(ResourceStrings.GetString(758), Enumerable.Last(((AppCore)App.AppCoreProject).LotteryData).LottIssue);
			text += string.Format(ResourceStrings.GetString(780), string.Concat<int>(Enumerable.Last(((AppCore)App.AppCoreProject).LotteryData).LottNumb));
			return text;
		}
	}
}
