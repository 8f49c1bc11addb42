/*
 * PlanItem holds the settings and latest results of one automatic plan and reports edits to some
 * of its properties. It uses two channels: the standard PropertyChanged event, carrying the
 * property name, and a custom DataChangle event. The constructor sets defaults so the collections
 * and nested result objects start non-null. PlanGroupResult is a plain container with no
 * notification, held through AutoGroupResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace zenleNo.Classs
{
    /// <summary>
    /// 自动计划类
    /// </summary>
    public class PlanItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults are both send flags on, 20 analysed issues, a cycle of 1, one code and a
        /// formula index of -1, which lies outside any list index. These assignments go through the
        /// notifying setters, but a new object has no subscribers yet, so no event is raised.
        /// </summary>
        public PlanItem() {
            IsQQSend = true;
            IsWechatSend = true;
            AnalyIssueCount = 20;
            PlanCycle = 1;
            EnablePlanview = "";
            // The "N" format gives 32 hex digits with no hyphens, and each new instance gets a
            // fresh value.
            Guid = System.Guid.NewGuid().ToString("N");
            FormulaItems = new ObservableCollection<CFormulaItem>();
            FormulaIndex = -1;
            CodeCount = 1;
            NowFormulaDispaly = new List<IndexFormulaResult>();
            PlanTipMessage = new PlanResultTipInfo();
            // ResultList starts empty so callers can add rows without a null check. The other
            // PlanGroupResult fields keep their type defaults, false and 0.
            AutoGroupResult = new PlanGroupResult { ResultList = new List<string[]>() };

        }
        
        #region    
        /// <summary>
        /// DataChangeEvents raises this with the property name string as the sender, not this
        /// object. Handlers must read sender as a string to tell which property changed.
        /// </summary>
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. The argument is the
        /// name given by the caller, which is not always the property being set.
        /// </summary>
        private void DataChangeChannel(string ptype)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this,
           new PropertyChangedEventArgs(ptype));
            }

        }
        /// <summary>
        /// Used only by FormulaIndex, AnalyIssueCount, CodeCount and PlanCycle. The other notifying
        /// setters use the PropertyChanged channel alone.
        /// </summary>
        private void DataChangeEvents(string ptype)
        {
            if (DataChangle != null)
            {
                DataChangle(ptype, new EventArgs());
            }
        }
        #endregion

        #region 切记这个类中的属性不要动， 这个是用正反序列化的

        /// <summary>
        /// 计划唯一ID
        /// </summary>
        private string _Guid;
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        private string _TitleName;
        public string TitleName
        {
            get { return _TitleName; }
            set { _TitleName = value; }
        }
        /// <summary>
        /// 选择的玩法对象
        /// </summary>
        private Enum _ChoiceItemName;
        public Enum ChoiceItemName
        {
            get { return _ChoiceItemName; }
            set { _ChoiceItemName = value; }
        }
        /// <summary>
        /// 对应玩法组对象
        /// </summary>
        private Enum _ChoiceItemGroupName;
        public Enum ChoiceItemGroupName
        {
            get { return _ChoiceItemGroupName; }
            set { _ChoiceItemGroupName = value; }
        }

        /// <summary>
        /// 是否保持选择的公式
        /// </summary>
        private bool _IsSure;
        public bool IsSure
        {
            get { return _IsSure; }
            set { _IsSure = value; }
        }

        /// <summary>
        /// 对应的公式对象集合
        /// </summary>
        ObservableCollection<CFormulaItem> _FormulaItems;
        public ObservableCollection<CFormulaItem> FormulaItems
        {
            set { _FormulaItems = value; }
            get { return _FormulaItems; }
        }
        /// <summary>
        /// 选择的公式集下标
        /// </summary>
        private int _FormulaIndex;
        /// <summary>
        /// The setter announces "FormulaItems" rather than "FormulaIndex". Bindings on FormulaItems
        /// refresh when the index moves, while a listener filtering on "FormulaIndex" is never
        /// told.
        /// </summary>
        public int FormulaIndex
        {
            get { return _FormulaIndex; }
            set
            {
                _FormulaIndex = value;
                DataChangeChannel("FormulaItems");
                DataChangeEvents("FormulaItems");
            }
        }
        /// <summary>
        /// 分析期次
        /// </summary>
        int _AnalyIssueCount;
        /// <summary>
        /// Every notifying setter here raises its events on each assignment, even when the new
        /// value equals the old one.
        /// </summary>
        public int AnalyIssueCount
        {
            set
            {
                _AnalyIssueCount = value;
                DataChangeChannel("AnalyIssueCount");
                DataChangeEvents("AnalyIssueCount");
            }
            get { return _AnalyIssueCount; }
        }

        /// <summary>
        /// 计划投注码数
        /// </summary>
        int _CodeCount;
        public int CodeCount
        {
            set
            {
                _CodeCount = value;
                DataChangeChannel("CodeCount");
                DataChangeEvents("CodeCount");
            }
            get { return _CodeCount; }
        }
        /// <summary>
        /// 计划周期
        /// </summary>
        int _PlanCycle;
        public int PlanCycle
        {
            set
            {
                _PlanCycle = value;
                DataChangeChannel("PlanCycle");
                DataChangeEvents("PlanCycle");

            }
            get { return _PlanCycle; }
        }
        /// <summary>
        /// 是否发QQ
        /// </summary>
        bool _IsQQSend;
        /// <summary>
        /// Raises only PropertyChanged, so DataChangle handlers are not told when this flag
        /// changes. The same holds for IsWechatSend, EnablePlanview and PlanTipMessage.
        /// </summary>
        public bool IsQQSend
        {
            set
            {
                _IsQQSend = value;
                DataChangeChannel("IsQQSend");
            }
            get { return _IsQQSend; }
        }

        /// <summary>
        /// 是否发微信
        /// </summary>
        bool _IsWechatSend;
        public bool IsWechatSend
        {
            set
            {
                _IsWechatSend = value;
                DataChangeChannel("IsWechatSend");
            }
            get { return _IsWechatSend; }
        }
        
        /// <summary>
        /// 是否开启预测
        /// </summary>
        string _EnablePlanview;
        public string EnablePlanview
        {
            set
            {
                _EnablePlanview = value;
                DataChangeChannel("EnablePlanview");
            }
            get { return _EnablePlanview; }
        }


        /// <summary>
        /// The constructor does not set this, so it is null until assigned. Replacing it raises no
        /// event.
        /// </summary>
        private List<CPlanData> _NowFormulaData;
        public List<CPlanData> NowFormulaData
        {
            set { _NowFormulaData = value; }
            get { return _NowFormulaData; }
        }
        /// <summary>
        /// 公式预测结果被选择的压注数
        /// </summary>
        public List< IndexFormulaResult> NowFormulaDispaly;

        PlanResultTipInfo _PlanTipMessage;
        /// <summary>
        /// Notification fires only when the whole object is replaced. Edits made inside the
        /// existing PlanResultTipInfo are not reported by this class.
        /// </summary>
        public PlanResultTipInfo PlanTipMessage
        {
            set
            {
                _PlanTipMessage = value;
                DataChangeChannel("PlanTipMessage");
            }
            get { return _PlanTipMessage; }
        }
        /// <summary>
        /// 计划生成的自动分组数据
        /// </summary>
        PlanGroupResult _AutoGroupResult;
        /// <summary>
        /// Replacing this raises no event, unlike PlanTipMessage. Watchers must read it again
        /// themselves.
        /// </summary>
        public PlanGroupResult AutoGroupResult
        {
            set { _AutoGroupResult = value; }
            get { return _AutoGroupResult; }
        }
        #endregion

    }

    /// <summary>
    /// 计划生成的自动分组数据
    /// </summary>
    public class PlanGroupResult
    {
        /// <summary>
        /// 是否投注成功 成功停止生成
        /// </summary>
        private bool _IsLott;
        /// <summary>
        /// A plain flag with no notification. Whatever stops generation must check it itself.
        /// </summary>
        public bool IsLott
        {
            set { _IsLott = value; }
            get { return _IsLott; }
        }
        /// <summary>
        /// 是否是组选
        /// </summary>
        private bool _isGroupNumb;
        public bool isGroupNumb
        {
            set { _isGroupNumb = value; }
            get { return _isGroupNumb; }
        }
        /// <summary>
        /// 号码长度
        /// </summary>
        private int _CodeLength;
        /// <summary>
        /// Stored separately from ResultList. Nothing here checks it against the length of the
        /// arrays in the list.
        /// </summary>
        public int CodeLength
        {
            set { _CodeLength = value; }
            get { return _CodeLength; }
        }
        /// <summary>
        /// 计划本期的选号结果
        /// </summary>
        private List<string[]> _ResultList;
        /// <summary>
        /// Each entry is one string array. The setter accepts null, which would undo the empty list
        /// given by the PlanItem constructor.
        /// </summary>
        public List<string[]> ResultList
        {
            set { _ResultList = value; }
            get { return _ResultList; }
        }
    }
}
