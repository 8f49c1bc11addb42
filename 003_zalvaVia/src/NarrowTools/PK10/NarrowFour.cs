namespace zalvaVia.NarrowTools.PK10
{
    /// <summary>
    /// 窄化工具中的pk10四码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowFourPK10Project); the resource groups and the result are in the base class.
    /// Same filters as the 11x5 model.
    /// </summary>
    public class NarrowFour : C11X5.NarrowFour
    {
    }
}
