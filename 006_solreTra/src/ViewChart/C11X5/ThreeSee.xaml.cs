/*
 * Shows a grid of analysis data for one chart choice. The choice's ToDescription text, with "数据"
 * removed, is prefixed to each Label column header's Tag unless that Tag contains "号码". The grid
 * is then bound to App.AllSeeProject.AnalyDataDic for that choice, and scrolls to its last row the
 * first time it loads.
 */
using zalvaVia;
using System.Windows.Controls;
using zenleNo.C11X5.Enums;
using lanleTor;
using zenleNo.Classs;
namespace solreTra.ViewChart.C11X5
{
    /// <summary>
    /// ThreeSee.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeSee : UserControl
    {
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            // This must run first so that DG_DisChart and its columns exist before the loop reads
            // them.
            InitializeComponent();
            //算法显示
            string eChoiceAnalyChartString = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(eChoiceAnalyChartString) && eChoiceAnalyChartString.Length >= 2)
            {
                eChoiceAnalyChartString = eChoiceAnalyChartString.Replace("数据", "");
            }
            foreach (var item in DG_DisChart.Columns)
            {
                string itemString = "";
                // Only Label headers supply a Tag; any other header leaves itemString empty and is
                // skipped below.
                if (item.Header is Label)
                {
                    itemString = (item.Header as Label).Tag.ToString();
                }
                //每个列的标题
                if (string.IsNullOrEmpty(itemString))
                {
                    continue;
                }
                // For example, prefix "P" and Tag "Q" give the new Tag "PQ".
                if (!itemString.Contains("号码"))
                {
                    (item.Header as Label).Tag = eChoiceAnalyChartString + itemString;
                }
            }

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

            // Scrolling waits for Loaded because the template part is looked up only once the grid
            // has loaded.
            DG_DisChart.Loaded += ScrollData;
        }
        private void ScrollData(object sender, System.Windows.RoutedEventArgs e)
        {
            object border;
            //直接让界面加载到最后一行
            border = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            // If the template has no part named DG_ScrollViewer, the handler still unsubscribes
            // and does nothing else.
            if (border == null)
            {
                DG_DisChart.Loaded -= ScrollData;
                return;
            }
            if (border is ScrollViewer)
            {
                (border as ScrollViewer).ScrollToEnd();
            }
            // Removing the handler means the jump to the last row happens on the first Loaded
            // only.
            DG_DisChart.Loaded -= ScrollData;
        }

    }
}
