/*
 * Dialog that suggests, checks and returns a new formula name for a plan item. On render it builds
 * a suggested name from the last formula's number, selects it, and clears the tip whenever the
 * text changes. Confirm stores the trimmed name in Name and closes; callers read Name after
 * closing.
 */
using zenleNo.Classs;
using lanroNo.HelpWindow;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ixdaDex.ViewPlan
{
    /// <summary>
    /// FormulaName.xaml 的交互逻辑
    /// </summary>
    public partial class FormulaName : HelpWindow
    {
        /// <summary>
        /// Stays empty unless confirm succeeds.
        /// </summary>
        internal string Name = string.Empty;
        private PlanItem PlanItemSetUp;

        public FormulaName(PlanItem planItemSetUp)
        {
            this.InitializeComponent();
            this.PlanItemSetUp = planItemSetUp;
            this.ContentRendered += (sender, args) =>
            {
                string name = string.Empty;
                int number;

                // Last() needs at least one formula item. The part after the first underscore is
                // the start number, e.g. "x_7" gives 7.
                var list = this.PlanItemSetUp.FormulaItems.Last().FormulaName.Split('_');
                if (list.Length < 2 || !int.TryParse(list[1], out number))
                {
                    // With no numeric suffix, the item count is the start.
                    number = this.PlanItemSetUp.FormulaItems.Count;
                }

                for (int i = 0; i < 10000; i++)
                {
                    // The step grows each pass, so a start of 5 tries 5, 6, 8, 11.
                    number += i;
                    name = string.Format("指标名_{0}", number);
                    // This is a substring match: a name ending "_1" counts as taken if one ending
                    // "_12" exists.
                    if (this.PlanItemSetUp.FormulaItems.FirstOrDefault(a => a.FormulaName.Contains(name)) == null)
                    {
                        break;
                    }
                }

                this.TB_Name.Text = string.Format("指标名_{0}", number);
                this.TB_Name.SelectAll();
                this.TB_Name.Focus();

                this.TB_Name.TextChanged += (s, e) => { this.TB_Tip.Text = null; };
            };
        }

        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            var name = this.TB_Name.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                this.TB_Tip.Text = "名称不能为空";
                this.TB_Name.SelectAll();
                this.TB_Name.Focus();
                return;
            }

            // Same substring rule as the suggestion.
            if (PlanItemSetUp.FormulaItems.FirstOrDefault(a => a.FormulaName.Contains(name)) != null)
            {
                this.TB_Tip.Text = "名称重复";
                this.TB_Name.SelectAll();
                this.TB_Name.Focus();
                return;
            }

            this.Name = name;
            this.Close();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
