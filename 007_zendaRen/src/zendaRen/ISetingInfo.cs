using System.Collections.Generic;

namespace zendaRen {
    /// <summary>
    /// 配置信息服务接口
    /// </summary>
    public interface ISetingInfo {
        bool SetMyBox(List<string> items);
        List<string> GetMyBox();
        string GetElvazaTag();
        bool SetApp();
        bool GetApp();
        bool SetMenu();
        bool GetMenu();
        bool SetQqSendPlanBet();
        bool GetQqSendPlanBet();
        bool SetQqSendPlanTest();
        bool GetQqSendPlanTest();
        bool SetBonusPlanTest();
        bool GetBonusPlanTest();
        bool SetLotteryCalc();
        bool GetLotteryCalc();
        bool SetPlan();
        bool GetPlan(out List<zenleNo.Classs.PlanItem> plans, out int index);
        bool SetPlanSearch();
        bool GetPlanSearch();
        bool SetPlanTestBet(zalvaVia.PlanTestItem testItem);
        bool GetPlanTestBet(zalvaVia.PlanTestItem testItem);
        zalvaVia.ClassTypes.SHelpwinAppConfig GetHelpwinAppConfig(string appType, System.Xml.Linq.XElement xmls);
        bool EmptySetting();
        bool SaveUserLoadInfo(zenleNo.Classs.SaveUserLoadItem userInfo);
        zenleNo.Classs.SaveUserLoadItem GetUserLoadInfo();
    }
}
