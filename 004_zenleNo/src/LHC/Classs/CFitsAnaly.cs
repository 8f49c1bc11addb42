/*
 * Holds one record that pairs a ChartLottNumber with ChartBindData values whose names fall into
 * Code, Tail and Sum groups plus ThreeForm. Each value is stored in a private field behind a
 * get/set property with no checks or conversion. A new instance has every field at its default,
 * and callers fill it through the setters. Clone yields a field-by-field copy from CloneInstance,
 * so a caller can duplicate a filled record and reassign properties on the duplicate without
 * touching the original's fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace zenleNo.LHC.Classs
{
    public partial class CFitsAnaly : ICloneable
    {
        /// <summary>
        /// Backing field for LottNumb. The record keeps no link between it and the ChartBindData
        /// fields, so setting a new number does not update them.
        /// </summary>
        private zenleNo.Classs.ChartLottNumber lottNumb;
        public zenleNo.Classs.ChartLottNumber LottNumb
        {
            // NoInlining keeps each accessor a real call; reads and writes behave the same as on a
            // plain field.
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

        private zenleNo.Classs.ChartBindData codeColor;
        public zenleNo.Classs.ChartBindData CodeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return codeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                codeColor = value;
            }
        }

        private zenleNo.Classs.ChartBindData codeSize;
        public zenleNo.Classs.ChartBindData CodeSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return codeSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                codeSize = value;
            }
        }

        private zenleNo.Classs.ChartBindData codeSingleDouble;
        public zenleNo.Classs.ChartBindData CodeSingleDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return codeSingleDouble;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                codeSingleDouble = value;
            }
        }

        private zenleNo.Classs.ChartBindData tailSize;
        public zenleNo.Classs.ChartBindData TailSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tailSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tailSize = value;
            }
        }

        private zenleNo.Classs.ChartBindData tailSingleDouble;
        public zenleNo.Classs.ChartBindData TailSingleDouble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tailSingleDouble;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tailSingleDouble = value;
            }
        }

        /// <summary>
        /// SumSize and SumSingleDouble share names with properties of the KL8 CAllSeeAnaly record,
        /// but they are separate fields of this class with no shared state.
        /// </summary>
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

        private zenleNo.Classs.ChartBindData threeForm;
        public zenleNo.Classs.ChartBindData ThreeForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return threeForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                threeForm = value;
            }
        }

        /// <summary>
        /// Returns the shallow copy as object; callers cast it back to CFitsAnaly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return CloneInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CFitsAnaly()
        {
            // InitializeRuntime is static and its body is empty, so construction changes no field.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CFitsAnaly()
        {
            InitializeType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneInstance(CFitsAnaly o)
        {
            // Where a field holds a reference, clone and original share that object, so edits made
            // inside it appear in both.
            return o.MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
        }

        /// <summary>
        /// Runs once per application domain, from the static constructor, before the type is first
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeType()
        {
        }
    }
}
