/*
 * Blanks chart text in the analysis data held by the app's MenuAllSee project.
 * RebuildChartBindings walks AnalyDataDic and empties each collection whose key differs from the
 * currently chosen analysis type. It passes the chosen type to BindChartRows. BindChartRows picks
 * a fixed window of rows near the end of that type's collection and uses reflection to find each
 * row's ChartBindData properties, which ClearChartText blanks. If App.AllSeeProject is not a
 * MenuAllSee, the as-cast yields null and each access throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Structs;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace AppCharting
{
    class ChartBinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RebuildChartBindings()
        {
            // Only the contents of each collection are cleared, not the dictionary itself, so
            // enumerating AnalyDataDic stays valid while entries are emptied.
            foreach (KeyValuePair<Enum, ObservableCollection<object>> temp in ((zalvaVia.App.AllSeeProject as MenuAllSee)).AnalyDataDic)
            {
                if (temp.Key == (zalvaVia.App.AllSeeProject as MenuAllSee).NowChoiceAnalyType.Name)
                {
                    BindChartRows((zalvaVia.App.AllSeeProject as MenuAllSee).NowChoiceAnalyType);
                    // Skipping the Clear keeps the chosen type's rows, so the blanking in
                    // BindChartRows is the only change they get.
                    continue;
                }
                ((zalvaVia.App.AllSeeProject as MenuAllSee).AnalyDataDic)[temp.Key].Clear();
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BindChartRows(ListViewChoiceItem ht)
        {
            ObservableCollection<object> item;
            
            {
                // The indexer throws KeyNotFoundException when ht.Name is not a key of
                // AnalyDataDic.
                item = ((zalvaVia.App.AllSeeProject as MenuAllSee).AnalyDataDic)[ht.Name];
            }
            
            {
                if (item.Count >= 8)
                {
                    // The window is five rows that end three before the last. With 10 rows, i runs
                    // 2 through 6, leaving rows 0–1 and 7–9 untouched. The guard of 8 or more
                    // keeps the start index from going negative.
                    for (Int32 i = item.Count - 8; i < item.Count - 3; i++)
                    {
                        PropertyInfo[] pro = item[i].GetType().GetProperties();
                        for (Int32 n = 0; n < pro.Length; n++)
                        {
                            PropertyInfo ts = pro[n];
                            {
                                // Only properties whose declared type is exactly ChartBindData
                                // match. Properties declared as a derived type are skipped.
                                if (ts.PropertyType != typeof(ChartBindData)) continue;

                                ChartBindData a;
                                

                                    a = (ChartBindData)ts.GetValue(item[i], null);
                                
                                ClearChartText(a);
                            }
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearChartText(ChartBindData a)
        {
            // A row whose ChartBindData property is null is left as it is.
            if (a == null) return;

            // All eighty text properties, PT1is through PT80is, are reset.
            a.PT1is = "";
            a.PT2is = "";
            a.PT3is = "";
            a.PT4is = "";
            a.PT5is = "";
            a.PT6is = "";
            a.PT7is = "";
            a.PT8is = "";
            a.PT9is = "";
            a.PT10is = "";
            a.PT11is = "";
            a.PT12is = "";
            a.PT13is = "";
            a.PT14is = "";
            a.PT15is = "";
            a.PT16is = "";
            a.PT17is = "";
            a.PT18is = "";
            a.PT19is = "";
            a.PT20is = "";
            a.PT21is = "";
            a.PT22is = "";
            a.PT23is = "";
            a.PT24is = "";
            a.PT25is = "";
            a.PT26is = "";
            a.PT27is = "";
            a.PT28is = "";
            a.PT29is = "";
            a.PT30is = "";
            a.PT31is = "";
            a.PT32is = "";
            a.PT33is = "";
            a.PT34is = "";
            a.PT35is = "";
            a.PT36is = "";
            a.PT37is = "";
            a.PT38is = "";
            a.PT39is = "";
            a.PT40is = "";
            a.PT41is = "";
            a.PT42is = "";
            a.PT43is = "";
            a.PT44is = "";
            a.PT45is = "";
            a.PT46is = "";
            a.PT47is = "";
            a.PT48is = "";
            a.PT49is = "";
            a.PT50is = "";
            a.PT51is = "";
            a.PT52is = "";
            a.PT53is = "";
            a.PT54is = "";
            a.PT55is = "";
            a.PT56is = "";
            a.PT57is = "";
            a.PT58is = "";
            a.PT59is = "";
            a.PT60is = "";
            a.PT61is = "";
            a.PT62is = "";
            a.PT63is = "";
            a.PT64is = "";
            a.PT65is = "";
            a.PT66is = "";
            a.PT67is = "";
            a.PT68is = "";
            a.PT69is = "";
            a.PT70is = "";
            a.PT71is = "";
            a.PT72is = "";
            a.PT73is = "";
            a.PT74is = "";
            a.PT75is = "";
            a.PT76is = "";
            a.PT77is = "";
            a.PT78is = "";
            a.PT79is = "";
            a.PT80is = "";
        }
    }
}
