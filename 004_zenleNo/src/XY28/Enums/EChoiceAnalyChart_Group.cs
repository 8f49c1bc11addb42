/*
 * Holds the single chart group 综合分析, fixed at value 0.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.XY28.Enums
{
    public enum EChoiceAnalyChart_Group
    {
        [Description("综合分析")]
        ZongHe=0,
    }
}
