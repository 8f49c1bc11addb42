/*
 * Builds the text sent out for the current plans, either as one string or as a bitmap made by
 * passing that same string to FunHelper.FormulaFormatSendImg. StartFormat collects blocks in
 * pDataText: a title from FormulaHelper.SetTitleText, one block for each plan item, and closing
 * text from FormulaHelper.SetLastText. It then joins the blocks with a separator built from
 * PlanSepar. Each item contributes up to PlanConut of its most recent rows. A row's forecast is
 * either its values joined by a per-group separator or, for large forecasts, a count followed by
 * an extra line of grouped results. Optional row parts are switched by flags in
 * PlanProject.QQSendPlanBetSetUp.
 */
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using System.Runtime.CompilerServices;

namespace cyneRio.PlanFormula.SSC
{
	internal class FormatSendData
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormatSendData()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string FormulaFormatSendText(List<PlanItem> planData)
		{
			return StartFormat(planData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
		{
			return FunHelper.FormulaFormatSendImg(StartFormat(planData));
		}

		/// <summary>
		/// 取出方案数据
		/// </summary>
		/// <param name="planList">方案数据</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string StartFormat(List<PlanItem> planList)
		{
			// The new list is passed to SetTitleText and replaced by the list it returns.
			List<string> pDataText = new List<string>();//方案文本

			#region 开头描述
			pDataText = FormulaHelper.SetTitleText(pDataText, false);
			#endregion

			#region 方案列表
			List<string> plist = new List<string>();
			StringBuilder _plan = new StringBuilder();
			plist.Clear();
			string plan;
			string _plansymbol;

			int _index;
			bool isGroups;
			string _string;
			string sepChar = string.Empty;

			foreach (PlanItem item in planList)
			{
				// Same windowing as the on-screen report but by PlanConut: 10 rows with PlanConut
				// 4 start at row 6, and fewer rows than PlanConut start at 0.
				if (item.NowFormulaData.Count >= PlanProject.QQSendPlanBetSetUp.PlanConut)
				{
					_index = item.NowFormulaData.Count - PlanProject.QQSendPlanBetSetUp.PlanConut;
				}
				else
				{
					_index = 0;
				}

				// Reset for each item so one item's count form does not carry over to the next.
				isGroups = false;
				_string = string.Empty;
				if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.ZouXianDaDi) == true ||
					item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianZouXian) == true)
				{
					for (int k = _index; k < item.NowFormulaData.Count; k++)
					{
						// A row counts as large when the first value's length times the value
						// count exceeds 20, e.g. 7 values of length 3 give 21; only the first
						// value's length is used, and one large row in the window puts every row
						// of the item in count form.
						if (item.NowFormulaData[k].ForecastValue.Count > 0 &&
							item.NowFormulaData[k].ForecastValue[0].Length
							* item.NowFormulaData[k].ForecastValue.Count > 20)
						{
							isGroups = true;
							_string = "组数";
						}
					}
				}

				// Same size test for this group, with a different label for the count.
				if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.DanXianDaDi) == true)
				{
					for (int k = _index; k < item.NowFormulaData.Count; k++)
					{
						if (item.NowFormulaData[k].ForecastValue.Count > 0 &&
							item.NowFormulaData[k].ForecastValue[0].Length
							* item.NowFormulaData[k].ForecastValue.Count > 20)
						{
							isGroups = true;
							_string = "总数";
						}
					}
				}

				//--------------
				sepChar = GetFormulaSeparChar((EChoiceItemList_Group)item.ChoiceItemGroupName);

				// plist is shared across items, so it is emptied before each item's rows are
				// collected.
				plist.Clear();
				for (int i = _index; i < item.NowFormulaData.Count; i++)
				{
					_plan.Clear();
					plan = string.Format("{0}期至{1}期 ",
						ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.First(), 3),
						ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.Last(), 3));
					_plan.Append(string.Format("{0} {1}", plan,
						PlanProject.QQSendPlanBetSetUp.PlanStartStr));

					_plansymbol = item.IsSure == true ? "" : "(不)";
					_plan.Append(string.Format("{0}{1}", PublicExtendedFun.ToDescription(item.ChoiceItemName), _plansymbol));

					if (isGroups)
					{
						// Count form, e.g. 21 values with the ZouXianDaDi label print as [21'组数].
						_plan.Append(string.Format("[{0}'{1}]",
							item.NowFormulaData[i].ForecastValue.Count, _string));
					}
					else
					{
						// Otherwise the values are joined with the group's separator, e.g.
						// DinWeiZhiXian values 12 and 5 print as [12,5].
						_plan.Append(string.Format("[{0}]",
							String.Join(sepChar, item.NowFormulaData[i].ForecastValue)));
					}


					//加入分析开奖
					if (PlanProject.QQSendPlanBetSetUp.IsWinIssue)
					{
						plan = ExtendedFun.ToEndStr(item.NowFormulaData[i].LastIssue, 3);
						_plan.Append(string.Format(MyHelper.str_paln_issue, plan));
					}

					if (PlanProject.QQSendPlanBetSetUp.IsWinLottery)
					{
						// IsAllWinLottery chooses the full draw number LastNumb over the analysed
						// LastNumb_Analy; either is left out when it is null.
						if (PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
						{
							plan = item.NowFormulaData[i].LastNumb != null ? MyHelper.str_paln_numb + string.Concat(item.NowFormulaData[i].LastNumb) : "";

							_plan.Append(string.Format(plan));
						}
						else
						{
							plan = item.NowFormulaData[i].LastNumb_Analy != null ?
								MyHelper.str_paln_numb
								+ string.Concat(item.NowFormulaData[i].LastNumb_Analy) : "";

							_plan.Append(string.Format(plan));
						}
					}

					//新加入方案显示
					if (i + 1 == item.NowFormulaData.Count &&
						item.NowFormulaData[i].LastNumb == null)
					{
						// The final row with no draw yet gets the waiting text; unlike the
						// on-screen report, the win mark below is still appended after it.
						_plan.Append(string.Format("-" + PlanProject.QQSendPlanBetSetUp.PlanWait));
					}


					// A null IsWin gives no mark; true and false append PlanRight or PlanError
					// after a dash.
					plan = (item.NowFormulaData[i].IsWin == null) ? "" : "-" + PlanProject.QQSendPlanBetSetUp.PlanRight;
					if (item.NowFormulaData[i].IsWin == true)
					{
						plan = "-" + PlanProject.QQSendPlanBetSetUp.PlanRight;
					}
					if (item.NowFormulaData[i].IsWin == false)
					{
						plan = "-" + PlanProject.QQSendPlanBetSetUp.PlanError;
					}
					_plan.Append(plan);


					#region 加入是否显示方案次数

					// The run count is printed only when IsWinIndex is set.
					if (PlanProject.QQSendPlanBetSetUp.IsWinIndex)
					{
						plan = item.NowFormulaData[i].Index.ToString();
						_plan.Append(string.Format("({0})", plan));
					}

					#endregion

					//把list添加到最后
					plist.Add(_plan.ToString());


				}

				// In count form the actual combinations from AutoGroupResult.ResultList go on an
				// extra line after the rows.
				if (isGroups)
				{
					_plan.Clear();
					_plan.Append(Environment.NewLine);
					_plan.Append(PublicExtendedFun.LotteryToSpiltGroup(item.AutoGroupResult.ResultList));
					plist.Add(_plan.ToString());
				}


				// Each item's rows become one block, so the separator appears between items, not
				// between rows.
				pDataText.Add(string.Join(Environment.NewLine, plist));


			}
			#endregion

			#region 结尾
			pDataText = FormulaHelper.SetLastText(pDataText, false);
			#endregion

			#region 合并文本
			// Joins the title, item blocks and closing text with a separator that GetSeparChar
			// builds from PlanSepar and 125.
			return string.Join(
		FunHelper.GetSeparChar(PlanProject.QQSendPlanBetSetUp.PlanSepar, 125),
		pDataText);
			#endregion
		}

		/// <summary>
		/// 获取方案分隔符
		/// </summary>
		/// <param name="eChoiceItemList_Group"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetFormulaSeparChar(EChoiceItemList_Group eChoiceItemList_Group)
		{
			string _plansymbol = "";
			// DinWeiDan joins values with nothing and DinWeiZhiXian with commas; the other listed
			// groups use dashes, and any unlisted group also gets an empty separator.
			switch (eChoiceItemList_Group)
			{
				case EChoiceItemList_Group.DinWeiDan:
					_plansymbol = "";
					break;
				case EChoiceItemList_Group.DinWeiZhiXian:
					_plansymbol = ",";
					break;
				case EChoiceItemList_Group.RenXianZouXian:
					_plansymbol = "-";
					break;
				case EChoiceItemList_Group.ZouXianDaDi:
					_plansymbol = "-";
					break;
				case EChoiceItemList_Group.HeZhi:
					_plansymbol = "-";
					break;
				case EChoiceItemList_Group.HeWei:
					_plansymbol = "-";
					break;
				case EChoiceItemList_Group.DanXianDaDi:
					_plansymbol = "-";
					break;
			}
			return _plansymbol;
		}
	}




}
