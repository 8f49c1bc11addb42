/*
 * Mutable container grouping an app type, an error message and three update records; AppUpdate and
 * BaseUpdate share the AppUpdateInfo shape, while ImgUpdate carries a tag instead of a version.
 */
namespace zalvaVia.ClassTypes
{
    public class SHelpwinAppConfig
    {
        private string appType;
        public string AppType { get { return appType; } set { appType = value; } }
        private string errorMessage;
        public string ErrorMessage { get { return errorMessage; } set { errorMessage = value; } }
        /// <summary>
        /// All three nested records stay null until assigned, since no constructor creates them.
        /// </summary>
        private AppUpdateInfo appUpdate;
        public AppUpdateInfo AppUpdate { get { return appUpdate; } set { appUpdate = value; } }
        private ItemUpdateInfo imgUpdate;
        public ItemUpdateInfo ImgUpdate { get { return imgUpdate; } set { imgUpdate = value; } }
        private AppUpdateInfo baseUpdate;
        public AppUpdateInfo BaseUpdate { get { return baseUpdate; } set { baseUpdate = value; } }
    }
}
