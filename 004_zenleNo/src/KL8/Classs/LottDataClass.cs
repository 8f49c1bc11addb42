/*
 * Defines two unrelated record types, each pairing a ChartLottNumber with ChartBindData values
 * through plain get/set properties that store and return values unchanged. CAllSeeAnaly carries a
 * larger group of ChartBindData values, and CAllChart carries a single one named LottNumbHash.
 * Both follow the same lifecycle: the constructor runs a static instance hook with an empty body
 * and leaves every field at its default, callers then fill the fields through the setters, and
 * Clone hands back a shallow field-by-field copy from the static CloneInstance helper. The two
 * classes share no state, and each static constructor runs its own empty type hook once.
 */
using System;
using System.Runtime.CompilerServices;

namespace zenleNo.KL8.Classs
{
    public partial class CAllSeeAnaly : ICloneable
    {
        /// <summary>
        /// Backing field for CAllSeeAnaly.LottNumb. CAllChart below keeps its own field of the same
        /// name, so setting one record's number never changes the other's.
        /// </summary>
        private zenleNo.Classs.ChartLottNumber lottNumb;
        public zenleNo.Classs.ChartLottNumber LottNumb
        {
            // NoInlining keeps each accessor a real call. The setter stores any value it is given,
            // including null where the property type allows it.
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

        private zenleNo.Classs.ChartBindData sumSize;
        public zenleNo.Classs.ChartBindData SumSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sumSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sumSize = value;
            }
        }

        private zenleNo.Classs.ChartBindData sumSingleDouble;
        public zenleNo.Classs.ChartBindData SumSingleDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sumSingleDouble;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sumSingleDouble = value;
            }
        }

        private zenleNo.Classs.ChartBindData sumNumberAdd;
        public zenleNo.Classs.ChartBindData SumNumberAdd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sumNumberAdd;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sumNumberAdd = value;
            }
        }

        private zenleNo.Classs.ChartBindData sumTial;
        public zenleNo.Classs.ChartBindData SumTial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sumTial;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sumTial = value;
            }
        }

        private zenleNo.Classs.ChartBindData topDown;
        public zenleNo.Classs.ChartBindData TopDown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return topDown;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                topDown = value;
            }
        }

        private zenleNo.Classs.ChartBindData singleDouble;
        public zenleNo.Classs.ChartBindData SingleDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return singleDouble;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                singleDouble = value;
            }
        }

        /// <summary>
        /// Clone delegates to CloneInstance and returns the copy as object, which callers cast back
        /// to CAllSeeAnaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return CloneInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CAllSeeAnaly()
        {
            // The instance hook is static and its body is empty, so a new record starts with every
            // field at its default.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CAllSeeAnaly()
        {
            InitializeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneInstance(CAllSeeAnaly o)
        {
            // Shallow copy: fields holding references end up shared by clone and original, so
            // edits inside a shared object are seen through both.
            return o.MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
        }

        /// <summary>
        /// Runs once, from the static constructor, before first use of the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeType()
        {
        }
    }

    public partial class CAllChart : ICloneable
    {
        private zenleNo.Classs.ChartLottNumber lottNumb;
        public zenleNo.Classs.ChartLottNumber LottNumb
        {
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

        /// <summary>
        /// Set only through its own setter; nothing in this class derives it from lottNumb, so the
        /// two stay in step only if the caller sets both.
        /// </summary>
        private zenleNo.Classs.ChartBindData lottNumbHash;
        public zenleNo.Classs.ChartBindData LottNumbHash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lottNumbHash;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lottNumbHash = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Same pattern as CAllSeeAnaly.Clone: a shallow copy from CloneInstance, typed as
            // object.
            return CloneInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CAllChart()
        {
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CAllChart()
        {
            InitializeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneInstance(CAllChart o)
        {
            // Copies both fields as they stand. A clone whose LottNumb is later reassigned still
            // holds the original's LottNumbHash unless that is reassigned too.
            return o.MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeType()
        {
        }
    }
}
