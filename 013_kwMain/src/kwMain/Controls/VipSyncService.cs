/*
 * Polls a web endpoint on a timer for the session's VIP status and writes each reply back into the
 * session's shared VipInfo object. StartSync must run first: it creates the web client, hooks the
 * completion handler and starts the timer. Each timer tick sends an asynchronous request, and the
 * reply arrives later through DownCompleted in UpVipInfoResult.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using kwMain.Models;


namespace kwMain.Controls
{
    internal class VipSyncService
    {
        private elreTra.WebSerApp webSer;

        private Timer syncTimer;

        #region 
        internal void StartSync()
        {
            webSer = new elreTra.WebSerApp();
            // The handler is attached before the timer starts, so no reply can arrive unhandled.
            webSer.DownCompleted += UpVipInfoResult;

            //定时查询
            syncTimer = new Timer(new TimerCallback(UpVipInfo));
            // The first query fires 5 seconds after start, then every 20 seconds, on a thread-pool
            // thread.
            syncTimer.Change(5000, 20000);
        }

        /// <summary>
        /// 查询会员信息
        /// </summary>
        private void UpVipInfo(object state)
        {
            string uri = zalvaVia.App.HelpwinPathProject._WebAppUri + "UserVipInfo/Index";
            var parameters = new Dictionary<string, string>();
            // The identifying fields come from the same session VipInfo that UpVipInfoResult later
            // updates.
            parameters.Add("PcID", Instances.InstanceProvider.GetSession().GetVipInfo().PcID);
            parameters.Add("GameType", Instances.InstanceProvider.GetSession().GetVipInfo().GameType);
            parameters.Add("UserEmail", Instances.InstanceProvider.GetSession().GetVipInfo().UserEmail);
            // This call returns immediately; the parsed UserVipInfo reaches UpVipInfoResult as its
            // first argument.
            webSer.SerDownAsyn<elreTra.ProtocolToken.UserVipInfo>(uri, parameters, 10000, 10000);
        }

        /// <summary>
        /// 更新会员信息
        /// </summary>
        /// <param name="a"></param>
        /// <param name="e"></param>
        private void UpVipInfoResult(object a, elreTra.ServerArgs e)
        {
            elreTra.ProtocolToken.UserVipInfo info;
            try
            {
                // A reply with an error, or with a null result, leaves VipInfo unchanged.
                if (string.IsNullOrEmpty(e.Error))
                {
                    if (a == null)
                    {
                        return;
                    }
                    info = (elreTra.ProtocolToken.UserVipInfo)a;
                    VipInfo vipInfo = Instances.InstanceProvider.GetSession().GetVipInfo();
                    vipInfo.IsVipUser = info.IsVipUser;
                    DateTime dt;
                    // Both times arrive as strings; an unparsable value keeps the earlier value
                    // instead of overwriting it.
                    if (DateTime.TryParse(info.VipExpireTime, out dt))
                    {
                        vipInfo.VipExpireTime = dt;
                    }
                    TimeSpan ts;
                    if (TimeSpan.TryParse(info.VipEffectiveTime, out ts))
                    {
                        vipInfo.VipEffectiveTime = ts;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
    }
}
