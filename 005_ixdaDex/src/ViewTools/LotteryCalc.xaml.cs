/*
 * Plans a sequence of betting issues in a WPF control. A button click clears the grid's rows and
 * adds one row per issue, each using the smallest bet multiple that meets a target. The target is
 * either a minimum return percentage or a minimum net profit, chosen by IsCheckProfit on the
 * shared App.LotteryCalcProject object, which is also the control's DataContext. Each new row
 * depends on the investments of every row before it, so rows must be built in order.
 */
using zalvaVia;
using zalvaVia.ClassTypes;
using lanroNo;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Linq;


namespace ixdaDex.ViewTools
{
    /// <summary>
    /// LotteryCalc.xaml 的交互逻辑
    /// </summary>
    public partial class LotteryCalc : UserControl
    {
        /// <summary>
        /// Rows shown in DG_DataGrid; both calculation methods also read it back to total the
        /// earlier issues' investments.
        /// </summary>
        ObservableCollection<SLotteryCalculator> dataList;
        public LotteryCalc()
        {
            dataList = new ObservableCollection<SLotteryCalculator>();
            InitializeComponent();
            this.DG_DataGrid.LoadingRow += new System.EventHandler<DataGridRowEventArgs>(this.DataGrid_LoadingRow);
            this.Loaded += new RoutedEventHandler(LotteryCalc_Loaded);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is labelled 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        void LotteryCalc_Loaded(object sender, RoutedEventArgs e)
        {
            // Points the control at the same settings object the calculation methods read, so
            // values entered in the control are the ones used.
            this.DataContext = App.LotteryCalcProject;
            DG_DataGrid.ItemsSource = dataList;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Clearing first matters because both methods treat the existing rows' investments as
            // money already spent.
            dataList.Clear();
            if (App.LotteryCalcProject.IsCheckProfit)
            {
                CalcByProfit();
            }
            else
            {
                CalcByRepay();
            }
        }
        /// <summary>
        /// 使用下注回报率计算方案
        /// </summary>
        private void CalcByRepay()
        {
            try
            {
                // Kept across issues and only incremented, so the multiple never decreases from
                // one issue to the next.
                int currentMultiple = 1;
                for (int i = 0; i < App.LotteryCalcProject.PlanCount; i++)
                {
                    double makerProfit = -1;
                    double sumInvestment = dataList.Sum(x => x.investment);
                    // Example with OneCost 2, NumberCount 5, OneBonus 19 and Repay 50: issue 1
                    // returns (19-10)/10*100=90 at multiple 1. Issue 2 starts with 10 already
                    // invested and gives -5, 26.7 and 42.5 at multiples 1 to 3, then 52 at
                    // multiple 4, so it stakes 40.
                    while (makerProfit < App.LotteryCalcProject.Repay)
                    {
                        double sumToWin = sumInvestment + currentMultiple * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                        // Ends the search when no multiple can reach the target, for example when
                        // OneBonus does not exceed OneCost*NumberCount. The catch shows the
                        // message, and rows already added stay in the grid.
                        if (sumToWin >= 1000000)
                        {
                            throw new System.Exception("次数大于1000W，请检查参数");
                        }
                        makerProfit = (currentMultiple * App.LotteryCalcProject.OneBonus - sumToWin) / sumToWin * 100;
                        if (makerProfit < App.LotteryCalcProject.Repay)
                        {
                            currentMultiple++;
                        }
                    }
                    double investment = currentMultiple * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                    double allInvestment = sumInvestment + investment;
                    dataList.Add(new SLotteryCalculator { iusse = (i + 1).ToString(), multiple = currentMultiple, investment = investment, allInvestment = allInvestment, profit = currentMultiple * App.LotteryCalcProject.OneBonus, getProfit = currentMultiple * App.LotteryCalcProject.OneBonus - allInvestment, repay = (currentMultiple * App.LotteryCalcProject.OneBonus - allInvestment) / allInvestment });
                }
            }
            catch (System.Exception ex)
            {
                Messages.ShowBox(null, ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// 使用盈利方式计算
        /// </summary>
        private void CalcByProfit()
        {
            try
            {
                double currentMultiple = 1;
                for (int i = 0; i < App.LotteryCalcProject.PlanCount; i++)
                {
                    double getProfit = -1;
                    double sumInvestment = dataList.Sum(x => x.investment);
                    // Same search as CalcByRepay, but it compares net profit rather than a
                    // percentage. With the example values and ConstProfit 5, issue 1 nets 9 at
                    // multiple 1. Issue 2 nets -1 at multiple 1 and 8 at multiple 2.
                    while (getProfit < App.LotteryCalcProject.ConstProfit)
                    {
                        double sumToWin = sumInvestment + currentMultiple * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                        if (sumToWin >= 1000000)
                        {
                            throw new System.Exception("次数大于1000W，请检查参数");
                        }
                        getProfit = currentMultiple * App.LotteryCalcProject.OneBonus - sumToWin;
                        if (getProfit < App.LotteryCalcProject.ConstProfit)
                        {
                            currentMultiple++;
                        }
                    }
                    double investment = currentMultiple * App.LotteryCalcProject.OneCost * App.LotteryCalcProject.NumberCount;
                    double allInvestment = sumInvestment + investment;
                    dataList.Add(new SLotteryCalculator { iusse = (i + 1).ToString(), multiple = currentMultiple, investment = investment, allInvestment = allInvestment, profit = currentMultiple * App.LotteryCalcProject.OneBonus, getProfit = currentMultiple * App.LotteryCalcProject.OneBonus - allInvestment, repay = (currentMultiple * App.LotteryCalcProject.OneBonus - allInvestment) / allInvestment });
                }
            }
            catch (System.Exception ex)
            {
                Messages.ShowBox(null, ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
