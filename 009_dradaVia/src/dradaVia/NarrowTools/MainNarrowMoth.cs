namespace dradaVia.NarrowTools
{
    using zenleNo.Enums;    
    using dradaVia.NarrowTools.PK10;
    using dradaVia.NarrowTools.C11X5;
    using dradaVia.NarrowTools.KL10;
    using System.Runtime.CompilerServices;
    using dradaVia.NarrowTools.K3;

    internal class MainNarrowMoth
    {
        /// <summary>
        /// Each case builds a new tool instance and starts it, so repeated calls never share state
        /// between runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartNarrow(ENarrowToolType narrowType)
        {
            switch (narrowType)
            {
                // None, and any value not listed here, start nothing.
                case ENarrowToolType.None:
                    break;
                case ENarrowToolType.SSCTwoMethed:
                    new SSC.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.SSCThreeMethed:
                    new SSC.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.SSCFourMethed:
                    new SSC.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.SSCFiveMethed:
                    new SSC.FiveMethed().StartNarrow();
                    break;
                // The CQSSC types map to the same SSC tools as the plain SSC types. Only the two-
                // and three-number methods exist for them.
                case ENarrowToolType.CQSSCTwoMethed:
                    new SSC.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.CQSSCThreeMethed:
                    new SSC.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.PK10TwoMethed:
                    new PK10.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.PK10ThreeMethed:
                    new PK10.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.PK10FourMethed:
                    new PK10.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.PK10FiveMethed:
                    new PK10.FiveMethed().StartNarrow();
                    break;
                case ENarrowToolType.C11X5TwoMethed:
                    new C11X5.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.C11X5ThreeMethed:
                    new C11X5.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.C11X5FourMethed:
                    new C11X5.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.C11X5FiveMethed:
                    new C11X5.FiveMethed().StartNarrow();
                    break;
                case ENarrowToolType.KL10TwoMethed:
                    new KL10.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.KL10ThreeMethed:
                    new KL10.ThreeMethed().StartNarrow();
                    break;
                // K3 has only a three-number method, and KL10 has no four- or five-number method.
                // A value added to the enum needs its own case here or it silently does nothing.
                case ENarrowToolType.K3ThreeMethed:
                    new K3.ThreeMethed().StartNarrow();
                    break;
            }
        }
    }
}
