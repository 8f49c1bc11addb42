/*
 * Builds the game library's list of file names and then runs FilesInit with that list in place.
 * The constructor creates the list, appends the data, component, cold/heat, per-game layout, tool
 * and report file names in a fixed order, and calls FilesInit last. App.AppGameLibProject creates
 * the single instance of this class, so this work happens once, on the first read of that
 * property.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using zalvaVia.Helpwins;

namespace zalvaVia
{
    /// <summary>
    /// 游戏库应用
    /// </summary>
    public partial class AppGameLib
    {
        #region 申明
        /// <summary>
        /// A plain list reference: the setter stores whatever list it is given without copying it,
        /// and the getter returns that same list, so callers that add to it change the shared
        /// library's list.
        /// </summary>
        private List<string> mAppFileNames;
        /// <summary>
        /// 应用程序目录下所有文件的列表
        /// </summary>
        public List<string> AppFileNames
        {
            get { return mAppFileNames; }
            set { mAppFileNames = value; }
        }

        #endregion

        public AppGameLib()
        {
            #region 初始化数据列表
            if (true) {
                try {
                    AppFileNames = new List<string>();
                }
                catch (Exception ex) {
                    // If creating the list throws, the exception is passed to
                    // XGDebugScheme.MessagePush and not rethrown, so the constructor carries on to
                    // the Add calls below.
                    XGDebugScheme.MessagePush(ex);
                }
            }
            #endregion
            // Names are added in list order with no directory part; anything that reads
            // AppFileNames sees them in exactly this sequence.
            AppFileNames.Add("SSC.txt");
            AppFileNames.Add("PK10.txt");
            AppFileNames.Add("C11X5.txt");
            AppFileNames.Add("KL10.txt");
            AppFileNames.Add("K3.txt");
            AppFileNames.Add("BD11X5.txt");

            AppFileNames.Add("components.txt");

            AppFileNames.Add("Miss.hot");        //遗漏冷热路径

            AppFileNames.Add("SSC-12.ini");      //ssc类型小型
            AppFileNames.Add("SSC-50.ini");      //ssc类型大号
            AppFileNames.Add("PK10-44.ini");     //pk10类型小型
            AppFileNames.Add("PK10-50.ini");     //pk10类型大号
            AppFileNames.Add("C11X5-35.ini");    //11x5类型小号
            AppFileNames.Add("C11X5-36.ini");    //11x5类型小小型
            AppFileNames.Add("C11X5-38.ini");    //11x5类型小小小型
            AppFileNames.Add("C11X5-50.ini");    //11x5类型大号
            AppFileNames.Add("KL10-11.ini");     //欢乐十分小小型
            AppFileNames.Add("KL10-40.ini");     //欢乐十分大型
            AppFileNames.Add("K3-50.ini");        //k3
            AppFileNames.Add("WorkTools.ini");   //工具集合
            AppFileNames.Add("Report.ini");      //报告

            AppFileNames.Add("KL10-11.ini");     //欢乐十分小小型
            AppFileNames.Add("KL10-40.ini");     //欢乐十分大型
            AppFileNames.Add("K3-50.ini");        //k3
            AppFileNames.Add("BD11X5-50.ini");        //北单11x5

            // FilesInit is called last, so it runs only after every name above has been added to
            // AppFileNames.
            this.FilesInit();
        }
    }
}
