/*
 * Holds two parallel groups of numeric settings, a plain group and a matching group prefixed Push,
 * plus two boolean flags. Each setting is a property that stores the value and then raises
 * PropertyChanged with its own name, so a bound view can refresh. No calculation happens here; the
 * class only carries state, seeded by the constructor. Every setter writes its field directly,
 * with no range check and no comparison to the old value, so assigning the same value still raises
 * the event.
 */
using System.ComponentModel;
namespace zalvaVia
{
    public class LotteryCalc : INotifyPropertyChanged
    {
        private int planCount;
        private int numberCount;
        private double oneCost;
        private double oneBonus;
        private double constProfit;
        private int repay;
        private bool isCheckProfit;
        private bool isCheckRepay;
        private int pushPlanCount;
        private int pushNumberCount;
        private double pushOneCost;
        private double pushOneBonus;
        private double pushConstProfit;
        private double pushCycle;
        /// <summary>
        /// Seeds every field except isCheckRepay, which keeps the bool default false, so a new
        /// instance starts with IsCheckProfit true and IsCheckRepay false. The Push group starts
        /// from its own values, for example 2 and 65 against 10 and 100 for the plain counts.
        /// </summary>
        public LotteryCalc()
        {
            planCount = 10;
            numberCount = 100;
            oneCost = 0.1;
            oneBonus = 97;
            constProfit = 100;
            repay = 10;
            isCheckProfit = true;
            pushPlanCount = 2;
            pushNumberCount = 65;
            pushOneCost = 1;
            pushOneBonus = 97;
            pushConstProfit = 100;
            pushCycle = 3;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The PropertyChanged event occurs when changing the value of property.
        /// </summary>
        /// <param name="propertyName">Property which value is changing.</param>
        private void RaisePropertyChanged(string propertyName)
        {
            // Skips raising when no handler has subscribed; invoking the event with no subscribers
            // would throw a NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public int PlanCount
        {
            get { return planCount; }
            set
            {
                planCount = value;
                // The string must match the property name exactly, because listeners match on it;
                // renaming PlanCount without changing this literal would stop bound views from
                // refreshing.
                RaisePropertyChanged("PlanCount");
            }
        }

        public int NumberCount
        {
            get { return numberCount; }
            set
            {
                numberCount = value;
                RaisePropertyChanged("NumberCount");
            }
        }

        public double OneCost
        {
            get { return oneCost; }
            set
            {
                oneCost = value;
                RaisePropertyChanged("OneCost");
            }
        }

        public double OneBonus
        {
            get { return oneBonus; }
            set
            {
                oneBonus = value;
                RaisePropertyChanged("OneBonus");
            }
        }

        public double ConstProfit
        {
            get { return constProfit; }
            set
            {
                constProfit = value;
                RaisePropertyChanged("ConstProfit");
            }
        }

        public int Repay
        {
            get { return repay; }
            set
            {
                repay = value;
                RaisePropertyChanged("Repay");
            }
        }

        /// <summary>
        /// IsCheckProfit and IsCheckRepay have independent fields, and setting one neither clears
        /// the other nor raises its event, so any rule that only one be true must be kept by the
        /// caller.
        /// </summary>
        public bool IsCheckProfit
        {
            get { return isCheckProfit; }
            set
            {
                isCheckProfit = value;
                RaisePropertyChanged("IsCheckProfit");
            }
        }

        public bool IsCheckRepay
        {
            get { return isCheckRepay; }
            set
            {
                isCheckRepay = value;
                RaisePropertyChanged("IsCheckRepay");
            }
        }

        /// <summary>
        /// The Push properties mirror the plain ones with separate backing fields, so changing one
        /// group never affects the other.
        /// </summary>
        public int PushPlanCount
        {
            get { return pushPlanCount; }
            set
            {
                pushPlanCount = value;
                RaisePropertyChanged("PushPlanCount");
            }
        }

        public int PushNumberCount
        {
            get { return pushNumberCount; }
            set
            {
                pushNumberCount = value;
                RaisePropertyChanged("PushNumberCount");
            }
        }

        public double PushOneCost
        {
            get { return pushOneCost; }
            set
            {
                pushOneCost = value;
                RaisePropertyChanged("PushOneCost");
            }
        }

        public double PushOneBonus
        {
            get { return pushOneBonus; }
            set
            {
                pushOneBonus = value;
                RaisePropertyChanged("PushOneBonus");
            }
        }

        public double PushConstProfit
        {
            get { return pushConstProfit; }
            set
            {
                pushConstProfit = value;
                RaisePropertyChanged("PushConstProfit");
            }
        }

        /// <summary>
        /// PushCycle is a double, unlike the integer counts, so it accepts fractional values such
        /// as 2.5.
        /// </summary>
        public double PushCycle
        {
            get { return pushCycle; }
            set
            {
                pushCycle = value;
                RaisePropertyChanged("PushCycle");
            }
        }
    }
}
