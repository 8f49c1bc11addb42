/*
 * Serves ICacheInfo by forwarding each call to a static helper and returning that helper's result
 * unchanged. Lottery data goes to LotteryDataStore, plan-test cache files go to CacheFileHelper,
 * and other cache files go to TextLineReader. The class has no fields, so it keeps nothing between
 * calls and imposes no order on them. The return values described on each method come from the
 * helpers, since nothing here checks or changes them.
 */
using System;
using System.Runtime.CompilerServices;

namespace zendaRen {
    /// <summary>
    /// 辅助数据缓存
    /// </summary>
    public partial class CacheInfo : ICacheInfo {
        # region 开奖数据缓存
        /// <summary>
        /// 写开奖本地文件
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveLotteryDataToFile(System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> dataList) {
            // The list is passed on as given, with no null or empty check here, so SaveLotteryData
            // decides how such input is handled.
            return LotteryDataService.LotteryDataStore.SaveLotteryData(dataList);
        }
        /// <summary>
        /// 读开奖本地文件
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<zenleNo.Classs.CLottDataItem> ReadFileToLotteryData() {
            return LotteryDataService.LotteryDataStore.ReadDataFile();
        }
        # endregion

        #region 临时方案测试缓存
        /// <summary>
        /// 保存临时方案测试缓存文件
        /// </summary>
        /// <param name="choiceTestName">选择的测试项目</param>
        /// <param name="resourceData">数更数据</param>
        /// <param name="fileId">定位标识文件名</param>
        /// <returns>成功返回文件名，失败返回：fail</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.String SavePlanTestCacheFile(System.Enum choiceTestName, System.Collections.Generic.List<System.String[]> resourceData, System.String fileId) {
            // choiceTestName is the same kind of value DeletePlanTestCache takes, so one enum
            // value names a test item for both saving and clearing.
            return CacheFileIO.CacheFileHelper.SaveLinesToCache(choiceTestName, resourceData, fileId);
        }

        /// <summary>
        /// 读取临时方案测试缓存文件
        /// </summary>
        /// <param name="fileFullName">文件名全路径</param>
        /// <returns>成功返回文件数据，失败返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<System.String[]> ReadPlanTestCacheFile(System.String fileFullName) {
            // Unlike the save and delete methods, this takes a file path rather than the test-item
            // enum. The result stays exactly what ReadCsvRows returns.
            return CacheFileIO.CacheFileHelper.ReadCsvRows(fileFullName);
        }

        /// <summary>
        /// 删除临时方案测试缓存文件
        /// </summary>
        /// <param name="choiceTestName">测试项目</param>
        /// <returns>成功返回true失败返回false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Boolean DeletePlanTestCache(System.Enum choiceTestName) {
            return CacheFileIO.CacheFileHelper.ClearCacheFolder(choiceTestName);
        }
        #endregion

        #region 其它缓存
        /// <summary>
        /// 读缓存文件
        /// </summary>
        /// <param name="fileFullName">文件名全路径</param>
        /// <returns>成功返回文件数据，失败返回null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<System.String> ReadCacheFile(System.String fileFullName) {
            // Returns one string per line rather than the string arrays the plan-test reader
            // gives, so the two cache readers are not interchangeable.
            return TextFileReading.TextLineReader.ReadAllTrimmedLines(fileFullName);
        }
        #endregion
        /// <summary>
        /// Empty because the class holds no state; any instance behaves like any other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheInfo() {
        }
    }
}
