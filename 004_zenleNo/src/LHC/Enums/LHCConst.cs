namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩波色号码(两位文本)
    /// </summary>
    public static class ELHC
    {
        public const string Red1 = "01", Red2 = "02", Red3 = "07", Red4 = "08", Red5 = "12", Red6 = "13", Red7 = "18", Red8 = "19", Red9 = "23",
            Red10 = "24", Red11 = "29", Red12 = "30", Red13 = "34", Red14 = "35", Red15 = "40", Red16 = "45", Red17 = "46";
        public const string Bule1 = "03", Bule2 = "04", Bule3 = "09", Bule4 = "10", Bule5 = "14", Bule6 = "15", Bule7 = "20", Bule8 = "25",
            Bule9 = "26", Bule10 = "31", Bule11 = "36", Bule12 = "37", Bule13 = "41", Bule14 = "42", Bule15 = "47", Bule16 = "48";
        public const string Green1 = "05", Green2 = "06", Green3 = "11", Green4 = "16", Green5 = "17", Green6 = "21", Green7 = "22", Green8 = "27",
            Green9 = "28", Green10 = "32", Green11 = "33", Green12 = "38", Green13 = "39", Green14 = "43", Green15 = "44", Green16 = "49";
    }

    /// <summary>
    /// 波色
    /// </summary>
    public static class EColor
    {
        public const string Red = "红波", Blue = "蓝波", Green = "绿波";
    }

    /// <summary>
    /// 单双
    /// </summary>
    public static class EOddEven
    {
        public const string Odd = "单", Even = "双";
    }

    /// <summary>
    /// 大小
    /// </summary>
    public static class EBigSmall
    {
        public const string Big = "大", Small = "小";
    }
}
