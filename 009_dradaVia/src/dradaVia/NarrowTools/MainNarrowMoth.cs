/*
 * Starts the narrowing tool chosen by an ENarrowToolType value. Each value picks a tool class by
 * lottery family (SSC, PK10, 11X5, KL10, K3) and by how many numbers it handles (two to five). It
 * makes a new instance and calls its StartNarrow. No instance is kept and nothing is returned, so
 * every call starts a fresh tool.
 */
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartNarrow(ENarrowToolType narrowType)
        {
            // A new tool type must get its own case here, since no default branch reports
            // unmatched values.
            switch (narrowType)
            {
                // Null, and any value not listed here, start nothing.
                case ENarrowToolType.Null:
                    break;
                // The SSC family has tools for two through five numbers.
                case ENarrowToolType.Narrow2D_SSC:
                    new SSC.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow3D_SSC:
                    new SSC.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow4D_SSC:
                    new SSC.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow5D_SSC:
                    new SSC.FiveMethed().StartNarrow();
                    break;
                // The SSL types map to the same SSC tools as the plain SSC types. Only the two-
                // and three-number methods exist for them.
                case ENarrowToolType.Narrow2D_SSL:
                    new SSC.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow3D_SSL:
                    new SSC.ThreeMethed().StartNarrow();
                    break;
                // PK10, like SSC, has tools for two through five numbers.
                case ENarrowToolType.Narrow2D_PK10:
                    new PK10.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow3D_PK10:
                    new PK10.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow4D_PK10:
                    new PK10.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow5D_PK10:
                    new PK10.FiveMethed().StartNarrow();
                    break;
                // The 11X5 family also covers two through five numbers.
                case ENarrowToolType.Narrow2D_11X5:
                    new C11X5.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow3D_11X5:
                    new C11X5.ThreeMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow4D_11X5:
                    new C11X5.FourMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow5D_11X5:
                    new C11X5.FiveMethed().StartNarrow();
                    break;
                // KL10 has only the two- and three-number tools, so Narrow4D or Narrow5D values
                // for it, if they exist, would start nothing here.
                case ENarrowToolType.Narrow2D_KL10:
                    new KL10.TwoMethed().StartNarrow();
                    break;
                case ENarrowToolType.Narrow3D_KL10:
                    new KL10.ThreeMethed().StartNarrow();
                    break;
                // K3 has only a three-number tool.
                case ENarrowToolType.Narrow3D_K3:
                    new K3.ThreeMethed().StartNarrow();
                    break;
            }
        }
    }
}
