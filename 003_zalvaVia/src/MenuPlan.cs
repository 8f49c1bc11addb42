/*
 * Holds the view state of the plan menu for a WPF interface: its tab pages and current page index,
 * the QQ and WeChat send lists, the QQ send settings, the formula items and the current plan item.
 * Only the scalar and settings properties raise PropertyChanged through RaisePropertyChanged. The
 * collection and list setters replace their field without any notice. FormulaUpComplete has no
 * stored value: assigning true fires FormulaComplete. The constructor fills in defaults, but
 * FormulaItems and PlanItemValue stay null until a caller sets them.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using zenleNo.Classs;
using System.Windows;

namespace zalvaVia
{
    public class MenuPlan : INotifyPropertyChanged
    {

        /// <summary>
        /// Raised only from the FormulaUpComplete setter, with a null sender, so handlers cannot
        /// tell the source from the sender argument.
        /// </summary>
        public event EventHandler FormulaComplete;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 公式Complete
        /// </summary>
        public bool FormulaUpComplete
        {
            // Write-only trigger with no backing field. Assigning true fires FormulaComplete every
            // time, even twice in a row. Assigning false does nothing.
            set
            {
                if (value)
                {
                    if (FormulaComplete != null)
                    {
                        FormulaComplete(null, new EventArgs());
                    }
                }
            }
        }
        private bool _PlanGroupNumb;
        /// <summary>
        /// 方案组数
        /// </summary>
        public bool PlanGroupNumb
        {
            get
            {
                return this._PlanGroupNumb;
            }
            set
            {
                this._PlanGroupNumb = value;
                this.RaisePropertyChanged("PlanGroupNumb");
            }
        }
        #region Var
        /// <summary>
        /// The constructor sets this to "1". Changes raise PropertyChanged so bound views can
        /// switch mode.
        /// </summary>
        private string _EnablePlanview;
        /// <summary>
        /// 方案的模式
        /// </summary>
        public string EnablePlanview
        {
            get
            {
                return this._EnablePlanview;
            }
            set
            {
                this._EnablePlanview = value;
                this.RaisePropertyChanged("EnablePlanview");
            }
        }

        /// <summary>
        /// Replacing the whole collection raises no PropertyChanged, so bindings keep the old
        /// instance. Adding or removing tabs on the existing instance is reported through
        /// ObservableCollection's own change events.
        /// </summary>
        private ObservableCollection<TabItem> _AllPlanItems;
        /// <summary>
        /// 方案页面集合
        /// </summary>
        public ObservableCollection<TabItem> AllPlanItems
        {
            get
            {
                return this._AllPlanItems;
            }
            set
            {
                this._AllPlanItems = value;
            }
        }

        /// <summary>
        /// The constructor starts this at -1, before any tab exists in AllPlanItems. Callers must
        /// check the index against AllPlanItems.Count before using it to index the collection.
        /// </summary>
        private Int32 _NowPlanItemIndex;
        /// <summary>
        /// 方案页面当前项下标
        /// </summary>
        public Int32 NowPlanItemIndex
        {
            get
            {
                return this._NowPlanItemIndex;
            }
            set
            {
                this._NowPlanItemIndex = value;
                this.RaisePropertyChanged("NowPlanItemIndex");
            }
        }

        /// <summary>
        /// A plain List, so adding, removing or replacing entries sends no change notice to any
        /// view. The constructor creates it empty.
        /// </summary>
        private List<CSendsList> _PlanBetQQSendsList;
        /// <summary>
        /// 方案发送注数列表
        /// </summary>
        public List<CSendsList> PlanBetQQSendsList
        {
            get
            {
                return this._PlanBetQQSendsList;
            }
            set
            {
                this._PlanBetQQSendsList = value;
            }
        }

        /// <summary>
        /// Kept separate from the QQ list and created empty in the constructor. Like that list, it
        /// raises no change notice.
        /// </summary>
        private List<CSendsList> _PlanBetWechatSendsList;
        /// <summary>
        /// 方案发送注数列表
        /// </summary>
        public List<CSendsList> PlanBetWechatSendsList
        {
            get
            {
                return this._PlanBetWechatSendsList;
            }
            set
            {
                this._PlanBetWechatSendsList = value;
            }
        }
        /// <summary>
        /// Only the QQ side has a settings object here. Replacing it raises PropertyChanged, but
        /// changes inside the object are not reported by this class.
        /// </summary>
        private SendPlanBetSetUp _QQSendPlanBetSetUp;
        /// <summary>
        /// QQ发送参数设置
        /// </summary>
        public SendPlanBetSetUp QQSendPlanBetSetUp
        {
            get
            {
                return this._QQSendPlanBetSetUp;
            }
            set
            {
                this._QQSendPlanBetSetUp = value;
                this.RaisePropertyChanged("QQSendPlanBetSetUp");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned, and callers must
        /// null-check it before use. Replacing it raises no notification.
        /// </summary>
        private ObservableCollection<CFormulaItem> _FormulaItems;
        /// <summary>
        /// 公式对象
        /// </summary>
        public ObservableCollection<CFormulaItem> FormulaItems
        {
            get
            {
                return this._FormulaItems;
            }
            set
            {
                this._FormulaItems = value;
            }
        }
        /// <summary>
        /// Null until assigned, because the constructor does not set it. Each assignment raises
        /// PropertyChanged.
        /// </summary>
        private PlanItem _PlanItemValue;
        /// <summary>
        /// 方案窗口内的item对象
        /// </summary>
        public PlanItem PlanItemValue
        {
            get
            {
                return this._PlanItemValue;
            }
            set
            {
                this._PlanItemValue = value;
                this.RaisePropertyChanged("PlanItemValue");
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuPlan()
        {
            //方案页面集合
            this.AllPlanItems = new ObservableCollection<TabItem>();
            //当前下标
            this.NowPlanItemIndex = -1;
            //方案发送注数列表 QQ
            this.PlanBetQQSendsList = new List<CSendsList>();
            //方案发送注数列表 微信端
            this.PlanBetWechatSendsList = new List<CSendsList>();
            //Qq发送方案设定
            this.QQSendPlanBetSetUp = new SendPlanBetSetUp();
            //方案组数
            this.PlanGroupNumb = true;
            //方案的模式
            this.EnablePlanview = "1";
        }
        /// <summary>
        /// 方案设置 改变INotifyChanged事件
        /// </summary>
        private void RaisePropertyChanged(string value)
        {
            // The null check skips the raise when nothing has subscribed. Setters called from the
            // constructor usually reach this point before any handler is attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(value));
            }
        }
    }
}
