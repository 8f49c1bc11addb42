/*
 * Measures, for each number a game can draw, how many draws back it last appeared in the chosen
 * positions, and returns this as chart data. Analyze reads shared app state (the selected
 * positions, the delay count and the lottery history) and projects the history onto those
 * positions. It takes zero-valued buckets from NumberBucketFactory and stores in each one the
 * index of the newest draw holding its number. It then builds the labelled result and sorts it if
 * asked; any exception turns into an error result.
 */
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using NumberBuckets;
using LotteryUtilities;
using ChartEngine;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia.ClassTypes;
using elvaDex.Properties;
namespace ChartAnalysis9 {
    class ChartAnalyzerFacade {
        internal static SChartAnalyResult AnalyzeChart(EGameTypeGroup egte) {
            return new ChartAnalyzer().Analyze();
        }
    }
}
namespace ChartEngine {
    class ChartAnalyzer {
        internal zalvaVia.ClassTypes.SChartAnalyResult Analyze() {
            // A null or empty position selection returns an error before any data is read.
            if (((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).AnalyPositionItems == null) return new zalvaVia.ClassTypes.SChartAnalyResult() { Error = Resources.str4 };
            if (((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).AnalyPositionItems.Count <= 0) return new zalvaVia.ClassTypes.SChartAnalyResult() { Error = Resources.str4 };
            try {
                List<int> posItems = ((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).AnalyPositionItems.Select(p => p.ToAnalyPosition()).SelectMany(s => s).Select(b => b).ToList();
                // Drops the newest DelayDataCount draws: with 100 draws and a delay of 10, only
                // the first 90 are used. A negative count makes GetRange throw, which the catch
                // turns into an error result.
                int endIndex = ((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).LotteryData.Count - ((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).DelayDataCount;
                List<CLottDataItem> lottDataItems = LotteryExtensions.ProjectNumbers(((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).LotteryData.GetRange(0, endIndex), posItems);
                // After reversing, index 0 is the last draw of the range, so an index counts how
                // many draws back a hit lies.
                lottDataItems.Reverse();
                Dictionary<int, int> tempResultItems = NumberBucketFactory.CreateBuckets(((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).GameTypeGroup);
                // Keys are copied to an array because the loop writes into the dictionary it would
                // otherwise be enumerating.
                foreach (int key in tempResultItems.Keys.ToArray()) {
                    for (int i = 0; i < lottDataItems.Count; i++) {
                        if (lottDataItems[i].LottNumb.Contains(key)) {
                            // The first hit is the smallest index. A number seen in the newest
                            // draw gets 0, and so does a number never seen at all.
                            tempResultItems[key] = i; break;
                        }
                    }                    
                }
                // The start issue is the draw of the oldest last appearance. If no draws remain,
                // this indexing throws and the catch returns an error.
                string lStart = lottDataItems[tempResultItems.Values.Max()].LottIssue;
                string lLast = lottDataItems[0].LottIssue;
                List<SChartResultData> resultItems = new List<SChartResultData>();
                foreach (var item in tempResultItems) {
                    resultItems.Add(new SChartResultData() { XLabel = item.Key.ToString(), YValue = item.Value, YLabel = item.Value.ToString() });
                }
                // Only Lower sorts ascending by gap. Otherwise the numbers keep bucket order.
                if (((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).DataSort == zenleNo.Enums.EDataSost.Lower)
                    resultItems = resultItems.OrderBy(p => p.YValue).ToList();
                return new zalvaVia.ClassTypes.SChartAnalyResult() {
                    Title = ((string.Join(Resources.str5, ((zalvaVia.MenuMissing)zalvaVia.App.MissingProject).AnalyPositionItems.Select(p => p.ToDescription()))).Replace(Resources.str6, "") + Resources.str6),
                    StartIssue = lStart,
                    LastIssue = lLast,
                    AnalyDataCount = lottDataItems.Count,
                    ResultData = resultItems,
                    Error = null
                };
            }
            catch (System.Exception) { return new zalvaVia.ClassTypes.SChartAnalyResult() { Error = Resources.str8 }; }
        }
    }
}
namespace NumberBuckets {
    static class NumberBucketFactory {
        /// <summary>
        /// Keys run from a to d inclusive; for example, SLC6 gives 1..49. A game type with no case
        /// keeps -1 for both, giving the single key -1.
        /// </summary>
        internal static Dictionary<int, int> CreateBuckets(zenleNo.Enums.EGameTypeGroup egte) {
            int a = -1, d = -1;
            switch (egte) {
                case EGameTypeGroup.KeNo:
                    a = 0; d = 9; break;
                case EGameTypeGroup.Cqssc:
                    a = 1; d = 10; break;
                case EGameTypeGroup.GDKeno:
                    a = 1; d = 11; break;
                case EGameTypeGroup.FF3D:
                    a = 1; d = 6; break;
                case EGameTypeGroup.EShoppe:
                    a = 1; d = 20; break;
                case EGameTypeGroup.RHLHC:
                    a = 1; d = 80; break;
                case EGameTypeGroup.FCSD:
                    a = 0; d = 9; break;
                case EGameTypeGroup.BLC5:
                    a = 0; d = 9; break;
                case EGameTypeGroup.SLC6:
                    a = 1; d = 49; break;
            }
            Dictionary<int, int> items = new Dictionary<int, int>();
            for (int i = a; i < (d + 1); i++) {
                items[i] = 0;
            }
            return items;
        }
    }
}
