/*
 * Gives protocol command names fixed numbers. Code that holds a command as its integer depends on
 * these values staying exactly as written.
 */
namespace elreTra
{
    #region ProtocolArgs
    namespace ProtocolArgs
    {
        /// <summary>
        /// 命令名称
        /// </summary>
        public enum ECommandName
        {
            #region Add/Delete/Update/Query/Report

            ///心跳机制
            HeartConnect = 0,
            
            ///彩票首页刷新定制
            PutNewestLottery = 1,

            PutNoticeTitle = 2,

            PutAdverMainImg = 3,

            PutAdverTitleImg = 4,

            PutAdverTitleTip = 5,

            PutAdverLeftImg = 6,
            #endregion


            #region Serverlet
            /// <summary>
            /// This group starts at 1001, well clear of the 0–6 values above, so each number still
            /// maps to exactly one name.
            /// </summary>
            UserLoading = 1001,

            ReportFileInfo = 1002,

            ReportAppInfo = 1003,

            GetLotteryCache = 1004,

            GetLotteryNewest = 1005,

            GetLotteryIndex = 1006,

            GetAppEoticeTitle = 1007,

            GetAppEoticeDetailed = 1008,

            #endregion
        }
    }
    #endregion
}
