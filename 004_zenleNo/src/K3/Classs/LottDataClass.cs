/*
 * Holds the chart data for one draw in two shapes, a per-position set and a combined set, for the
 * code in the K3 namespace. Each class pairs one ChartLottNumber with several ChartBindData slots
 * and adds no logic beyond plain get and set. The constructor fills only the ChartLottNumber, so
 * every ChartBindData slot keeps its default until a caller assigns it. Clone uses
 * MemberwiseClone, which copies each field as it stands rather than rebuilding it.
 */
using System;
using System.Xml.Serialization;
using zenleNo.Classs;

namespace zenleNo.K3.Classs
{
    /// <summary>
    /// One record for position charts: a ChartLottNumber plus eight ChartBindData slots that
    /// callers fill in any order.
    /// </summary>
    public class CPositionAnaly : ICloneable
    {
        /// <summary>
        /// Backing field for LottNumb, the only member the constructor sets, so a new instance
        /// never starts with it at its default.
        /// </summary>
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

        /// <summary>
        /// This slot and the ones after it start at the ChartBindData default (null if
        /// ChartBindData is a class). Code that reads them before they are assigned must allow for
        /// that.
        /// </summary>
        private ChartBindData positonNumber;
        public ChartBindData PositonNumber
        {
            get
            {
                return positonNumber;
            }
            set
            {
                positonNumber = value;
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
        private ChartBindData oneTwoThreeRoad;
        public ChartBindData OneTwoThreeRoad
        {
            get
            {
                return oneTwoThreeRoad;
            }
            set
            {
                oneTwoThreeRoad = value;
            }
        }
        private ChartBindData divisFourMore;
        public ChartBindData DivisFourMore
        {
            get
            {
                return divisFourMore;
            }
            set
            {
                divisFourMore = value;
            }
        }
        private ChartBindData divisFiveMore;
        public ChartBindData DivisFiveMore
        {
            get
            {
                return divisFiveMore;
            }
            set
            {
                divisFiveMore = value;
            }
        }
        private ChartBindData numberRange;
        public ChartBindData NumberRange
        {
            get
            {
                return numberRange;
            }
            set
            {
                numberRange = value;
            }
        }

        /// <summary>
        /// Shallow copy: if ChartLottNumber and ChartBindData are reference types, the clone and
        /// the original share those objects, so changing one through either instance shows in both.
        /// Callers cast the returned object back to CPositionAnaly.
        /// </summary>
        public object Clone() { return this.MemberwiseClone(); }

        /// <summary>
        /// Creates the ChartLottNumber up front so LottNumb can be used at once, while the
        /// ChartBindData slots stay unset.
        /// </summary>
        public CPositionAnaly()
        {
            this.LottNumb = new ChartLottNumber();
        }
    }

    /// <summary>
    /// Combined record for K3. It shares SizeThan, SingleDoubleThan, PrimeNumberThan and SumTial
    /// with the KL10 class of the same name, and adds Spacing and ThreeForm. The namespace in scope
    /// decides which CFitsAnaly a caller gets.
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

        /// <summary>
        /// Like the other ChartBindData slots, this stays unset until assigned, because the
        /// constructor touches only LottNumb.
        /// </summary>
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
        private ChartBindData spacing;
        public ChartBindData Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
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
        private ChartBindData threeForm;
        public ChartBindData ThreeForm
        {
            get
            {
                return threeForm;
            }
            set
            {
                threeForm = value;
            }
        }
        /// <summary>
        /// Same shallow MemberwiseClone as in CPositionAnaly: field values are copied, not the
        /// objects they may point to.
        /// </summary>
        public object Clone() { return this.MemberwiseClone(); }

        /// <summary>
        /// Sets LottNumb only. An instance built here and then cloned at once gives both copies the
        /// same ChartLottNumber if it is a reference type.
        /// </summary>
        public CFitsAnaly()
        {
            this.LottNumb = new ChartLottNumber();
        }
    }
}
