// Text constants of kwMain (missing from the first commit), written as the sibling panels write
// theirs (EditUserInfo's prompts and box titles; the advert entry name as AvderBorder names its own).
namespace kwConst
{
    /// <summary>
    /// 登录提示
    /// </summary>
    internal static class kwDialogText
    {
        internal const string USER_NAME_NULL = "请检查您输入的邮箱地址";

        internal const string USER_PASSWORD_NULL = "请检查您输入的密码";
    }

    /// <summary>
    /// 对话框标题
    /// </summary>
    internal static class kwBaseTextDialog
    {
        internal const string KW_WARN = "提示";
    }

    /// <summary>
    /// 广告图片名
    /// </summary>
    internal static class WordTemplates
    {
        /// <summary>
        /// The loading screen's entry in the main advert file (AvderBorder reads "退出窗口" there).
        /// </summary>
        internal const string ADV_LOAD_IMAGE_PATH = "加载窗口";
    }
}
