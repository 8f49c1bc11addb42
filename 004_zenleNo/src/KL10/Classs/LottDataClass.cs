/*
 * Holds the chart data for one draw for the code in the KL10 namespace, in two shapes: a combined
 * record and an all-in-one view. Each class pairs one ChartLottNumber, created in its constructor,
 * with ChartBindData slots that stay at their default until callers assign them. Clone returns a
 * MemberwiseClone, so copies share whatever the fields refer to.
 */
using System;
using System.Xml.Serialization;
using zenleNo.Classs;

namespace zenleNo.KL10.Classs
{
    /// <summary>
    /// Shares its name with the K3 class but has only LottNumbHash, SizeThan, SingleDoubleThan,
    /// PrimeNumberThan and SumTial. It has no Spacing or ThreeForm, so the two types cannot stand
    /// in for each other.
    /// </summary>
    public class CFitsAnaly : ICloneable
    {
        private ChartLottNumber lottNumb;
        public ChartLottNumber LottNumb
        {
            get
            {
                return lottNumb;
            }
            set
            {
                lottNumb = value;
            }
        }

        private ChartBindData lottNumbHash;
        public ChartBindData LottNumbHash
        {
            get
            {
                return lottNumbHash;
            }
            set
            {
                lottNumbHash = value;
            }
        }
        private ChartBindData sizeThan;
        public ChartBindData SizeThan
        {
            get
            {
                return sizeThan;
            }
            set
            {
                sizeThan = value;
            }
        }
        private ChartBindData singleDoubleThan;
        public ChartBindData SingleDoubleThan
        {
            get
            {
                return singleDoubleThan;
            }
            set
            {
                singleDoubleThan = value;
            }
        }
        private ChartBindData primeNumberThan;
        public ChartBindData PrimeNumberThan
        {
            get
            {
                return primeNumberThan;
            }
            set
            {
                primeNumberThan = value;
            }
        }
        private ChartBindData sumTial;
        public ChartBindData SumTial
        {
            get
            {
                return sumTial;
            }
            set
            {
                sumTial = value;
            }
        }

        /// <summary>
        /// Shallow copy, the same as in the other classes here. Cast the result back to this type.
        /// </summary>
        public object Clone() { return this.MemberwiseClone(); }

        /// <summary>
        /// Creates only LottNumb, so the other slots need a null check if ChartBindData is a class.
        /// </summary>
        public CFitsAnaly()
        {
            this.LottNumb = new ChartLottNumber();
        }
    }

    /// <summary>
    /// A slim record holding LottNumbHash, SumTial and LongHu next to the number. It has no size,
    /// odd-even or prime slots.
    /// </summary>
    public class CAllSeeAnaly : ICloneable
    {
        private ChartLottNumber lottNumb;
        public ChartLottNumber LottNumb
        {
            get
            {
                return lottNumb;
            }
            set
            {
                lottNumb = value;
            }
        }

        private ChartBindData lottNumbHash;
        public ChartBindData LottNumbHash
        {
            get
            {
                return lottNumbHash;
            }
            set
            {
                lottNumbHash = value;
            }
        }
        private ChartBindData sumTial;
        public ChartBindData SumTial
        {
            get
            {
                return sumTial;
            }
            set
            {
                sumTial = value;
            }
        }

        /// <summary>
        /// Appears only in this class among the types shown.
        /// </summary>
        private ChartBindData longHu;
        public ChartBindData LongHu
        {
            get
            {
                return longHu;
            }
            set
            {
                longHu = value;
            }
        }
        /// <summary>
        /// Copies the fields as they stand. Any ChartBindData set before cloning is shared, not
        /// duplicated.
        /// </summary>
        public object Clone() { return this.MemberwiseClone(); }
        /// <summary>
        /// Same pattern as the other classes: only LottNumb is created here.
        /// </summary>
        public CAllSeeAnaly()
        {
            this.LottNumb = new ChartLottNumber();
        }
    }
}
