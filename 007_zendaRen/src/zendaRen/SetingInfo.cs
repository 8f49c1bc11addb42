/*
 * Implements ISetingInfo as a thin layer of save/load pairs, one pair per settings area, each
 * forwarding to a static or freshly created helper. The methods return that helper's bool or
 * object unchanged. Most pairs take no arguments, so the helpers themselves decide what data is
 * written and where loaded values go. Several pairs save through one class and load through
 * another, so a change to a stored format has to be matched on both sides. The class keeps no
 * fields and needs no setup.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace zendaRen {
    /// <summary>
    /// 配置信息服务接口实现
    /// </summary>
    public partial class SetingInfo : ISetingInfo {
        # region 我的彩盒
        /// <summary>
        /// 保存我的彩盒
        /// </summary>
        /// <param name="items">ElvazaTag列表</param>
        /// <returns>成功返回true失败false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetMyBox(System.Collections.Generic.List<System.String> items) {
            // The list is handed over as given, so null or duplicate tags reach SaveMyBoxList
            // unchanged.
            return MyBoxStorage.MyBoxListStore.SaveMyBoxList(items);
        }

        /// <summary>
        /// 获取我的彩盒
        /// </summary>
        /// <returns>成功返回彩盒列表失败返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetMyBox() {
            return MyBoxStorage.MyBoxListStore.LoadMyBoxList();
        }

        /// <summary>
        /// 获取彩种索引
        /// </summary>
        /// <returns>成功返回，失败返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.String GetElvazaTag() {
            // The helper's result is cast, not converted. A null result passes through as null,
            // but an object of any other type throws InvalidCastException.
            return (System.String)XmlEntryStore.XmlEntryWriter.CreateXmlEntryId();
        }
        #endregion

        #region 软件设置
        /// <summary>
        /// 保存软件设置
        /// </summary>
        /// <returns>成功返回true失败false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetApp() {
            // Takes no data: SaveSettings gathers what it writes by itself, and LoadSettings below
            // applies what it reads in the same way.
            return AppConfigIO.SettingsXmlStorage.SaveSettings();
        }

        /// <summary>
        /// 获取软件设置
        /// </summary>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetApp() {
            return AppConfigIO.SettingsXmlStorage.LoadSettings();
        }
        #endregion

        #region 菜单记忆
        /// <summary>
        /// 菜单保存
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetMenu() {
            // The menu is written by MenuXmlBuilder but read back by ProjectMenuLoader, so both
            // must agree on the stored layout.
            return MenuXmlExport.MenuXmlBuilder.BuildMenuXml();
        }

        /// <summary>
        /// 菜单获取
        /// </summary>
        /// <returns>成功返回true失败false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetMenu() {
            return MenuLoading.ProjectMenuLoader.LoadMenus();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetQqSendPlanBet() {
            // Writing and reading this setting go through different classes, PlanSettingsExporter
            // and PlanBetSetupReader.
            return PlanSettingsXml.PlanSettingsExporter.WritePlanSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetQqSendPlanBet() {
            return PlanBetSending.PlanBetSetupReader.ApplyPlanSetup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetQqSendPlanTest() {
            // As with the pair above, saving uses PlanTestReportBuilder while loading uses
            // PlanTestSetUpLoader.
            return PlanTestReport.PlanTestReportBuilder.BuildPlanTestXml();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetQqSendPlanTest() {
            return PlanTestSettingsLoader.PlanTestSetUpLoader.ApplyPlanTestSettings();
        }

        #region 红利方案监测器设置
        /// <summary>
        /// 保存红利方案监测器设置
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetBonusPlanTest() {
            // Save and load both go through PlanTestBonus, so the stored format is kept in one
            // class.
            return SetingFiles.PlanTestBonus.SetSetting();
        }

        /// <summary>
        /// 获取红利方案监测器设置
        /// </summary>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetBonusPlanTest() {
            return SetingFiles.PlanTestBonus.GetSetting();
        }
        #endregion

        #region 输赢计算器记忆
        /// <summary>
        /// 输赢计算器记忆
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetLotteryCalc() {
            // Unlike most pairs here, save and load share LotteryPlanXmlSerializer.
            return LotteryPlanXml.LotteryPlanXmlSerializer.SaveLotteryPlan();
        }

        /// <summary>
        /// 获取输赢计算器记忆
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetLotteryCalc() {
            return LotteryPlanXml.LotteryPlanXmlSerializer.LoadLotteryPlan();
        }
        #endregion

        #region 投注方案记忆
        /// <summary>
        /// 保存投注方案记忆
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetPlan() {
            return PlanExport.PlanExporter.ExportPlan();
        }

        /// <summary>
        /// 获取投注方案记忆
        /// </summary>
        /// <param name="plans">方案布数据</param>
        /// <param name="index">方案布索引</param>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetPlan(out System.Collections.Generic.List<zenleNo.Classs.PlanItem> plans, out System.Int32 index) {
            // Since both are out parameters, the language makes TryLoadPlanItems assign plans and
            // index before any normal return, even a false one. What they hold on failure is set
            // by that helper.
            return PlanItemLoading.PlanItemLoader.TryLoadPlanItems(out plans, out index);
        }
        #endregion

        #region 联合搜索器记忆
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetPlanSearch() {
            // Both directions of the plan-search setting go through PlanSearchXmlSerializer.
            return PlanSearchXmlExport.PlanSearchXmlSerializer.BuildPlanSearchReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetPlanSearch() {
            return PlanSearchXmlExport.PlanSearchXmlSerializer.TryLoadPlanSearch();
        }
        #endregion

        #region 方案测试
        /// <summary>
        /// 保存方案测试投注记忆
        /// </summary>
        /// <param name="testItem">测试数据</param>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SetPlanTestBet(zalvaVia.PlanTestItem testItem) {
            // Saving uses PlanTestBetSet while loading uses PlanTestLoader, so a field added on
            // one side must also be handled on the other.
            return SetingFiles.PlanTestBetSet.SetSetting(testItem);
        }

        /// <summary>
        /// 获取方案测试投注投注记忆
        /// </summary>
        /// <param name="testItem">测试数据</param>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean GetPlanTestBet(zalvaVia.PlanTestItem testItem) {
            // The method returns only a bool, and testItem is the object LoadPlanTestItem is given
            // to work on.
            return BettingPlanImport.PlanTestLoader.LoadPlanTestItem(testItem);
        }
        #endregion

        #region 帮助文件加载配置获取
        /// <summary>
        /// 获取帮助文件加载配置
        /// </summary>
        /// <param name="appType">输入的配置类型Public/Default</param>
        /// <param name="xmls">输入的对象要－－IAppInfo.XmlData</param>
        /// <returns>返回帮助文件加载配置</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public zalvaVia.ClassTypes.SHelpwinAppConfig GetHelpwinAppConfig(System.String appType, System.Xml.Linq.XElement xmls) {
            // The cast requires FindAppConfig to return an SHelpwinAppConfig; any other type
            // throws. appType and xmls are passed through unchecked.
            return (zalvaVia.ClassTypes.SHelpwinAppConfig)AppUpdateParsing.UpdateConfigParser.FindAppConfig(appType, xmls);
        }
        #endregion

        #region 设置清空
        /// <summary>
        /// 设置清空
        /// </summary>
        /// <returns>成功返回TRUE，失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean EmptySetting() {
            return AppDataCleanup.AppDataCleaner.DeleteAppData();
        }
        #endregion

        #region 本地保存用户登录信息
        /// <summary>
        /// 本地保存用户登录信息
        /// </summary>
        /// <returns>成功返回TRUE失败返回FALSE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean SaveUserLoadInfo(zenleNo.Classs.SaveUserLoadItem userInfo) {
            // A new UserLoadReader is made for every call, so no reader state is shared between
            // saving and loading.
            return new UserLoad.UserLoadReader().TrySaveUserLoad(userInfo);
        }

        /// <summary>
        /// 获取本地用户登录信息
        /// </summary>
        /// <returns>成功返回本地登录信息，失败返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public zenleNo.Classs.SaveUserLoadItem GetUserLoadInfo() {
            return new UserLoad.UserLoadReader().LoadUserLoadItem();
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetingInfo() {
        }
    }
}
