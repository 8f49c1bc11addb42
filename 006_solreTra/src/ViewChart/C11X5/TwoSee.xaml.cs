/*
 * Builds the same grid view as ThreeSee, in the same steps. The choice's description, minus "数据",
 * prefixes the Tag of every Label header whose Tag does not contain "号码". The grid's rows come
 * from App.AllSeeProject.AnalyDataDic keyed by the choice, and a one-time Loaded handler scrolls
 * to the end.
 */
using zalvaVia;
using System.Windows.Controls;
using zenleNo.C11X5.Enums;
using lanleTor;
using zenleNo.Classs;
namespace solreTra.ViewChart.C11X5
{
    /// <summary>
    /// TwoSee.xaml 的交互逻辑
    /// </summary>
    public partial class TwoSee : UserControl
    {
        public TwoSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            // This creates DG_DisChart and its columns, which the header loop below depends on.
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
                // Non-Label headers yield an empty string and are left as they are.
                if (item.Header is Label)
                {
                    itemString = (item.Header as Label).Tag.ToString();
                }
                //每个列的标题
                if (string.IsNullOrEmpty(itemString))
                {
                    continue;
                }
                // Tags such as "Q" become prefix + "Q"; Tags containing "号码" are left unchanged.
                if (!itemString.Contains("号码"))
                {
                    (item.Header as Label).Tag = eChoiceAnalyChartString + itemString;
                }
            }

            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

            // The ScrollViewer is found through the template only after the grid has loaded.
            DG_DisChart.Loaded += ScrollData;
        }

        private void ScrollData(object sender, System.Windows.RoutedEventArgs e)
        {
            object border;
            //直接让界面加载到最后一行
            border = DG_DisChart.Template.FindName("DG_ScrollViewer", DG_DisChart);
            if (border == null)
            {
                DG_DisChart.Loaded -= ScrollData;
                return;
            }
            // The ScrollViewer is scrolled to its end so that the newest rows are visible.
            if (border is ScrollViewer)
            {
                (border as ScrollViewer).ScrollToEnd();
            }
            // The handler detaches itself, so later Loaded events keep the user's scroll position.
            DG_DisChart.Loaded -= ScrollData;
        }
    }
}
