/*
 * Shows one analysis chart choice in a grid. The constructor adds a prefix to the column header
 * tags taken from the choice's description, then binds the grid to that choice's rows from the
 * application-wide project. A Loaded handler that runs only once scrolls the grid to its end.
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
    /// FourSee.xaml 的交互逻辑
    /// </summary>
    public partial class FourSee : UserControl
    {
        public FourSee(zenleNo.C11X5.Enums.EChoiceAnalyChart eChoiceAnalyChart)
        {
            this.InitializeComponent();

            // Any description of two or more characters has every "第" removed, and the rest
            // becomes the prefix for the column tags below.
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


                    // The break means the body runs at most once, so this acts as an if. Only
                    // non-empty tags without "球" get the prefix: prefix "X" and tag "1" give "X1",
                    // while a tag containing "球" is left alone.
                    while (!string.IsNullOrEmpty(strIndex) && !strIndex.Contains("球"))
                    {
                        ((Label)dataGridColumn.Header).Tag = strName + strIndex;
                        break;
                    }
                }

            }

            // The rows come from the dictionary entry for the same enum value that supplied the
            // prefix.
            DG_DisChart.ItemsSource = App.AllSeeProject.AnalyDataDic[eChoiceAnalyChart];

        }

        private void DG_DisChart_Loaded(object sender, RoutedEventArgs e)
        {
            // The scroll viewer is found by name inside the grid's control template. If nothing by
            // that name is a ScrollViewer, the grid does not scroll.
            Object obj = DG_DisChart.Template.FindName("DG_Rowtrsource", DG_DisChart);
            if (obj is ScrollViewer)
            {
                ((ScrollViewer)obj).ScrollToEnd();
            }
            // Unsubscribing makes the scroll happen only on the first load. A new delegate to the
            // same method and instance matches the one added, so removal works.
            DG_DisChart.Loaded -= new RoutedEventHandler(DG_DisChart_Loaded);
        }
    }
}
