/*
 * Holds one shared instance of each feature object: the game library, the application core, the
 * menu features, plan search, lottery calculation, the helper-window path object, and the
 * narrowing tools for each game family. Every instance is reached only through a static property
 * of App, so all callers get the same object for the life of the program. Each getter creates its
 * object on the first read and returns the stored one on every later read. None of the getters
 * reads another property, so they can be called in any order. Reading AppGameLibProject first
 * builds the file-name list and then runs FilesInit, through the AppGameLib constructor.
 */
using System.Windows;
using zalvaVia.Helpwins;
using zalvaVia.NarrowTools.SSC;

namespace zalvaVia
{
    /// <summary>
    /// App is never instantiated for its state; all its members are static, so App.XxxProject is
    /// the single access point the rest of the program uses for each feature object.
    /// </summary>
    public class App
    {
        #region 申明
        /// <summary>
        /// Stays null until AppGameLibProject is first read; nothing in this class sets it back to
        /// null, so once built the game library lives until the program exits.
        /// </summary>
        private static AppGameLib mAppGameLibProject;
        /// <summary>彩种游戏库
        /// </summary>
        public static AppGameLib AppGameLibProject
        {
            get {
                // The null test is the only thing that triggers creation, so the first caller pays
                // the construction cost. For AppGameLib that cost covers filling AppFileNames and
                // running FilesInit inside its constructor.
                if (mAppGameLibProject == null) {
                    mAppGameLibProject = new AppGameLib();
                }
                // Every later read returns this same object, so a change one caller makes to it,
                // such as assigning a new AppFileNames list, is seen by every other caller.
                return mAppGameLibProject; 
            }
        }

        /// <summary>
        /// 应用程序核心
        /// </summary>
        private static AppCore mAppCoreProject;
        /// <summary>应用程序核心
        /// </summary>
        public static AppCore AppCoreProject
        {
            // AppCore follows the same create-on-first-read rule; any read of this property, even
            // to check a single member, builds the core if it does not exist yet.
            get {
                if (mAppCoreProject == null) {
                    mAppCoreProject = new AppCore();
                }
                return mAppCoreProject; 
            }
        }

        /// <summary>
        /// 冷热值功能项目
        /// </summary>
        private static MenuColdHeat mColdHeatProject;
        /// <summary>
        /// 冷热值功能项目
        /// </summary>
        public static MenuColdHeat ColdHeatProject
        {
            // The menu feature objects from here down are deferred the same way, so a feature the
            // user never opens never has its constructor run.
            get
            {
                if (mColdHeatProject == null)
                {
                    mColdHeatProject = new MenuColdHeat();
                }
                return mColdHeatProject;
            }
        }

        /// <summary>
        /// 遗漏值功能项目
        /// </summary>
        private static MenuMissing mMissingProject;
        /// <summary>
        /// 遗漏值功能项目
        /// </summary>
        public static MenuMissing MissingProject
        {
            // Independent of ColdHeatProject: each menu feature has its own backing field, and
            // creating one does not create any other.
            get
            {
                if (mMissingProject == null)
                {
                    mMissingProject = new MenuMissing();
                }
                return mMissingProject;
            }
        }

        /// <summary>
        /// 指标走势功能项目
        /// </summary>
        private static MenuIndexTrend mIndexTrendProject;
        /// <summary>
        /// 指标走势功能项目
        /// </summary>
        public static MenuIndexTrend IndexTrendProject
        {
            // The first read constructs MenuIndexTrend; from then on the getter is only a field
            // read.
            get
            {
                if (mIndexTrendProject == null)
                {
                    mIndexTrendProject = new MenuIndexTrend();
                }
                return mIndexTrendProject;
            }
        }

        /// <summary>
        /// 指标统计功能项目
        /// </summary>
        private static MenuIndexSum mIndexSumProject;
        /// <summary>
        /// 指标统计功能项目
        /// </summary>
        public static MenuIndexSum IndexSumProject
        {
            // Same pattern for MenuIndexSum; its field stays null until this getter is first
            // called.
            get
            {
                if (mIndexSumProject == null)
                {
                    mIndexSumProject = new MenuIndexSum();
                }
                return mIndexSumProject;
            }
        }

        /// <summary>
        /// 方案功能项目
        /// </summary>
        private static MenuPlan mPlanProject;
        /// <summary>
        /// 方案功能项目
        /// </summary>
        public static MenuPlan PlanProject
        {
            // Returns the one shared MenuPlan, so plan state set by one caller is visible to all
            // others.
            get
            {
                if (mPlanProject == null)
                {
                    mPlanProject = new MenuPlan();
                }
                return mPlanProject;
            }
        }


        /// <summary>
        /// 方案试验功能项目
        /// </summary>
        private static MenuPlanTest mPlanTestProject;
        /// <summary>
        /// 方案试验功能项目
        /// </summary>
        public static MenuPlanTest PlanTestProject
        {
            // MenuPlanTest is a separate type with its own field, so the plan-test object is a
            // different instance from the one PlanProject returns.
            get
            {
                if (mPlanTestProject == null)
                {
                    mPlanTestProject = new MenuPlanTest();
                }
                return mPlanTestProject;
            }
        }

        /// <summary>
        /// 窄化工具功能项目
        /// </summary>
        private static MenuNarrowTool mNarrowToolProject;
        /// <summary>
        /// 窄化工具功能项目
        /// </summary>
        public static MenuNarrowTool NarrowToolProject
        {
            // Only this getter creates the narrowing-tool menu object, not the per-game narrowing
            // objects further down; each of those is created separately on its own first read.
            get
            {
                if (mNarrowToolProject == null)
                {
                    mNarrowToolProject = new MenuNarrowTool();
                }
                return mNarrowToolProject;
            }
        }

        /// <summary>
        /// 杀遗失对功能项目
        /// </summary>
        private static MenuAllSee mAllSeeProject;
        /// <summary>
        /// 杀遗失对功能项目
        /// </summary>
        public static MenuAllSee AllSeeProject
        {
            // Lazily builds the MenuAllSee instance on the first read and keeps it for later
            // reads.
            get
            {
                if (mAllSeeProject == null)
                {
                    mAllSeeProject = new MenuAllSee();
                }
                return mAllSeeProject;
            }
        }


        /// <summary>
        /// 计划检索功能项目
        /// </summary>
        private static PlanSearch mPlanSearchProject;
        /// <summary>
        /// 计划检索功能项目
        /// </summary>
        public static PlanSearch PlanSearchProject
        {
            // PlanSearch, LotteryCalc and AppFilePath lack the Menu prefix but follow the same
            // one-instance, create-on-first-read rule.
            get
            {
                if (mPlanSearchProject == null)
                {
                    mPlanSearchProject = new PlanSearch();
                }
                return mPlanSearchProject;
            }
        }

        /// <summary>
        /// 彩票计算功能项目
        /// </summary>
        private static LotteryCalc mLotteryCalcProject;
        /// <summary>
        /// 彩票计算功能项目
        /// </summary>
        public static LotteryCalc LotteryCalcProject
        {
            // The first read constructs LotteryCalc; later reads hand back the stored instance
            // unchanged.
            get
            {
                if (mLotteryCalcProject == null)
                {
                    mLotteryCalcProject = new LotteryCalc();
                }
                return mLotteryCalcProject;
            }
        }
        /// <summary>
        /// 辅助性窗体路径计算
        /// </summary>
        private static AppFilePath mHelpwinPathProject;
        /// <summary>
        /// 辅助性窗体路径计算
        /// </summary>
        public static AppFilePath HelpwinPathProject
        {
            // The AppFilePath instance is held here so every helper window shares one path object,
            // not a new one per window.
            get {
                if (mHelpwinPathProject == null) {
                    mHelpwinPathProject = new AppFilePath();
                }
                return mHelpwinPathProject;
            }
        }

        /// <summary>
        /// 窄化工具中的ssc二码项目
        /// </summary>
        private static NarrowTwo mNarrowTwoSSCProject;
        /// <summary>
        /// 窄化工具中的ssc二码项目
        /// </summary>
        public static NarrowTwo NarrowTwoSSCProject
        {
            // The SSC narrowing types are written by simple name because their namespace is
            // imported at the top of this file.
            get {
                if (mNarrowTwoSSCProject == null) {
                    mNarrowTwoSSCProject = new NarrowTwo();
                }
                return mNarrowTwoSSCProject;
            }
        }

        /// <summary>
        /// 窄化工具中的ssc三码项目
        /// </summary>
        private static NarrowThree mNarrowThreeSSCProject;
        /// <summary>
        /// 窄化工具中的ssc三码项目
        /// </summary>
        public static NarrowThree NarrowThreeSSCProject
        {
            // SSC three-code narrowing object, built on the first read and shared from then on.
            get
            {
                if (mNarrowThreeSSCProject == null)
                {
                    mNarrowThreeSSCProject = new NarrowThree();
                }
                return mNarrowThreeSSCProject;
            }
        }

        /// <summary>
        /// 窄化工具中的ssc四码项目
        /// </summary>
        private static NarrowFour mNarrowFourSSCProject;
        /// <summary>
        /// 窄化工具中的ssc四码项目
        /// </summary>
        public static NarrowFour NarrowFourSSCProject
        {
            // SSC four-code narrowing object; its field is separate from the three-code and
            // five-code ones, so creating one leaves the others null.
            get
            {
                if (mNarrowFourSSCProject == null)
                {
                    mNarrowFourSSCProject = new NarrowFour();
                }
                return mNarrowFourSSCProject;
            }
        }

        /// <summary>
        /// 窄化工具中的ssc五码项目
        /// </summary>
        private static NarrowFive mNarrowFiveSSCProject;
        /// <summary>
        /// 窄化工具中的ssc五码项目
        /// </summary>
        public static NarrowFive NarrowFiveSSCProject
        {
            // SSC five-code narrowing object, the last of the four SSC entries this class exposes.
            get
            {
                if (mNarrowFiveSSCProject == null)
                {
                    mNarrowFiveSSCProject = new NarrowFive();
                }
                return mNarrowFiveSSCProject;
            }
        }


        /// <summary>
        /// 窄化工具中的pk10二码项目
        /// </summary>
        private static zalvaVia.NarrowTools.PK10.NarrowTwo mNarrowTwoPK10Project;
        /// <summary>
        /// 窄化工具中的pk10二码项目
        /// </summary>
        public static zalvaVia.NarrowTools.PK10.NarrowTwo NarrowTwoPK10Project
        {
            get
            {
                if (mNarrowTwoPK10Project == null)
                {
                    // The PK10, C11X5, KL10 and K3 narrowing types share class names with the SSC
                    // ones in zalvaVia.NarrowTools.SSC, which is imported. They must be fully
                    // qualified here, or the name would resolve to the SSC class.
                    mNarrowTwoPK10Project = new zalvaVia.NarrowTools.PK10.NarrowTwo();
                }
                // Although it shares the simple name NarrowTwo with the SSC type, this is a
                // different class in a different field, so the SSC and PK10 two-code objects are
                // always separate instances.
                return mNarrowTwoPK10Project;
            }
        }

        /// <summary>
        /// 窄化工具中的pk10三码项目
        /// </summary>
        private static zalvaVia.NarrowTools.PK10.NarrowThree mNarrowThreePK10Project;
        /// <summary>
        /// 窄化工具中的pk10三码项目
        /// </summary>
        public static zalvaVia.NarrowTools.PK10.NarrowThree NarrowThreePK10Project
        {
            // PK10 three-code object, created on the first read of this property only.
            get
            {
                if (mNarrowThreePK10Project == null)
                {
                    mNarrowThreePK10Project = new zalvaVia.NarrowTools.PK10.NarrowThree();
                }
                return mNarrowThreePK10Project;
            }
        }

        /// <summary>
        /// 窄化工具中的pk10四码项目
        /// </summary>
        private static zalvaVia.NarrowTools.PK10.NarrowFour mNarrowFourPK10Project;
        /// <summary>
        /// 窄化工具中的pk10四码项目
        /// </summary>
        public static zalvaVia.NarrowTools.PK10.NarrowFour NarrowFourPK10Project
        {
            // PK10 four-code object; same create-once-and-return pattern as the other PK10
            // getters.
            get
            {
                if (mNarrowFourPK10Project == null)
                {
                    mNarrowFourPK10Project = new zalvaVia.NarrowTools.PK10.NarrowFour();
                }
                return mNarrowFourPK10Project;
            }
        }

        /// <summary>
        /// 窄化工具中的pk10五码项目
        /// </summary>
        private static zalvaVia.NarrowTools.PK10.NarrowFive mNarrowFivePK10Project;
        /// <summary>
        /// 窄化工具中的pk10五码项目
        /// </summary>
        public static zalvaVia.NarrowTools.PK10.NarrowFive NarrowFivePK10Project
        {
            // PK10 five-code object, the last of the four PK10 entries.
            get
            {
                if (mNarrowFivePK10Project == null)
                {
                    mNarrowFivePK10Project = new zalvaVia.NarrowTools.PK10.NarrowFive();
                }
                return mNarrowFivePK10Project;
            }
        }


        /// <summary>
        /// 窄化工具中的11x5二码项目
        /// </summary>
        private static zalvaVia.NarrowTools.C11X5.NarrowTwo mNarrowTwo11X5Project;
        /// <summary>
        /// 窄化工具中的11x5二码项目
        /// </summary>
        public static zalvaVia.NarrowTools.C11X5.NarrowTwo NarrowTwo11X5Project
        {
            // The C11X5 family exposes the same two- to five-code set as SSC and PK10, each in its
            // own field.
            get
            {
                if (mNarrowTwo11X5Project == null)
                {
                    mNarrowTwo11X5Project = new zalvaVia.NarrowTools.C11X5.NarrowTwo();
                }
                return mNarrowTwo11X5Project;
            }
        }

        /// <summary>
        /// 窄化工具中的11x5三码项目
        /// </summary>
        private static zalvaVia.NarrowTools.C11X5.NarrowThree mNarrowThree11X5Project;
        /// <summary>
        /// 窄化工具中的11x5三码项目
        /// </summary>
        public static zalvaVia.NarrowTools.C11X5.NarrowThree NarrowThree11X5Project
        {
            // C11X5 three-code object, constructed on the first read and kept.
            get
            {
                if (mNarrowThree11X5Project == null)
                {
                    mNarrowThree11X5Project = new zalvaVia.NarrowTools.C11X5.NarrowThree();
                }
                return mNarrowThree11X5Project;
            }
        }

        /// <summary>
        /// 窄化工具中的11x5四码项目
        /// </summary>
        private static zalvaVia.NarrowTools.C11X5.NarrowFour mNarrowFour11X5Project;
        /// <summary>
        /// 窄化工具中的11x5四码项目
        /// </summary>
        public static zalvaVia.NarrowTools.C11X5.NarrowFour NarrowFour11X5Project
        {
            // C11X5 four-code object; not created until this getter runs.
            get
            {
                if (mNarrowFour11X5Project == null)
                {
                    mNarrowFour11X5Project = new zalvaVia.NarrowTools.C11X5.NarrowFour();
                }
                return mNarrowFour11X5Project;
            }
        }

        /// <summary>
        /// 窄化工具中的11x5五码项目
        /// </summary>
        private static zalvaVia.NarrowTools.C11X5.NarrowFive mNarrowFive11X5Project;
        /// <summary>
        /// 窄化工具中的11x5五码项目
        /// </summary>
        public static zalvaVia.NarrowTools.C11X5.NarrowFive NarrowFive11X5Project
        {
            // C11X5 five-code object, the last C11X5 entry.
            get
            {
                if (mNarrowFive11X5Project == null)
                {
                    mNarrowFive11X5Project = new zalvaVia.NarrowTools.C11X5.NarrowFive();
                }
                return mNarrowFive11X5Project;
            }
        }


        /// <summary>
        /// 窄化工具中的欢乐十分二码项目
        /// </summary>
        private static zalvaVia.NarrowTools.KL10.NarrowTwo mNarrowTwoKL10Project;
        /// <summary>
        /// 窄化工具中的欢乐十分二码项目
        /// </summary>
        public static zalvaVia.NarrowTools.KL10.NarrowTwo NarrowTwoKL10Project
        {
            // This class exposes only two-code and three-code narrowing objects for KL10, unlike
            // the four-entry sets above.
            get
            {
                if (mNarrowTwoKL10Project == null)
                {
                    mNarrowTwoKL10Project = new zalvaVia.NarrowTools.KL10.NarrowTwo();
                }
                return mNarrowTwoKL10Project;
            }
        }


        /// <summary>
        /// 窄化工具中的欢乐十分三码项目
        /// </summary>
        private static zalvaVia.NarrowTools.KL10.NarrowThree mNarrowThreeKL10Project;
        /// <summary>
        /// 窄化工具中的欢乐十分三码项目
        /// </summary>
        public static zalvaVia.NarrowTools.KL10.NarrowThree NarrowThreeKL10Project
        {
            // KL10 three-code object, created on the first read and shared from then on.
            get
            {
                if (mNarrowThreeKL10Project == null)
                {
                    mNarrowThreeKL10Project = new zalvaVia.NarrowTools.KL10.NarrowThree();
                }
                return mNarrowThreeKL10Project;
            }
        }


        /// <summary>
        /// 窄化工具中的快三三码项目
        /// </summary>
        private static zalvaVia.NarrowTools.K3.NarrowThree mNarrowThreeK3Project;
        /// <summary>
        /// 窄化工具中的快三三码项目
        /// </summary>
        public static zalvaVia.NarrowTools.K3.NarrowThree NarrowThreeK3Project
        {
            // K3 has only this one three-code narrowing object here; it is the last lazily created
            // property in App.
            get
            {
                if (mNarrowThreeK3Project == null)
                {
                    mNarrowThreeK3Project = new zalvaVia.NarrowTools.K3.NarrowThree();
                }
                return mNarrowThreeK3Project;
            }
        }

        #endregion

        #region 构造公共接口



        #endregion
    }
}
