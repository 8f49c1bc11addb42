using System;
using System.Configuration;
using System.IO;

namespace zalvaVia.Helpwins
{
    /// <summary>
    /// 辅助性窗体路径计算: the program's files and folders, all in its own folder under the user's
    /// application-data folder (folder paths end with a separator: callers append file names), and
    /// the server address, read from the appSettings key SerAddress of the program's config. The
    /// file and folder names are this build's own.
    /// </summary>
    public class AppFilePath
    {
        /// <summary>
        /// Taken by every reader and writer of these files.
        /// </summary>
        public object _HelpwinFileLock { get; } = new object();

        /// <summary>
        /// 服务器地址 (SerAddress setting; null when the config has none).
        /// </summary>
        public string _SerAddress { get; } = ConfigurationManager.AppSettings["SerAddress"];

        /// <summary>
        /// 网站地址: the server address until the address look-up sets it.
        /// </summary>
        public string _WebAppUri { get; set; }

        /// <summary>
        /// 远程配置文件地址
        /// </summary>
        public string _AppConfigAddress => _WebAppUri + "AppConfig.xml";

        public string _ApplicationData { get; } = ProgramFolder(Environment.SpecialFolder.ApplicationData);

        public string _MyDocuments { get; } = ProgramFolder(Environment.SpecialFolder.MyDocuments);

        public string _AppFilePath => _ApplicationData + "App.xml";
        public string _HelpwinFilePath => _ApplicationData + "Helpwin.xml";
        public string _UserLoadInfo => _ApplicationData + "UserLoad.xml";
        public string _MenuFilePath => _ApplicationData + "Menu.xml";
        public string _MyBoxFilePath => _ApplicationData + "MyBox.xml";
        public string _LotteryDataFilePath => _ApplicationData + "LotteryData.xml";
        public string _LotteryCalcFilePath => _ApplicationData + "LotteryCalc.xml";
        public string _PlanSearchFilePath => _ApplicationData + "PlanSearch.xml";
        public string _PlanBetListFilePath => _ApplicationData + "PlanBetList.xml";
        public string _BonusPlanTestFilePath => _ApplicationData + "BonusPlanTest.xml";
        public string _QQSendSetPlanTestFilePath => _ApplicationData + "QQSendSetPlanTest.xml";
        public string _QQSendSetPlanBetFilePath => _ApplicationData + "QQSendSetPlanBet.xml";

        public string _PlanBetItemFolderPath => _ApplicationData + "PlanBetItem" + Path.DirectorySeparatorChar;
        public string _PlanTestItemFolderPath => _ApplicationData + "PlanTestItem" + Path.DirectorySeparatorChar;
        public string _PlanTestCacheFolderPath => _ApplicationData + "PlanTestCache" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Advert files (the JSON lists elreTra.Base reads).
        /// </summary>
        public string _AdvMainFilePath => _ApplicationData + "AdvMain.dat";
        public string _AdvTitleFilePath => _ApplicationData + "AdvTitle.dat";
        public string _AdvTipFilePath => _ApplicationData + "AdvTip.dat";
        public string _AdvLeftFilePath => _ApplicationData + "AdvLeft.dat";
        public string _VoviteFilePath => _ApplicationData + "Vovite.dat";
        public string _FormulaGifFilePath => _ApplicationData + "FormulaGif.dat";

        public AppFilePath()
        {
            _WebAppUri = _SerAddress;
        }

        private static string ProgramFolder(Environment.SpecialFolder folder)
        {
            return Path.Combine(Environment.GetFolderPath(folder), "LotteryAnalysis") + Path.DirectorySeparatorChar;
        }
    }
}
