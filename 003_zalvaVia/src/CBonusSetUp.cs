/*
 * Holds one bonus amount for a plan test and raises PropertyChanged as its values change. Writing
 * BonusEdit spreads the amount into three derived values, and each of them announces its own
 * change, so a bound view gets four notifications per edit.
 */
using System;
using System.ComponentModel;

namespace zalvaVia
{
    public class CBonusSetUp : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Read and written through PlanTestBonusType, whose setter raises no change notification.
        /// </summary>
        private Enum m_BonusAssistantType;
        private double m_BonusEdit;
        private double m_BonusDollar;
        private double m_BonusTenCents;
        private double m_BonusCents;

        #region event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public Enum PlanTestBonusType
        {
            get { return m_BonusAssistantType; }
            set { m_BonusAssistantType = value; }
        }
        public double BonusEdit
        {
            get { return m_BonusEdit; }
            set
            {
                m_BonusEdit = value;
                // bouns dependency
                NotifyPropertyChanged("BonusEdit");

                // Values flow one way only: writing BonusDollar, BonusTenCents or BonusCents
                // directly leaves BonusEdit unchanged. For example, BonusEdit = 50 gives
                // BonusDollar 50, BonusTenCents 5 and BonusCents 0.5.
                BonusDollar = value;
                BonusTenCents = value / 10;
                BonusCents = value / 100;
            }
        }
        public double BonusDollar
        {
            get { return m_BonusDollar; }
            set
            {
                m_BonusDollar = value;
                NotifyPropertyChanged("BonusDollar");
            }
        }
        public double BonusTenCents
        {
            get { return m_BonusTenCents; }
            set {
                m_BonusTenCents = value;
                NotifyPropertyChanged("BonusTenCents");
            }
        }
        public double BonusCents
        {
            get { return m_BonusCents; }
            set {
                m_BonusCents = value;
                NotifyPropertyChanged("BonusCents");
            }
        }
        public CBonusSetUp()
        {
        }

        public Object Clone()
        {
            // Shallow copy: the clone gets the same field values, including the PropertyChanged
            // delegate, so existing subscribers also hear the copy's changes.
            return this.MemberwiseClone();
        }

        private void NotifyPropertyChanged(string info)
        {
            // Skips raising when nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

    } // end class CBonusSetUp

}
