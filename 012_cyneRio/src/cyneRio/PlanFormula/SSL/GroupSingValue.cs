namespace cyneRio.PlanFormula.SSL
{
    /// <summary>
    /// Values AutoGroupNumber compares with the forecast values BirthAllLottery produces.
    /// </summary>
    internal static class GroupSingValue
    {
        internal const string 大 = "大";
        internal const string 小 = "小";
        internal const string 单 = "单";
        internal const string 双 = "双";
        internal const string 质数 = "质";
        internal const string 合数 = "合";
        internal const string 质数集合 = "1235";
        internal const string 龙 = "龙";
        internal const string 虎 = "虎";
        internal const string 和 = "和";
    }

    /// <summary>
    /// Parts of the SSL choice item names (zenleNo.SSL.Enums) that AutoGroupNumber tests.
    /// </summary>
    internal static class EChoiceItemList_TeZheng
    {
        internal const string XingTaiAll = "DaXiao";
        internal const string XingTaiLoop = "DanShuang";
        internal const string XingTaiMass = "ZiHe";
        internal const string DaxiaoSum = "HeWei";
        internal const string HeWeiRuShou3 = "RuSan";
        internal const string RuShou4 = "RuSi";
        internal const string RuShou5 = "RuWu";
        internal const string WeiJiHeAsc = "Zhen";
    }

    /// <summary>
    /// Parts of the SSL 任选 choice item names that set how many hits AutoGroupNumber needs.
    /// </summary>
    internal static class EChoiceItemList_XStar
    {
        internal const string Ren2 = "RenEr";
        internal const string Ren3 = "RenSan";
        internal const string Ren4 = "RenSi";
    }
}
