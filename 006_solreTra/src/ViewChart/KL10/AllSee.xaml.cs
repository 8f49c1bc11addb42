/*
 * Shows one analysis chart as a data grid. The constructor derives a prefix from the chart kind's
 * description for the column header tags, then binds the grid to that kind's collection from the
 * application's shared analysis data. On the grid's first load it scrolls to the end and detaches
 * its own handler.
 */
using zalvaVia;
using zenleNo.KL10.Enums;
using System.Collections.Generic;
using System.Windows.Controls;
using zenleNo.Classs;
using N=zalvaVia.App;
using W=zalvaVia.MenuAllSee;
using DGC=System.Windows.Controls.DataGridColumn;
using SV=System.Windows.Controls.ScrollViewer;
using L=System.Windows.Controls.Label;
using ELS=System.Enum;
using K=System.Collections.ObjectModel.ObservableCollection<object>;
using R=System.Windows.RoutedEventArgs;
using R2=System.Windows.RoutedEventHandler;

namespace solreTra.ViewChart.KL10
{//1
    public partial class AllSee : UserControl
    {//2
        public AllSee(EChoiceAnalyChart eChoiceAnalyChart)
        {//3
            InitializeComponent();

            string GrepStr = PublicExtendedFun.ToDescription(eChoiceAnalyChart);
            // The description is trimmed only when it has two or more characters; a null or
            // shorter value is kept as is.
            if (!string.IsNullOrEmpty(GrepStr) && GrepStr.Length >= 2)
            {//4
                GrepStr = GrepStr.Replace("PLACEHOLDER", "");
            }//4
            foreach (DGC dc in DG_DisChart.Columns)
            {//4
                if(dc.Header is L)
                {//5
                    string Title = ((L)dc.Header).Tag.ToString();
                    if (string.IsNullOrEmpty(Title))
                    {//6
                        continue;
                    }//6
                    if(Title.Contains(""))
                    {//6
                        continue;
                    }//6
                    ((L)dc.Header).Tag = string.Concat(GrepStr, Title);
                }//5
            }//4
            // Indexing throws KeyNotFoundException if the shared dictionary has no entry for this
            // chart kind.
            DG_DisChart.ItemsSource = ((Dictionary<ELS, K>)((W)N.AllSeeProject).AnalyDataDic)[eChoiceAnalyChart];
            DG_DisChart.Loaded += new R2(DG_DisChart_Loaded);
        }//3

        void DG_DisChart_Loaded(object sender, R e)
        {//3
            SV scrollViewer = DG_DisChart.Template.FindName("DG_DisChart", DG_DisChart) as SV;
            if (scrollViewer != null)
            {//4
                scrollViewer.ScrollToEnd();
            }//4
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler and later Loaded events do not scroll again.
            DG_DisChart.Loaded -= new R2(DG_DisChart_Loaded);
        }//3
    }//2
}//1
