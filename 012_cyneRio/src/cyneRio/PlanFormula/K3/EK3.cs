namespace cyneRio.PlanFormula.K3
{
    /// <summary>
    /// Texts AutoGroupNumber compares: parts of the K3 choice item names (zenleNo.K3.Enums) and
    /// the forecast values BirthAllLottery produces.
    /// </summary>
    internal static class EK3
    {
        internal const string S3Same = "RenEr";
        internal const string Ex4Color = "QianSan";
        internal const string Ex2Sum = "HeZhi";
        internal const string Xn3 = "ZouSanZouLui";
        internal const string StUp = "DanShuang";
        internal const string St = "ZiHe";
        internal const string four = "RuSi";
        internal const string three = "RuWu";
        internal const string Big = "大";
        internal const string Small = "小";
        internal const string Even = "双";
        internal const string Odd = "单";
        internal const string Zhi = "质";
        internal const string He = "合";
        internal const string Leopard = "豹子";
        internal const string SecLeopard = "对子";
        internal const string SixLink = "无";
    }

    /// <summary>
    /// The K3 choice item name part AutoGroupNumber.RenXianDanMa tests for one hit.
    /// </summary>
    internal static class Etk
    {
        internal const string QUSWZ = "RenYi";
    }
}
