namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 计算赔率用
    /// </summary>
    public struct SLotteryCalculator
    {
        /// <summary>
        /// Because this is a struct, each assignment or collection read yields a copy, so setting a
        /// property on that copy leaves the stored value unchanged. By default every amount is zero
        /// and iusse is null.
        /// </summary>
        public string iusse { get; set; }
        /// <summary>
        /// 玩法赔率
        /// </summary>
        public double multiple { get; set; }
        /// <summary>
        /// 投注金额
        /// </summary>
        public double investment { get; set; }
        /// <summary>
        /// 投注总额
        /// </summary>
        public double allInvestment { get; set; }
        /// <summary>
        /// 预期盈利
        /// </summary>
        public double profit { get; set; }
        /// <summary>
        /// 获取盈利
        /// </summary>
        public double getProfit { get; set; }
        /// <summary>
        /// 如果开出该号码需要返还
        /// </summary>
        public double repay { get; set; }

    }
}
