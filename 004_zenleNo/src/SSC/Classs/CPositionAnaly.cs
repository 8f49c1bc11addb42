/*
 * Groups one ChartLottNumber with eight ChartBindData objects, each reached through a plain
 * get/set property that does no checking. The constructor fills every slot with a fresh instance,
 * so a new object has no null members. Clone hands back a shallow copy whose slots point at the
 * same instances as the source.
 */
using zenleNo.Classs;
using System;

namespace zenleNo.SSC.Classs
{
    /// <summary>
    /// Implementing ICloneable lets a caller copy the whole set in one call, but the result comes
    /// back as object and must be cast to CPositionAnaly.
    /// </summary>
    public class CPositionAnaly : ICloneable
    {
        private ChartLottNumber _LottNumb;
        /// <summary>
        /// The setters accept null, which would undo the constructor's guarantee that every slot
        /// holds an instance.
        /// </summary>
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
        /// MemberwiseClone copies only the references. Changing the contents of SizeThan through
        /// the copy also changes the original's SizeThan, while assigning a new object to a
        /// property of the copy leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Each property gets its own new instance here, so no two slots of one object share a
        /// ChartBindData; a clone made later does share them with its source.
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
