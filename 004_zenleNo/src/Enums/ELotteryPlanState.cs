using System.ComponentModel;

namespace zenleNo.Enums
{
    /// <summary>
    /// Values follow declaration order: Wait 0, Win 1, Loss 2, Cancel 3. The Description text is
    /// the label screens show for each state.
    /// </summary>
    public enum ELotteryPlanState
    {
        /// <summary>
        /// 待开奖
        /// </summary>
        [Description("待开奖")]
        Wait, 
        
        /// <summary>
        /// 已中奖
        /// </summary>
        [Description("已中奖")]
        Win,
        
        /// <summary>
        /// 未中奖
        /// </summary>
        [Description("未中奖")]
        Loss,
        
        /// <summary>
        /// 已撤消
        /// </summary>
        [Description("已撤消")]
        Cancel
    }
}
