// Text and constant holders of ixdaDex that are not in the repository: their files call them by
// name only. The values are written from the names and the callers (labels, tips, tags); a tag
// only has to stay distinct and equal between the XAML that sets it and the code that reads it.
namespace ixdaDex
{
    /// <summary>Tips of ViewTools/LotterySplitTemplate; NumberCount103 is the number separator.</summary>
    internal static class AppMishs
    {
        internal const string AppWordsWidgetLotterySplitTemplateKeyPastingProcessingFail101 = "粘贴失败";
        internal const string AppWordsWidgetLotterySplitTemplateKeyCopyingProcessingFail102 = "复制失败";
        internal const string AppWordsWidgetLotterySplitTemplateKeyNumberCount103 = ",";
        internal const string AppWordsWidgetLotterySplitTemplateKeyResourceDataIsNull203 = "号码数据不足";
    }

    /// <summary>Texts, button tags and the start argument of ViewLogin/LoginPanel.</summary>
    internal static class LoginPanelManth
    {
        /// <summary>Name of the loading image in the advert file.</summary>
        internal const string LoadingPanel_Load = "LoadingPanel";
        internal const string LoadingPanel_UpdateCS = "正在检测更新...";
        /// <summary>Start argument: the program was started by the updater.</summary>
        internal const string Load_StartLoader = "-StartLoader";
        internal const string LoadingPanel_DownLoad = "DownLoad";
        internal const string Load_OpenAgain = "OpenAgain";
        internal const string LoadingPanel_Update = "更新";
        internal const string LoadingPanel_Ingglodd = "忽略";
        internal const string LoadingPanel_OpenNrver = "发现新版本";
        /// <summary>Arguments of the update helper: the update address and this program's path.</summary>
        internal const string LoadingPanel_OpenGame = "\"{0}\" \"{1}\"";
    }

    /// <summary>Visibility values as the bound string properties take them.</summary>
    internal static class ConstVar
    {
        internal const string VisibilityVisible = "Visible";
        internal const string VisibilityCollapsed = "Collapsed";
    }

    /// <summary>Button tags of ViewMenu/PlanTest (x:Static in its XAML).</summary>
    public static class ConstNavPhone
    {
        public const string PhonePlanTestQQ = "PhonePlanTestQQ";
        public const string PhonePlanTestQQList = "PhonePlanTestQQList";
        public const string PhonePlanTestBonus = "PhonePlanTestBonus";
    }

    /// <summary>Name of the advert image of ViewPlanTest/MainPanel.</summary>
    internal static class Extensions
    {
        internal const string ADV3 = "ADV3";
    }
}

namespace ixdaDex.Config
{
    /// <summary>Tips of ViewMenu/Plan.</summary>
    internal static class Language
    {
        internal const string AB000089 = "操作失败";
        internal const string AB000137 = "发送失败";
        internal const string AB000174 = "没有可导出的方案";
        internal const string AB000175 = "没有勾选要发送的方案";
        internal const string AB000176 = "发送列表中没有要发送的对象";
        internal const string AB000220 = "已复制到剪贴板";
        internal const string AB000314 = "发送完成";
    }
}
