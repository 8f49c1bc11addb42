/*
 * Turns a list of plan test items into one report string and can render that string to a bitmap
 * through PlanRenderHelpers. For each item that has betting tests, BuildPlanTestReport writes one
 * line per test: the issue range, the bet positions or numbers read from that test's cache file,
 * and either the outcome or a waiting marker. Flags in App.PlanTestProject.QQSendPlanTestSetUp
 * shape every part of these lines. A follow-up block from the item's last incomplete test then
 * goes above or below its lines. Item blocks sit between LotteryTitleBuilder title lines and are
 * joined by a wrapped separator.
 */
using zalvaVia;
using zenleNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using zendaRen;
using System.Text;
using zenleNo.PK10.Enums;
using zenleNo.Enums;
using AppLotteryTitles;
using DigitUtils;
using IssueGeneration;

namespace PlanTestReports2
{
    internal class PlanTestReportBuilder
    {
        /// <summary>
        /// Returns the same text that BuildReportImage renders, so the text and image forms of a
        /// report match.
        /// </summary>
        internal string BuildReportText( List<PlanTestItem> arrPlanTest )
        {
            var strMsg = BuildPlanTestReport( arrPlanTest );
            return strMsg;
        }
        internal BitmapSource BuildReportImage( List<PlanTestItem> arrPlanTest )
        {
            var strMsg = BuildPlanTestReport( arrPlanTest );
            var bitPic = ToBitmapSource( strMsg );
            return bitPic;
        }
        /// <summary>
        /// The result of RenderPlanImage is cast straight to BitmapSource, so it must return that
        /// type or a subclass.
        /// </summary>
        internal BitmapSource ToBitmapSource( string strMsg )
        {
            var bitPic = (BitmapSource)PlanRenderHelpers.RenderPlanImage( strMsg );
            return bitPic;
        }

        internal string BuildPlanTestReport( List<PlanTestItem> pPlanTestItem )
        {
            var arrTemp = new List<String>();
            // The current title lines are added first, so every item block in the output comes
            // after them.
            arrTemp = LotteryTitleBuilder.BuildCurrentTitles( arrTemp, true );
            var arrMsg = new List<String>();
            var sbContent = new StringBuilder();
            var strTemp = string.Empty;
            // One cache reader serves every test of every item.
            zendaRen.ICacheInfo ibcFile = new zendaRen.CacheInfo();
            var arrPlanCp = new List<String[]>();
            foreach( var i in pPlanTestItem )
            {
                // An item with no betting tests adds nothing to arrTemp, not even an empty block.
                if( i.BettingTestList.Count <= 0 )
                {
                    continue;
                }
                // arrMsg and arrPlanCp are reused across items, so they are cleared before each
                // item starts its own block.
                arrMsg.Clear();
                arrPlanCp.Clear();
                for( var j = 0; j < i.BettingTestList.Count; j++ )
                {
                    sbContent.Clear();
                    // The range runs from the first to the last entry in BettingTestInfo, so each
                    // test needs at least one entry or First() throws.
                    var strNumDesc = string.Format("期号第({0})-({1})期", IssueFormatter.TrimIssueNumber(i.BettingTestList[ j ].BettingTestInfo.First().PlanIssue, 3), IssueFormatter.TrimIssueNumber(i.BettingTestList[ j ].BettingTestInfo.Last().PlanIssue, 3));
                    // PlanStartStrIsLeft only decides whether the start text comes before or after
                    // the issue range.
                    if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft )
                    {
                        sbContent.Append( string.Format("{0},{1} ", zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr, strNumDesc) );
                    }
                    else
                    {
                        sbContent.Append( string.Format("{0},{1} ", strNumDesc, zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr) );
                    }
                    arrPlanCp = ibcFile.ReadPlanTestCacheFile( i.BettingTestList[ j ].BettingDataFilePath );
                    if( i.BettingTestList[ j ].PlanTestType.Equals( EChoicePlanTestItem.自由选择 ) )
                    {
                        // Gives one row per position, and a row whose joined text comes out empty
                        // becomes a zero-length array. Row j1 is later paired with position j1 by
                        // index.
                        var arrListSplit = arrPlanCp.Select(a => new { a = a, val = Regex.Replace(string.Concat(a), "", "") }).Select(ai => string.IsNullOrEmpty(ai.val) ? new string[ 0 ] : ai.a).ToList();
                        if( arrListSplit.Count >= 10 )
                        {
                            // With at most one non-empty row, the line shows that single position
                            // and its numbers, and the loop stops at the first match. If every row
                            // is empty, nothing is appended. With two or more rows, only the type
                            // and count are shown, and the numbers go to the follow-up block. With
                            // fewer than 10 rows, neither is shown.
                            if( arrListSplit.Count(a => a.Length >= 1) <= 1 )
                            {
                                // Lists every EPlanTestPosition except the one named 立遗, in the
                                // order Enum.GetNames returns.
                                var arrPosData = Enum.GetNames(typeof(EPlanTestPosition)).Where(a => !a.Equals("立遗")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();
                                for( var j1 = 0; j1 < arrPosData.Count; j1++ )
                                {
                                    if( arrListSplit[ j1 ].Length >= 1 )
                                    {
                                        sbContent.Append( arrPosData[ j1 ].ToDescription() );
                                        sbContent.Append( string.Format(":{0}", string.Join(" ", arrListSplit[ j1 ])) );
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                sbContent.Append( i.BettingTestList[ j ].PlanTestType.ToDescription() );
                                sbContent.Append( string.Format(" 额{0}期", i.BettingTestList[ j ].BettingDataCount) );
                            }
                        }
                    }
                    else if( i.BettingTestList[ j ].PlanTestType.Equals( EChoicePlanTestItem.龙虎和 ) )
                    {
                        // This type shows only the first bet position, then every non-empty row
                        // joined with spaces.
                        sbContent.Append( i.BettingTestList[ j ].BettingPositions.First().ToDescription() );
                        var arrListSplit = arrPlanCp.Select(a => new { a = a, val = Regex.Replace(string.Concat(a), "", "") }).Where(ai => !string.IsNullOrEmpty(ai.val)).Select(a => string.Join(" ", a.a)).ToList();
                        sbContent.Append( string.Format(":{0}", string.Join(" ", arrListSplit)) );
                    }
                    else
                    {
                        // With two or more positions, their descriptions are joined by commas
                        // after a colon. For example, two positions give ":A,B".
                        if( i.BettingTestList[ j ].BettingPositions.Count >= 2 )
                        {
                            var strSplit = ",";
                            var strPosDesc = string.Format(":{0}", string.Join(strSplit, i.BettingTestList[ j ].BettingPositions.Select(a => a.ToDescription())));
                            strTemp = strPosDesc;
                            sbContent.Append( strPosDesc );
                        }
                        else
                        {
                            sbContent.Append( i.BettingTestList[ j ].BettingPositions.First().ToDescription() );
                        }
                        sbContent.Append( string.Format(" 额{0}期", i.BettingTestList[ j ].BettingDataCount) );
                    }
                    if( i.BettingTestList[ j ].IsTestComplete )
                    {
                        // For a lost cycle, the last entry is reported. For a won cycle, the first
                        // winning entry is reported, so the draw and index refer to the issue that
                        // hit.
                        var findItem = i.BettingTestList[ j ].PlanCycleState != ELotteryPlanState.获胜 ? i.BettingTestList[ j ].BettingTestInfo.Last() : i.BettingTestList[ j ].BettingTestInfo.FirstOrDefault(a => a.PlanState == ELotteryPlanState.获胜);
                        if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery )
                        {
                            // IsAllWinLottery chooses between the entry's OpenLottery and
                            // DisLottery text.
                            strTemp = zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ? findItem.OpenLottery : findItem.DisLottery;
                            sbContent.Append( string.Format(" 开奖:{0}", strTemp) );
                        }
                        strTemp = i.BettingTestList[ j ].PlanCycleState == ELotteryPlanState.获胜 ? zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanRight : zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                        sbContent.Append( string.Format(" {0}", strTemp) );
                        if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex )
                        {
                            // The index is 1-based. For example, a win on the third entry prints
                            // 序:3.
                            sbContent.Append( string.Format(" 序:{0}", i.BettingTestList[ j ].BettingTestInfo.IndexOf( findItem ) + 1) );
                        }
                        // The winning positions are listed only when the cycle and the chosen
                        // entry both won and more than one position was bet.
                        if( i.BettingTestList[ j ].PlanCycleState == ELotteryPlanState.获胜 && findItem.PlanState == ELotteryPlanState.获胜 && i.BettingTestList[ j ].BettingPositions.Count >= 2 )
                        {
                            sbContent.Append( string.Format(":{0}", string.Join(",", findItem.WinPositions.Select(a => a.ToDescription()))) );
                        }
                        if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum )
                        {
                            // Two decimals are always printed. For example, -12.5 becomes -12.50.
                            sbContent.Append( string.Format(" 结果:{0}", i.BettingTestList[ j ].WinOrLossMoneySum.ToString("0.00")) );
                        }
                    }
                    else
                    {
                        sbContent.Append( string.Format(" {0}", zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanWait) );
                        if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex )
                        {
                            // This points to the first pending entry. If no entry is pending,
                            // FindIndex gives -1 and the line shows 序:0.
                            var index = i.BettingTestList[ j ].BettingTestInfo.FindIndex(a => a.PlanState == ELotteryPlanState.待赛);
                            sbContent.Append( string.Format(" 序:{0}", index + 1) );
                        }
                    }
                    arrMsg.Add( sbContent.ToString() );
                }
                // The follow-up block is taken from the last test that is still running. If every
                // test has finished, the item gets no follow-up.
                var findPlanCalc = i.BettingTestList.LastOrDefault(a => !a.IsTestComplete);
                sbContent.Clear();
                if( findPlanCalc != null )
                {
                    arrPlanCp = ibcFile.ReadPlanTestCacheFile( findPlanCalc.BettingDataFilePath );
                    // This branch checks the item's ChoiceTestName, not the PlanTestType of each
                    // test.
                    if( i.ChoiceTestName.Equals( EChoicePlanTestItem.自由选择 ) )
                    {
                        // arrPlanCp holds the cache read for the last incomplete test in
                        // BettingTestList, so the follow numbers come from that test.
                        var arrListSplit = arrPlanCp.Select(a => new { a = a, val = Regex.Replace(string.Concat(a), "", "") }).Select(ai => string.IsNullOrEmpty(ai.val) ? new string[ 0 ] : ai.a).ToList();
                        if( arrListSplit.Count >= 10 )
                        {
                            // This case needs two or more non-empty rows. A single row was already
                            // shown inline on the test's own line, so it gets no follow-up.
                            if( arrListSplit.Count(a => a.Length >= 1) >= 2 )
                            {
                                var arrPosData = Enum.GetNames(typeof(EPlanTestPosition)).Where(a => !a.Equals("立遗")).Select(a => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), a)).ToList();
                                for( var j1 = 0; j1 < arrPosData.Count; j1++ )
                                {
                                    if( arrListSplit[ j1 ].Length >= 1 )
                                    {
                                        // Each non-empty position gets its own "(跟)" line,
                                        // starting with a newline.
                                        sbContent.Append( string.Format("\n(跟){0}，{1}", arrPosData[ j1 ].ToDescription(), string.Join(" ", arrListSplit[ j1 ])) );
                                    }
                                }
                                // With BetValueIsBottom, the follow-up goes after the test lines
                                // with a leading newline. Otherwise it goes before them with a
                                // trailing newline.
                                if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom )
                                {
                                    sbContent.Insert( 0, Environment.NewLine );
                                    arrMsg.Add( sbContent.ToString() );
                                }
                                else
                                {
                                    sbContent.Append( Environment.NewLine );
                                    arrMsg.Insert( 0, sbContent.ToString() );
                                }
                            }
                        }
                    }
                    else if( !i.ChoiceTestName.Equals( EChoicePlanTestItem.龙虎和 ) )
                    {
                        if( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom )
                        {
                            sbContent.Append( Environment.NewLine );
                            // Here the follow-up is the grouped text that LotteryToSpiltGroup
                            // builds from the cache rows.
                            sbContent.Append( arrPlanCp.LotteryToSpiltGroup() );
                            arrMsg.Add( sbContent.ToString() );
                        }
                        else
                        {
                            sbContent.Append( arrPlanCp.LotteryToSpiltGroup() );
                            sbContent.Append( Environment.NewLine );
                            arrMsg.Insert( 0, sbContent.ToString() );
                        }
                    }
                }
                // Each item becomes one entry in arrTemp, with its lines joined by newlines.
                arrTemp.Add( string.Join( Environment.NewLine, arrMsg ) );
            }
            // The closing title lines are added after all item blocks.
            arrTemp = LotteryTitleBuilder.BuildLastTitles( arrTemp, true );
            // The separator is wrapped to width 125 before it is put between every pair of
            // entries, including the title entries.
            var strSepar = PlanRenderHelpers.WrapTextToWidth( zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, 125 );
            var strOutMsg = string.Join( strSepar, arrTemp );
            return strOutMsg;
        }
    }
}
