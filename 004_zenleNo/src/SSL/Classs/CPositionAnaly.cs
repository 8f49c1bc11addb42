/*
 * Keeps one ChartLottNumber and eight ChartBindData objects under unchecked get/set properties. It
 * has the same member list as the CPositionAnaly in zenleNo.SSC.Classs, but the two are distinct
 * types, so neither can be assigned to the other. The constructor creates a separate instance for
 * every property, and Clone returns a shallow copy that shares them.
 */
using zenleNo.Classs;
using System;

namespace zenleNo.SSL.Classs
{
    /// <summary>
    /// Because this type name exists in both namespaces, a file that imports both needs a qualified
    /// name to pick one.
    /// </summary>
    public class CPositionAnaly : ICloneable
    {
        private ChartLottNumber _LottNumb;
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        private ChartBindData _PositonNumber;
        public ChartBindData PositonNumber
        {
            get { return _PositonNumber; }
            set { _PositonNumber = value; }
        }
        private ChartBindData _SizeThan;
        public ChartBindData SizeThan
        {
            get { return _SizeThan; }
            set { _SizeThan = value; }
        }
        private ChartBindData _SingleDoubleThan;
        public ChartBindData SingleDoubleThan
        {
            get { return _SingleDoubleThan; }
            set { _SingleDoubleThan = value; }
        }
        private ChartBindData _PrimeNumberThan;
        public ChartBindData PrimeNumberThan
        {
            get { return _PrimeNumberThan; }
            set { _PrimeNumberThan = value; }
        }
        private ChartBindData _OneTwoThreeRoad;
        public ChartBindData OneTwoThreeRoad
        {
            get { return _OneTwoThreeRoad; }
            set { _OneTwoThreeRoad = value; }
        }
        private ChartBindData _DivisFourMore;
        public ChartBindData DivisFourMore
        {
            get { return _DivisFourMore; }
            set { _DivisFourMore = value; }
        }
        private ChartBindData _DivisFiveMore;
        public ChartBindData DivisFiveMore
        {
            get { return _DivisFiveMore; }
            set { _DivisFiveMore = value; }
        }
        private ChartBindData _NumberRange;
        public ChartBindData NumberRange
        {
            get { return _NumberRange; }
            set { _NumberRange = value; }
        }

        /// <summary>
        /// MemberwiseClone duplicates references only. Editing the contents of NumberRange through
        /// the clone alters the original's NumberRange too, whereas assigning a new ChartBindData
        /// to the clone does not.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Every property starts non-null here, so readers need no null checks unless a setter has
        /// since been given null.
        /// </summary>
        public CPositionAnaly()
        {
            this.LottNumb = new ChartLottNumber();
            this.PositonNumber = new ChartBindData();
            this.SizeThan = new ChartBindData();
            this.SingleDoubleThan = new ChartBindData();
            this.PrimeNumberThan = new ChartBindData();
            this.OneTwoThreeRoad = new ChartBindData();
            this.DivisFourMore = new ChartBindData();
            this.DivisFiveMore = new ChartBindData();
            this.NumberRange = new ChartBindData();
        }
    }
}
