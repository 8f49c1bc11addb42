/*
 * Looks up the server address, then asks that server for the user's VIP record and stores it in
 * the session. StartNetworkProbe records a start time and starts a DnsOrSerUri lookup. Its
 * callback saves the address and calls QueryVipInfo, which posts five form fields;
 * OnVipInfoDownloaded handles the reply. Failed replies loop back into QueryVipInfo through the
 * shared retryCount. Callers learn outcomes through StatusReported and Finished, so handlers
 * should be added before StartNetworkProbe, because both events are invoked directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using zalvaVia;
using zalvaVia.Helpwins;
using zenleNo.Classs;
using elreTra;
using ProtocolToken = elreTra.ProtocolToken;
using elreTra.ProtocolArgs;
using zendaRen;
using kwMain.Models;

namespace AppUpdater
{
    internal class UpdateChecker
    {
		internal delegate void StatusHandler(string tip,bool serError);
		private event StatusHandler StatusReported;
        private event EventHandler Finished;
		/// <summary>
		/// Stored as object but cast back to string when sent as the fourth and fifth form values.
		/// </summary>
		private object firstValue;
		private object secondValue;
		/// <summary>
		/// Counts every QueryVipInfo call over the object's lifetime and is reset only by the
		/// constructor, so a reused instance keeps its earlier attempts.
		/// </summary>
		private int retryCount;
		/// <summary>
		/// Set by StartNetworkProbe and read by the delay loops in OnUriCompleted and QueryVipInfo.
		/// </summary>
		private DateTime startTime;
		public UpdateChecker(string first,string second)
        {
			firstValue = first;
			secondValue = second;
			retryCount = 0;
        }
		internal void AddStatusHandler(StatusHandler handler)
        {
			StatusReported += handler;
		}
		internal void RemoveStatusHandler(StatusHandler handler)
        {
			StatusReported -= handler;
		}
		internal void AddFinishedHandler(EventHandler handler)
        {
			Finished += handler;
		}
		internal void RemoveFinishedHandler(EventHandler handler)
        {
			Finished -= handler;
		}
		internal void StartNetworkProbe(object state)
        {
			// Must run first, since both delay loops measure elapsed time from this value.
			startTime = DateTime.Now;
			elreTra.DnsOrSerUri dnsOrSerUri = new DnsOrSerUri();
			dnsOrSerUri.UriCompleted += new DnsOrSerUri.DelegateUri(OnUriCompleted);
			dnsOrSerUri.Get();
		}
		private void OnUriCompleted(string uri,string detail)
        {
			App.HelpwinPathProject._WebAppUri = uri;//获取服务器网址配置
			// With six or more processes of this name running, no request is sent: the method
			// waits and reports an error instead.
			if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length < 6)
			{
				QueryVipInfo();
				return;
			}
			// Pads the elapsed time since StartNetworkProbe to at least 3 seconds, blocking the
			// callback's thread in 100 ms steps.
			while (DateTime.Now.Subtract(startTime).TotalMilliseconds < 3000) { System.Threading.Thread.Sleep(100); }//访问时间过快，可能失败
			StatusReported(NameTables.StringResources.pqQK7kZqCj(0), true);
		}
		private void QueryVipInfo()
        {
			retryCount += 1;
			// Calls 1 and 2 send a request. The third call, after two failed replies, waits until
			// 2 seconds have passed since start and then reports resource 184 as an error.
			if (retryCount > 2)
            {
				while (DateTime.Now.Subtract(startTime).TotalMilliseconds < 2000) { System.Threading.Thread.Sleep(100); }
				StatusReported(NameTables.StringResources.pqQK7kZqCj(184), true);
				return;
            }
			WebSerApp webSerApp = new WebSerApp();
			webSerApp.DownCompleted += new WebSerApp.DelegateDownData(OnVipInfoDownloaded);
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			string settingTag = new SetingInfo().GetElvazaTag();
			dictionary.Add(NameTables.StringResources.pqQK7kZqCj(44), settingTag);
			dictionary.Add(NameTables.StringResources.pqQK7kZqCj(56), Environment.OSVersion.VersionString);
			dictionary.Add(NameTables.StringResources.pqQK7kZqCj(78), App.AppCoreProject.GameType.ToString());
			dictionary.Add(NameTables.StringResources.pqQK7kZqCj(98), (string)firstValue);
			dictionary.Add(NameTables.StringResources.pqQK7kZqCj(120), (string)secondValue);
			string requestUri = (App.HelpwinPathProject._WebAppUri + NameTables.StringResources.pqQK7kZqCj(140));
			// The type argument fixes the reply type that OnVipInfoDownloaded casts sender to.
			webSerApp.SerDownAsyn<ProtocolToken.UserVipInfo>(requestUri, dictionary, 10000, 10000);
		}
		private void OnVipInfoDownloaded(object sender, elreTra.ServerArgs args)
        {//从网络端获取用户在线状态信息
			((WebSerApp)args.Source).DownCompleted -= new WebSerApp.DelegateDownData(OnVipInfoDownloaded);
			try
			{
				var details = args.Error;
				// Success needs an empty error and a non-null reply. Otherwise the thrown
				// exception is caught below and triggers another attempt.
				if (string.IsNullOrEmpty(details) && sender != null)
				{
					StatusReported(NameTables.StringResources.pqQK7kZqCj(230), false);
					var data = (ProtocolToken.UserVipInfo)sender;
					// A reply without LoadState ends silently, raising neither Finished nor a
					// retry.
					if (data.LoadState == null) return;
					if (data.LoadState.State)
					{
						VipInfo vipInfo = new VipInfo();
						vipInfo.PcID = data.PcID;
						vipInfo.UserID = data.UserID;
						vipInfo.GameType = data.GameType;
						vipInfo.UserEmail = data.UserEmail;
						vipInfo.IsVipUser = data.IsVipUser;
						// The session record is set before GetVipInfo is called below. Times that
						// fail to parse leave those fields at their defaults.
						Instances.InstanceProvider.GetSession().SetVipInfo(vipInfo);
						DateTime expireTime;
						if (DateTime.TryParse((string)data.VipExpireTime, out expireTime))
						{
							Instances.InstanceProvider.GetSession().GetVipInfo().VipExpireTime = expireTime;
						}
						TimeSpan effectiveTime;
						if (TimeSpan.TryParse((string)data.VipEffectiveTime, out effectiveTime))
						{
							Instances.InstanceProvider.GetSession().GetVipInfo().VipEffectiveTime = effectiveTime;
						}
						// Raised only on this path, after the session holds the new record.
						Finished(null, new EventArgs());
					}
					else { StatusReported(data.LoadState.Message, true); }//接收数据错误
				}
				else { throw new Exception(NameTables.StringResources.pqQK7kZqCj(252)); }//接收数据错误
			}
			catch (Exception) { QueryVipInfo(); }
		}
		/// <summary>
		/// Copies the first advert whose AdvType matches into the other AppAdver type. When none
		/// matches, it returns an empty instance, not null.
		/// </summary>
		private zenleNo.Classs.AppAdver FindAdver(List<elreTra.ProtocolArgs.AppAdver> adverts,int advType)
        {
			var adver = adverts.FirstOrDefault(v => v.AdvType == advType);
			if (adver != null) return new zenleNo.Classs.AppAdver() { AdvType = adver.AdvType, DownUri = adver.DownUri, FileMD5 = adver.FileMD5, UseState = adver.UseState };
			else return new zenleNo.Classs.AppAdver();
		}
    }
}
