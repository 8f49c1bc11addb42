/*
 * Bundles one ChartLottNumber with seven ChartBindData objects behind plain get/set properties
 * that do no checking. The constructor gives every property its own fresh instance, and Clone
 * makes a shallow copy that shares those same instances with the source.
 */
using zenleNo.Classs;
using System;

namespace zenleNo.SSL.Classs
{
    public class CFitsAnaly : ICloneable
    {
        private ChartLottNumber _LottNumb;
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        private ChartBindData _LottNumbHash;
        public ChartBindData LottNumbHash
        {
            get { return _LottNumbHash; }
            set { _LottNumbHash = value; }
        }
        private ChartBindData _Spacing;
        public ChartBindData Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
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
        private ChartBindData _SumTial;
        public ChartBindData SumTial
        {
            get { return _SumTial; }
            set { _SumTial = value; }
        }
        private ChartBindData _ThreeForm;
        public ChartBindData ThreeForm
        {
            get { return _ThreeForm; }
            set { _ThreeForm = value; }
        }

        /// <summary>
        /// The copy has its own property slots but the same referenced objects, so filling in data
        /// on the clone's Spacing also shows up on the original. Assign a new instance to the
        /// property first if the two must differ.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        
        /// <summary>
        /// After construction no property is null; a caller that later sets one to null must handle
        /// that itself.
        /// </summary>
        public CFitsAnaly()
        {
            this.LottNumb = new ChartLottNumber();
            this.LottNumbHash = new ChartBindData();
            this.Spacing = new ChartBindData();
            this.SizeThan = new ChartBindData();
            this.SingleDoubleThan = new ChartBindData();
            this.PrimeNumberThan = new ChartBindData();
            this.SumTial = new ChartBindData();
            this.ThreeForm = new ChartBindData();
        }
    }
}
