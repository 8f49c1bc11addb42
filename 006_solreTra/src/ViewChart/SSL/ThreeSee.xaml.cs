/*
 * A WPF user control that shows, in the DG_DisChart grid, the analysis data selected by an
 * EChoiceAnalyChart value. The constructor turns the enum's description (with "Label" removed)
 * into a prefix for the Tag of each Label column header, except tags containing "_JiBie". It then
 * binds the grid to the matching AnalyDataDic entry of the shared App.AllSeeProject. A one-time
 * Loaded handler scrolls the grid to its end.
 */
using zalvaVia;
using zenleNo.SSL.Enums;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using zenleNo.Classs;


namespace solreTra.ViewChart.SSL
{
    /// <summary>
    /// ThreeSee.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeSee : UserControl
    {
        /// <summary>
        /// A Label header whose Tag is null throws on ToString(). Headers that are not Labels keep
        /// their Tag unchanged.
        /// </summary>
        public ThreeSee(EChoiceAnalyChart eChoiceAnalyChart)
        {
            // This must run before the loop so that DG_DisChart and its XAML columns exist.
            InitializeComponent();

            #region 数据绑定 列名称和TAG object 是 string
            // 字符串类型
            string evaluation = eChoiceAnalyChart.ToDescription();

            // 去除Label
            if (!string.IsNullOrEmpty(evaluation) && evaluation.Length >= 2)
            {
                // Every occurrence is removed. For example, "AbcLabel" becomes "Abc", and a tag
                // "_X" then becomes "Abc_X".
                evaluation = evaluation.Replace("Label", "");
            }

            // 循环DataGrid的列
            foreach (DataGridColumn item in DG_DisChart.Columns)
            {
                // 声明字符串类型
                string evaluationTag = "";

                // 如果item.Header是Label类型
                if (item.Header is Label)
                {
                    // 获取Label的Tag值
                    evaluationTag = (item.Header as Label).Tag.ToString();

                    // 不为空且不是分级时 把evaluation值加到Tag前面
                    if (!string.IsNullOrEmpty(evaluationTag) && !evaluationTag.Contains("_JiBie"))
                    {
                        (item.Header as Label).Tag = (evaluation + evaluationTag);
                    }
                }
            }

            // 绑定数据到DataGrid
            DG_DisChart.ItemsSource = ((MenuAllSee)App.AllSeeProject).AnalyDataDic[eChoiceAnalyChart];

            // 默认滚动
            DG_DisChart.Loaded += DG_DisChart_Loaded;
            #endregion
        }

        /// <summary>
        /// The template part can only be found once the template is applied, so this runs on Loaded
        /// rather than in the constructor. Unsubscribing stops later Loaded events, such as
        /// re-entering the visual tree, from forcing the scroll again.
        /// </summary>
        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // 获取DataGrid的滚动条
            object child = DG_DisChart.Template.FindName("PART_ScrollViewer", DG_DisChart);

            // 控件键入类型
            if (child != null && child is ScrollViewer)
            {
                (child as ScrollViewer).ScrollToEnd();
            }

            // 移除监听
            DG_DisChart.Loaded -= DG_DisChart_Loaded;
        }
    }
}
