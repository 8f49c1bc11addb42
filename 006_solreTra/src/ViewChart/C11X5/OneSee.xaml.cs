/*
 * Shows one analysis chart choice in a grid and prefixes the column header tags with that choice's
 * description. It fills the grid from the shared project's data for the choice, and a Loaded
 * handler that unhooks itself scrolls to the last rows once.
 */
using System;
using System.Windows;
using WindowSRC = System.Windows;
using System.Windows.Controls;
using ComboBoxSRC = System.Windows.Controls.ComboBox;
using TextBoxSRC = System.Windows.Controls.TextBox;
using ButtonSRC = System.Windows.Controls.Button;
using zenleNo.C11X5.Enums;
using zalvaVia;
using zenleNo.Classs;

namespace solreTra.ViewChart.C11X5
{
    /// <summary>
    /// OneSee.xaml 的交互逻辑
    /// </summary>
    public partial class OneSee : UserControl
    {
        public OneSee(zenleNo.C11X5.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();

            // The description has each "第" stripped only when it is at least two characters long.
            // Shorter or empty descriptions are used as they are.
            String strName = eChoiceAnalyChart.ToDescription();
            if (!string.IsNullOrEmpty(strName) && strName.Length >= 2)
            {
                strName = strName.Replace("第", "");
            }

            this.DG_DisChart.Loaded += new RoutedEventHandler(DG_DisChart_Loaded);


            foreach (DataGridColumn dataGridColumn in DG_DisChart.Columns)
            {
                String strIndex = "";

                if (dataGridColumn.Header is Label)
                {
                    strIndex = ((Label)dataGridColumn.Header).Tag.ToString();

                    // This while exits after one pass, so it works as a condition. A column whose
                    // tag is "2" gets prefix plus "2", but tags already containing "球" or empty
                    // tags keep their value.
                    while (!string.IsNullOrEmpty(strIndex) && !strIndex.Contains("球"))
                    {
                        ((Label)dataGridColumn.Header).Tag = strName + strIndex;
                        break;
                    }
                }

            }

            // The same enum value that produced the prefix selects this grid's rows from the
            // project's dictionary.
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

        }


        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // The lookup searches the grid's template for a part with this name. Scrolling happens
            // only if that part is a ScrollViewer.
            Object obj = DG_DisChart.Template.FindName("DG_Rowtrsource", DG_DisChart);
            if (obj is ScrollViewer)
            {
                ((ScrollViewer)obj).ScrollToEnd();
            }
            // Removing the handler here keeps later reloads from scrolling again. An equal
            // delegate to this method on this instance removes the earlier subscription.
            DG_DisChart.Loaded -= new RoutedEventHandler(DG_DisChart_Loaded);
        }



    }
}
