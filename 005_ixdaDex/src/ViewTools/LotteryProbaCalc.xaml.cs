/*
 * Three separate button handlers each parse inputs from their own text boxes, reject a pick count
 * larger than the pool, compute a figure from the ratio of the two counts and write it to a result
 * text box. Parse failures and other exceptions fall into each handler's catch block, which shows
 * a tip instead of a result.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.ViewTools
{
    /// <summary>
    /// LotteryProbaCalc.xaml 的交互逻辑
    /// </summary>
    public partial class LotteryProbaCalc : UserControl
    {
        public LotteryProbaCalc()
        {
            InitializeComponent();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int all_number = int.Parse(TB_AllNumberCount1.Text);
                int lottery_number = int.Parse(TB_NumberCount1.Text);
                int cycle_count = int.Parse(TB_CycleCount1.Text);

                if (lottery_number > all_number)
                {
                    lanroNo.Messages.ShowTip("作弊啊", this);
                    return;
                }

                // Adding 0d forces floating-point division; integer division would turn 1/10 into
                // 0.
                var per = (lottery_number + 0d) / all_number;
                // The chance of at least one hit is one minus the chance of missing every round: 1
                // of 10 over 3 rounds gives 1 - 0.9^3 = 0.271, shown as 27.10% by the "p2" format.
                var proba = 1 - Math.Pow(1 - per, cycle_count);
                TB_CalcResult1.Text = "概率:" + proba.ToString("p2");
            }
            catch (Exception ex)
            {
                lanroNo.Messages.ShowTip("请正确输入", this);
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                int all_number = int.Parse(TB_AllNumberCount2.Text);
                int lottery_number = int.Parse(TB_NumberCount2.Text);
                var proba_n = double.Parse(TB_ProbaN1.Text);

                if (lottery_number > all_number)
                {
                    lanroNo.Messages.ShowTip("作弊啊", this);
                    return;
                }

                var per = (lottery_number + 0d) / all_number;

                // A zero hit rate or a target of 1 or more could never be reached, so without this
                // check the loop below would not end.
                if (per <= 0 || proba_n >= 1)
                {
                    lanroNo.Messages.ShowTip("请正确输入", this);
                    return;
                }

                double proba = 0;
                var current_trial = 0;
                // Finds the smallest round count that reaches the target: rate 0.5 and target 0.9
                // gives 0.5, 0.75, 0.875, then 0.9375, so the answer is 4; the do-loop makes the
                // answer at least 1.
                do
                {
                    current_trial++;
                    proba = 1 - Math.Pow(1 - per, current_trial);
                }
                while (proba < proba_n);

                TB_CalcResult2.Text = string.Format("最小需{0}次", current_trial);
            }
            catch (Exception ex)
            {
                lanroNo.Messages.ShowTip("请正确输入", this);
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            try
            {
                int all_number = int.Parse(TB_AllNumberCount3.Text);
                int lottery_number = int.Parse(TB_NumberCount3.Text);
                int cycle_count_final = int.Parse(TB_CycleCount3.Text);

                if (lottery_number > all_number)
                {
                    lanroNo.Messages.ShowTip("作弊啊", this);
                    return;
                }

                // Finds the largest power of the pool-to-picks ratio that stays within the entered
                // limit, with the exponent also capped by that limit.
                var per = all_number / (lottery_number + 0d);

                double sumProba = 0;
                int current_trial = 0;
                do
                {
                    current_trial++;
                    sumProba = Math.Pow(per, current_trial);
                }
                while (sumProba <= cycle_count_final && current_trial <= cycle_count_final);

                // The loop exits one step past the last passing exponent: ratio 10 and limit 1000
                // stop it at 4, which leaves 3.
                current_trial--;

                // Same search with the pool-to-misses ratio; when picks equal the pool this ratio
                // is not finite, so the result is 0.
                per = all_number / (all_number - lottery_number + 0d);

                var reversed_lottery_number = 0;
                sumProba = 0;
                do
                {
                    reversed_lottery_number++;
                    sumProba = Math.Pow(per, reversed_lottery_number);
                }
                while (sumProba <= cycle_count_final && reversed_lottery_number <= cycle_count_final);

                reversed_lottery_number--;

                TB_CalcResult3.Text = string.Format("中奖概率为:{0},正确下注应下{1}倍", current_trial, reversed_lottery_number);
            }
            catch (Exception ex)
            {
                lanroNo.Messages.ShowTip("请正确输入", this);
            }
        }
    }
}
