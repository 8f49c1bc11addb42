/*
 * Holds one ChartLottNumber and three ChartBindData objects, NumbersA, NumbersB and NumbersC. Each
 * is created fresh in the constructor and reached through unchecked get/set properties.
 */
using zenleNo.Classs;
using System;

namespace zenleNo.SSL.Classs
{
    public class CFiveChart : ICloneable
    {
        private ChartLottNumber _LottNumb;
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        private ChartBindData _NumbersA;
        public ChartBindData NumbersA
        {
            get { return _NumbersA; }
            set { _NumbersA = value; }
        }
        private ChartBindData _NumbersB;
        public ChartBindData NumbersB
        {
            get { return _NumbersB; }
            set { _NumbersB = value; }
        }
        private ChartBindData _NumbersC;
        public ChartBindData NumbersC
        {
            get { return _NumbersC; }
            set { _NumbersC = value; }
        }

        /// <summary>
        /// This is a shallow copy: the returned object must be cast back to CFiveChart and refers
        /// to the same four objects as the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Each slot gets a separate instance, so none starts out null.
        /// </summary>
        public CFiveChart()
        {
            this.LottNumb = new ChartLottNumber();
            this.NumbersA = new ChartBindData();
            this.NumbersB = new ChartBindData();
            this.NumbersC = new ChartBindData();
        }
    }
}
