namespace zenleNo.Classs
{
    /// <summary>
    /// 走势图的标签数据
    /// </summary>
    public static class SysClass_ObvonexData
    {
        /// <summary>
        /// 时时彩走势的标签
        /// </summary>
        public static class TwSscObvonex
        {
            public const string TaiDa = "大";
            public const string TaiXiao = "小";
            public const string DanShuangDan = "单";
            public const string DanShuangShuang = "双";
            public const string ZhiShu = "质";
            public const string HeShu = "合";
            public const string LongHu_Long = "龙";
            public const string LongHu_Hu = "虎";
            public const string LongHu_He = "和";

            /// <summary>
            /// 质数(0-9中, 含1)
            /// </summary>
            public static readonly string[] PrimeNumbers = { "1", "2", "3", "5", "7" };
        }
    }
}
