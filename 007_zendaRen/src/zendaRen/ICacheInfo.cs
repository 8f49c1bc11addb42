using System.Collections.Generic;

namespace zendaRen {
    /// <summary>
    /// 辅助数据缓存接口
    /// </summary>
    public interface ICacheInfo {
        bool SaveLotteryDataToFile(List<zenleNo.Classs.CLottDataItem> dataList);
        List<zenleNo.Classs.CLottDataItem> ReadFileToLotteryData();
        string SavePlanTestCacheFile(System.Enum choiceTestName, List<string[]> resourceData, string fileId);
        List<string[]> ReadPlanTestCacheFile(string fileFullName);
        bool DeletePlanTestCache(System.Enum choiceTestName);
        List<string> ReadCacheFile(string fileFullName);
    }
}
