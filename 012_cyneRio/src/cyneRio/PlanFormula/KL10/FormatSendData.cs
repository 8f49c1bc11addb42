/*
 * Builds the outgoing plan message. For each PlanItem it takes the newest PlanConut entries of
 * NowFormulaData and renders each entry as one line from the send settings on
 * zalvaVia.App.PlanProject. It places the item blocks between the header and closing text that
 * FormulaHelper adds. FormulaFormatSendText returns that string, and FormulaFormatSendImg passes
 * the same string to FunHelper.FormulaFormatSendImg to get a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.KL10
{

    /// <summary>
    /// 格式化发送数据
    /// </summary>
    internal class FormatSendData
    {
        /// <summary>
        /// The format constants add no text of their own, so each piece of a line is appended
        /// straight after the one before it. Only the wait and result pieces start with Separator.
        /// </summary>
        private const string IssueRangeFormat = "{0}-{1}";
        private const string PlanTitleFormat = "{0}{1}";
        private const string NotSureText = "(拟)";
        private const string ItemNameFormat = "{0}{1}";
        private const string ValueFormat = "{0}";
        private const string LastIssueFormat = "{0}";
        private const string LastNumbPrefix = "开盘结果:";
        private const string Separator = " ";
        private const string NumberSeparator = ",";
        private const string IndexFormat = "{0}";

        /// <summary>
        /// 格式化发送文本
        /// </summary>
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {
            return StartFormat(planData);
        }

        /// <summary>
        /// 格式化发送图片
        /// </summary>
        internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            // The picture carries exactly the text StartFormat builds, so any change to the text
            // layout also changes the image.
            return FunHelper.FormulaFormatSendImg(StartFormat(planData));
        }

        /// <summary>
        /// 开始格式化
        /// </summary>
        internal string StartFormat(List<PlanItem> planList)
        {
            List<string> _textList = new List<string>();
            // The header lines come first in _textList. Each item then adds one block, and
            // SetLastText appends the closing text at the end.
            _textList = FormulaHelper.SetTitleText(_textList, true);
            List<string> _lines = new List<string>();
            StringBuilder _builder = new StringBuilder();
            int _start;
            string _issues, _text;

            foreach (PlanItem item in planList)
            {
                // Keeps only the newest PlanConut entries. With 12 entries and PlanConut 5, _start
                // is 7 and entries 7 to 11 are shown. With 3 entries, every entry from 0 is shown.
                if (item.NowFormulaData.Count >= zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    _start = item.NowFormulaData.Count - zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    _start = 0;
                }

                // _lines and _builder are reused across items and rows, so they must be emptied
                // first or text from the previous item or row would carry over.
                _lines.Clear();

                for (int i = _start; i < item.NowFormulaData.Count; i++)
                {
                    _builder.Clear();
                    // The issue range is ExtendedFun.ToEndStr(…, 3) of the first and last planned
                    // issue joined by a hyphen. First() and Last() throw if PlanIssues is empty.
                    _issues = string.Format(IssueRangeFormat, ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.First(), 3), ExtendedFun.ToEndStr(item.NowFormulaData[i].PlanIssues.Last(), 3));
                    _builder.Append(string.Format(PlanTitleFormat, _issues, zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // Not-sure forecasts get (拟) after the item name.
                    _text = item.IsSure ? "" : NotSureText;
                    _builder.Append(string.Format(ItemNameFormat, PublicExtendedFun.ToDescription(item.ChoiceItemName), _text));

                    // The forecast values are joined with single spaces.
                    _text = string.Join(Separator, item.NowFormulaData[i].ForecastValue);
                    _builder.Append(string.Format(ValueFormat, _text));

                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        _text = ExtendedFun.ToEndStr(item.NowFormulaData[i].LastIssue, 3);
                        _builder.Append(string.Format(LastIssueFormat, _text));
                    }

                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // Each drawn number is zero-padded to two digits and joined with
                            // commas, so 3, 17, 45 becomes "03,17,45". IsAllWinLottery chooses
                            // LastNumb, otherwise LastNumb_Analy is used. A null list adds
                            // nothing.
                            _text = item.NowFormulaData[i].LastNumb != null ? LastNumbPrefix + string.Format(ValueFormat, string.Join(NumberSeparator, item.NowFormulaData[i].LastNumb.Select(n => n.ToString().PadLeft(2, '0')))) : "";
                            _builder.Append(string.Format(_text));
                        }
                        else
                        {
                            _text = item.NowFormulaData[i].LastNumb_Analy != null ? LastNumbPrefix + string.Format(ValueFormat, string.Join(NumberSeparator, item.NowFormulaData[i].LastNumb_Analy.Select(n => n.ToString().PadLeft(2, '0')))) : "";
                            _builder.Append(string.Format(_text));
                        }
                    }

                    // The wait text goes only on an item's final row, and only while that row's
                    // LastNumb is null, meaning its draw has not come in yet.
                    if (i + 1 == item.NowFormulaData.Count && item.NowFormulaData[i].LastNumb == null)
                    {
                        _builder.Append(string.Format(Separator + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // _text still holds the previous piece at this point, so the null case must
                    // reset it; otherwise the drawn numbers or last issue would be appended a
                    // second time.
                    if (!item.NowFormulaData[i].IsWin.HasValue)
                    {
                        _text = "";
                    }
                    if (item.NowFormulaData[i].IsWin == true)
                    {
                        _text = Separator + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (item.NowFormulaData[i].IsWin == false)
                    {
                        _text = Separator + zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    _builder.Append(_text);

                    if (zalvaVia.App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        _text = item.NowFormulaData[i].Index.ToString();
                        // The Index value is appended as a plain number right after the result
                        // text.
                        _builder.Append(string.Format(IndexFormat, _text));
                    }

                    _lines.Add(_builder.ToString());
                }

                // An item's rows are joined by newlines into one block.
                _textList.Add(string.Join(Environment.NewLine, _lines));
            }

            _textList = FormulaHelper.SetLastText(_textList, true);
            // Blocks are joined with the separator that FunHelper.GetSeparChar returns for
            // PlanSepar and 125.
            return string.Join(FunHelper.GetSeparChar(zalvaVia.App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), _textList);
        }
    }
}
