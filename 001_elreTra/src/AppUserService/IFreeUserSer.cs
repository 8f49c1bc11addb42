using elreTra.PageArgs;
using elreTra.Runtime;
using System.Collections.Generic;
using System.ServiceModel;

namespace elreTra.AppUserService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "AppUserService.IFreeUserSer")]
    public interface  IFreeUserSer
    {
        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/UserLoadingPack", ReplyAction = "http://tempuri.org/IFreeUserSer/UserLoadingPackResponse")]
        SUserLoadPackBack UserLoadingPack(SLoadInfo loadInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/UserLoadingPack", ReplyAction = "http://tempuri.org/IFreeUserSer/UserLoadingPackResponse")]
        System.IAsyncResult BeginUserLoadingPack(SLoadInfo loadInfo, System.AsyncCallback callback, object asyncState);
        SUserLoadPackBack EndUserLoadingPack(System.IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/FreeUserReport", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserReportResponse")]
        SUserState FreeUserReport(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/FreeUserReport", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserReportResponse")]
        System.IAsyncResult BeginFreeUserReport(SUserInfo userInfo, System.AsyncCallback callback, object asyncState);
        SUserState EndFreeUserReport(System.IAsyncResult result);

        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IFreeUserSer/FreeUserOut")]
        void FreeUserOut(SUserInfo userInfo);
        [OperationContract(IsOneWay = true, AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/FreeUserOut")]
        System.IAsyncResult BeginFreeUserOut(SUserInfo userInfo, System.AsyncCallback callback, object asyncState);
        void EndFreeUserOut(System.IAsyncResult result);


        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndex", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexResponse")]
        List<LotteryData> GetLotteryIndex(SUserInfo userInfo, string startIndexIusse);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndex", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexResponse")]
        System.IAsyncResult BeginGetLotteryIndex(SUserInfo userInfo, string startIndexIusse, System.AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryIndex(System.IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewst", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewstResponse")]
        List<LotteryData> GetLotteryNewst(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewst", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewstResponse")]
        System.IAsyncResult BeginGetLotteryNewst(SUserInfo userInfo, System.AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryNewst(System.IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryAll", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryAllResponse")]
        List<LotteryData> GetLotteryAll(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryAll", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryAllResponse")]
        System.IAsyncResult BeginGetLotteryAll(SUserInfo userInfo, System.AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryAll(System.IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewest", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewestResponse")]
        LotteryDataCache GetLotteryNewest(SUserInfo userInfo, string topTag);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewest", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewestResponse")]
        System.IAsyncResult BeginGetLotteryNewest(SUserInfo userInfo, string topTag, System.AsyncCallback callback, object asyncState);
        LotteryDataCache EndGetLotteryNewest(System.IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndexs", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexsResponse")]
        List<LotteryData> GetLotteryIndexs(SUserInfo userInfo, string indexIusse);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndexs", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexsResponse")]
        System.IAsyncResult BeginGetLotteryIndexs(SUserInfo userInfo, string indexIusse, System.AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryIndexs(System.IAsyncResult result);
    }
}
