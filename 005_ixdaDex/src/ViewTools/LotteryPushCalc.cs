/*
 * Builds a table of staking rows for a lottery plan and shows it in a data grid. The settings come
 * from the shared App.LotteryCalcProject object. Each button click clears the grid and runs
 * CalcDispose, which adds a chain of rows for each issue from 1 to PushCycle. Each row in a chain
 * re-stakes the previous row's winnings. The cost of earlier issues carries forward into later
 * ones. Rows reach the grid through the _calculators collection, which the Loaded handler binds as
 * the grid's source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace ixdaDex.ViewTools
{
    /// <summary>
    /// LotteryPushCalc.xaml 的交互逻辑
    /// </summary>
    public partial class LotteryPushCalc : UserControl
    {
        /// <summary>
        /// Holds the grid rows. CalcDispose adds to it, and each button click empties it first.
        /// </summary>
        ObservableCollection<zalvaVia.ClassTypes.SLotteryCalculator> _calculators;
        public LotteryPushCalc()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(YLotteryPushCalc_Loaded);
            this.DG_DataGrid.LoadingRow += new EventHandler<DataGridRowEventArgs>(DG_DataGrid_LoadingRow);
            _calculators = new ObservableCollection<zalvaVia.ClassTypes.SLotteryCalculator>();
        }

        void DG_DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Shows each row's 1-based position as its header, so the first row reads 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        void YLotteryPushCalc_Loaded(object sender, RoutedEventArgs e)
        {
            // The bindings and CalcDispose read the same project settings object.
            this.DataContext = zalvaVia.App.LotteryCalcProject;
            // Binding the observable collection lets rows added later appear without rebinding.
            DG_DataGrid.ItemsSource = _calculators;
        }
        private void YButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first means the grid holds only the plan from this click.
            _calculators.Clear();
            this.CalcDispose();
        }
        private void CalcDispose()
        {
            try
            {
                List<zalvaVia.ClassTypes.SLotteryCalculator> calcList = new List<zalvaVia.ClassTypes.SLotteryCalculator>();

                // Running total of the first-row investment of every finished issue, counted as
                // sunk cost in later issues.
                double preAllInvest = 0;
                double nextMultiple = 0;
                for (int iusseNumber = 1; iusseNumber < zalvaVia.App.LotteryCalcProject.PushCycle + 1d; iusseNumber++)
                {
                    double multipleNumber = 0;
                    double multipleInvestment = 0;
                    // Raises the first-row multiple by 0.01 per attempt until the last row of the
                    // chain reaches PushConstProfit. A failed attempt throws the chain away and
                    // rebuilds it.
                    while (calcList.Count <= 0 || calcList.Last().getProfit < zalvaVia.App.LotteryCalcProject.PushConstProfit)
                    {
                        calcList.Clear();
                        multipleNumber += 0.01d;
                        multipleInvestment = multipleNumber * zalvaVia.App.LotteryCalcProject.PushOneCost * zalvaVia.App.LotteryCalcProject.PushNumberCount;
                        // Stops the search once the stake reaches 1,000,000. The catch block then
                        // shows the message, and rows from issues already finished stay in the
                        // grid.
                        if (multipleInvestment >= 1000000)
                        {
                            throw new Exception("当前的方案金额设置不合理, 例(1投入20倍投资)");
                        }
                        calcList.Add(new zalvaVia.ClassTypes.SLotteryCalculator()
                        {
                            iusse = iusseNumber.ToString(),
                            multiple = multipleNumber,
                            investment = multipleNumber * zalvaVia.App.LotteryCalcProject.PushOneCost * zalvaVia.App.LotteryCalcProject.PushNumberCount,
                            allInvestment = preAllInvest + multipleInvestment,
                            profit = multipleNumber * zalvaVia.App.LotteryCalcProject.PushOneBonus,
                            getProfit = multipleNumber * zalvaVia.App.LotteryCalcProject.PushOneBonus - (preAllInvest + multipleInvestment),
                            repay = (multipleNumber * zalvaVia.App.LotteryCalcProject.PushOneBonus - (preAllInvest + multipleInvestment)) / (preAllInvest + multipleInvestment)
                        });
                        // Adds PushPlanCount minus one follow-on rows. Each one stakes the whole
                        // profit of the row before it: a profit of 10 with cost 2 and count 1
                        // gives multiple 5. allInvestment stays at the first row's total through
                        // the chain.
                        for (int yIndex = 0; yIndex < zalvaVia.App.LotteryCalcProject.PushPlanCount - 1; yIndex++)
                        {
                            var lastOfCalc = calcList.Last();
                            nextMultiple = lastOfCalc.profit / (zalvaVia.App.LotteryCalcProject.PushOneCost * zalvaVia.App.LotteryCalcProject.PushNumberCount);
                            calcList.Add(new zalvaVia.ClassTypes.SLotteryCalculator()
                            {
                                multiple = nextMultiple,
                                investment = nextMultiple * zalvaVia.App.LotteryCalcProject.PushOneCost * zalvaVia.App.LotteryCalcProject.PushNumberCount,
                                allInvestment = preAllInvest + multipleInvestment,
                                profit = nextMultiple * zalvaVia.App.LotteryCalcProject.PushOneBonus,
                                getProfit = nextMultiple * zalvaVia.App.LotteryCalcProject.PushOneBonus - (preAllInvest + multipleInvestment),
                                repay = (nextMultiple * zalvaVia.App.LotteryCalcProject.PushOneBonus - (preAllInvest + multipleInvestment)) / (preAllInvest + multipleInvestment)
                            });
                        }
                    }
                    // Only the first row's stake counts as new spending, because follow-on rows
                    // are paid from winnings.
                    preAllInvest = preAllInvest + calcList.First().investment;
                    calcList.ForEach(Y => _calculators.Add(Y));
                    calcList.Clear();
                }
            }
            catch (Exception Y)
            {
                // Any failure, including the stake limit, ends the calculation and shows its
                // message as a warning box.
                lanroNo.Messages.ShowBox(null, Y.Message, "提示信息", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
