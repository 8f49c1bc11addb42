/*
 * Holds one record that pairs a ChartLottNumber with a set of ChartBindData values. Each value
 * sits in a private field behind a get/set property that stores and returns it with no checks or
 * conversion. The constructor leaves every field at its default value, so callers build a record
 * by creating it and then filling the properties. Clone returns a field-by-field copy made by the
 * static CloneInstance helper, so a filled record can be copied and the copy's properties
 * reassigned without changing the original's fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace zenleNo.KL10.Classs
{
    public partial class CPositionAnaly : ICloneable
    {
        /// <summary>
        /// Backing field for LottNumb; a read before any set returns the field's default value.
        /// </summary>
        private zenleNo.Classs.ChartLottNumber lottNumb;
        public zenleNo.Classs.ChartLottNumber LottNumb
        {
            // NoInlining keeps the accessor a real method call instead of letting the JIT fold it
            // into callers; the stored and returned values are the same either way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lottNumb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lottNumb = value;
            }
        }

        private zenleNo.Classs.ChartBindData positonNumber;
        public zenleNo.Classs.ChartBindData PositonNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return positonNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                positonNumber = value;
            }
        }

        private zenleNo.Classs.ChartBindData sizeThan;
        public zenleNo.Classs.ChartBindData SizeThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sizeThan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sizeThan = value;
            }
        }

        private zenleNo.Classs.ChartBindData singleDoubleThan;
        public zenleNo.Classs.ChartBindData SingleDoubleThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return singleDoubleThan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                singleDoubleThan = value;
            }
        }

        private zenleNo.Classs.ChartBindData primeNumberThan;
        public zenleNo.Classs.ChartBindData PrimeNumberThan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return primeNumberThan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                primeNumberThan = value;
            }
        }

        private zenleNo.Classs.ChartBindData oneTwoThreeRoad;
        public zenleNo.Classs.ChartBindData OneTwoThreeRoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return oneTwoThreeRoad;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                oneTwoThreeRoad = value;
            }
        }

        private zenleNo.Classs.ChartBindData divisFourMore;
        public zenleNo.Classs.ChartBindData DivisFourMore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return divisFourMore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                divisFourMore = value;
            }
        }

        private zenleNo.Classs.ChartBindData divisFiveMore;
        public zenleNo.Classs.ChartBindData DivisFiveMore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return divisFiveMore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                divisFiveMore = value;
            }
        }

        /// <summary>
        /// Implements ICloneable by passing this record to CloneInstance; the copy comes back typed
        /// as object, so callers cast it to CPositionAnaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return CloneInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CPositionAnaly()
        {
            // InitializeRuntime is static and takes no parameter, so it cannot reach this
            // instance's fields; every field keeps its default until a setter runs.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CPositionAnaly()
        {
            InitializeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneInstance(CPositionAnaly o)
        {
            // MemberwiseClone copies each field as it stands. Where a field holds a reference,
            // clone and original point at the same object, so changes made inside that object show
            // through both, while assigning a new value to a clone property leaves the original
            // alone.
            return o.MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
        }

        /// <summary>
        /// Called from the static constructor, so it runs at most once per application domain,
        /// before the first instance is created or a static member is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeType()
        {
        }
    }
}
