namespace zalvaVia.NarrowTools.PK10
{
    /// <summary>
    /// 窄化工具中的pk10三码项目: the filters that dradaVia's NarrowFormatData fills and its narrow
    /// method reads (App.NarrowThreePK10Project); the resource groups and the result are in the base class.
    /// Same filters as the 11x5 model.
    /// </summary>
    public class NarrowThree : C11X5.NarrowThree
    {
    }
}
