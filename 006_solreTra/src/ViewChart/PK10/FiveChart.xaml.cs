/*
 * Shows a five-star trend chart in a DataGrid whose rows come from a shared analysis data set
 * chosen by the chart type given to the constructor. After the grid first loads, it scrolls to the
 * end and rewrites the Tag of each Label column header to a position description. The description
 * comes from the chart type and the header's original tag.
 */
namespace solreTra.ViewChart.PK10 {
    using zenleNo.PK10.Enums;
    using zalvaVia;
    using System.Windows.Controls;
    using zenleNo.Classs;

    /// <summary>
    /// 五星组选统计 的走势图
    /// </summary>
    public partial class FiveChart : UserControl
    {
        /// <summary>
        /// 枚举：玩法类型
        /// </summary>
        private EChoiceAnalyChart eChoiceAnalyChart;

        /// <summary>
        /// 模块的构造函数
        /// </summary>
        /// <param name="eChoiceAnalyChart">枚举：玩法类型</param>
        public FiveChart(EChoiceAnalyChart eChoiceAnalyChart)
        {
            // InitializeComponent must run first so that DG_DisChart exists before the handler and
            // items source are attached below.
            InitializeComponent();
            this.eChoiceAnalyChart = eChoiceAnalyChart;
            // The handler is attached before ItemsSource is set, so the header retagging and
            // scrolling run once the grid is in the visual tree rather than in the constructor.
            this.DG_DisChart.Loaded += new System.Windows.RoutedEventHandler(this.DG_DisChart_Loaded);

            // The rows are looked up by the same chart type that later selects the header mapping,
            // so data and headers always describe the same chart.
            this.DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];
        }

        /// <summary>
        /// DataGrid 加载事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="o">事件参数</param>
        private void DG_DisChart_Loaded(object sender, System.Windows.RoutedEventArgs o)
        {
            // This holds the mapped description for the current column; an empty value means
            // "leave this header as it is".
            string kind = string.Empty;

            // Detaching here makes the scroll and retagging run only on the first Loaded event.
            // Removing a new delegate instance still works because delegates compare equal by
            // target and method.
            this.DG_DisChart.Loaded -= new System.Windows.RoutedEventHandler(this.DG_DisChart_Loaded);

            // FindName looks the name up inside the grid's control template, and the as-cast
            // yields null if no element there has that name or it is not a ScrollViewer.
            ScrollViewer scrollContentPresenter = this.DG_DisChart.Template.FindName("DG_DisChart_ScrollViewer", this.DG_DisChart) as ScrollViewer;
            if (scrollContentPresenter != null)
            {
                // This scrolls to the end of the content so the most recent rows are in view when
                // the chart opens.
                scrollContentPresenter.ScrollToEnd();
            }

            #region 数据加载完成，开始给标题赋值

            // The front-five chart maps the five positions to EChoiceItemPositionAnaly values 0 through 4;
            // the back-five chart maps them to 5 through 9. Any other chart type leaves the headers
            // unchanged.
            if (eChoiceAnalyChart == EChoiceAnalyChart.五星图表_前五走势)
            {
                foreach (var column in this.DG_DisChart.Columns)
                {
                    // This is reset on every column so a tag that matches no case cannot inherit
                    // the previous column's description.
                    kind = string.Empty;

                    // Only headers that are Label controls carry the position tag; text or other
                    // headers are skipped.
                    if (!(column.Header is Label))
                    {
                        continue;
                    }

                    var s = (column.Header as Label).Tag.ToString();
                    switch (s)
                    {
                        case "万位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)0).ToDescription();
                                break;
                            }
                        case "千位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)1).ToDescription();
                                break;
                            }
                        case "百位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)2).ToDescription();
                                break;
                            }
                        case "十位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)3).ToDescription();
                                break;
                            }
                        case "个位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)4).ToDescription();
                                break;
                            }
                    }

                    // An unrecognised tag leaves kind empty, so that header keeps its original
                    // Tag.
                    if (!string.IsNullOrEmpty(kind))
                    {
                        (column.Header as Label).Tag = kind;
                    }
                }

                // This returns as soon as the front-five headers are done, so the back-five check
                // below is never evaluated for this chart.
                return;
            }

            if (eChoiceAnalyChart == EChoiceAnalyChart.五星图表_后五走势)
            {
                foreach (var column in this.DG_DisChart.Columns)
                {
                    kind = string.Empty;

                    if (!(column.Header is Label))
                    {
                        continue;
                    }

                    // Same tag rules as the front-five branch; only the enum offset differs, so for
                    // example "千位ON" maps to value 6 instead of 1.
                    var s = (column.Header as Label).Tag.ToString();
                    switch (s)
                    {
                        case "万位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)5).ToDescription();
                                break;
                            }
                        case "千位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)6).ToDescription();
                                break;
                            }
                        case "百位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)7).ToDescription();
                                break;
                            }
                        case "十位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)8).ToDescription();
                                break;
                            }
                        case "个位ON":
                            {
                                kind = ((EChoiceItemPositionAnaly)9).ToDescription();
                                break;
                            }
                    }

                    // As in the front-five branch, the Tag is overwritten only when one of the
                    // five position tags matched.
                    if (!string.IsNullOrEmpty(kind))
                    {
                        (column.Header as Label).Tag = kind;
                    }
                }

                // Any chart type other than the two handled here reaches the end without touching
                // the headers.
                return;
            }
            #endregion
        }
    }
}
