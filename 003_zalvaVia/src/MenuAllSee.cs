/*
 * Holds the values a menu bar shows and reports when they change. SumDataCount and DelayDataCount
 * raise both PropertyChanged, for bindings, and DataChangle, which receives the property name as
 * its sender. IsUserRecord raises only PropertyChanged, while NowChoiceAnalyType and AnalyDataDic
 * raise no event. PropertyChanged subscribers are stored in a private delegate field that is
 * updated with a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;
using zenleNo.Structs;
namespace zalvaVia
{
    //菜单栏可视内容
    public class MenuAllSee : System.ComponentModel.INotifyPropertyChanged
    {
        //事件委托 用于数据变更
        public event EventHandler DataChangle;
        //事件委托 用于属性变更
        private PropertyChangedEventHandler _propertyChanged;
        //事件添加
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler prevHandler;
                PropertyChangedEventHandler newHandler;
                // Retries if another thread replaced _propertyChanged between the read and the
                // swap; CompareExchange returns the value it found, so a mismatch means the
                // combine is redone on the newer delegate.
                do
                {
                    prevHandler = _propertyChanged;
                    newHandler =
                    (PropertyChangedEventHandler)
                    Delegate.Combine(prevHandler, value);
                } while (Interlocked.CompareExchange(ref _propertyChanged, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                PropertyChangedEventHandler prevHandler;
                PropertyChangedEventHandler newHandler;
                // Same retry loop as add, but removes the handler; removing one that was never
                // added leaves the delegate unchanged.
                do
                {
                    prevHandler = _propertyChanged;
                    newHandler =
                    (PropertyChangedEventHandler)
                    Delegate.Remove(prevHandler, value);
                } while (Interlocked.CompareExchange(ref _propertyChanged, newHandler, prevHandler) != prevHandler);
            }
        }
        //引发属性变更事件
        private void OnPropertyChanged(string str)
        {
            // A null field means there are no subscribers, so nothing is raised.
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this,
                    new PropertyChangedEventArgs(str));
            }
        }
        //绑定数据总数
        private int _SumDataCount;
        public int SumDataCount
        {
            set
            {
                // Both events fire on every set, even when the new value equals the old one.
                _SumDataCount = value;
                OnPropertyChanged("SumDataCount");
                if (DataChangle != null)
                {
                    // The string "SumDataCount" is passed as the sender, so handlers tell the two
                    // counters apart by this sender.
                    DataChangle("SumDataCount", new EventArgs());
                }
            }
            get
            {
                return _SumDataCount;
            }
        }
        //延迟筛查关键字统计
        private int _DelayDataCount;
        public int DelayDataCount
        {
            set
            {
                _DelayDataCount = value;
                OnPropertyChanged("DelayDataCount");
                if (DataChangle != null)
                {
                    DataChangle("DelayDataCount", new EventArgs());
                }
            }
            get
            {
                return _DelayDataCount;
            }
        }
        //是否为查看用户名的记录
        private bool _IsUserRecord;
        public bool IsUserRecord
        {
            set
            {
                _IsUserRecord = value;
                // No DataChangle here, unlike the two counters.
                OnPropertyChanged("IsUserRecord");
            }
            get
            {
                return _IsUserRecord;
            }
        }
        //当前选中的分析类型
        public ListViewChoiceItem NowChoiceAnalyType { set; get; }
        //具体的分析数据比，把不同类型的数据字典存储，可以省略代码
        private Dictionary<Enum, ObservableCollection<object>> _analyDataDic;
        public Dictionary<Enum, ObservableCollection<object>> AnalyDataDic
        {
            set
            {
                // Replacing the dictionary raises no event, so bindings are not told about the new
                // instance.
                _analyDataDic = value;
            }
            get
            {
                return _analyDataDic;
            }
        }
        public MenuAllSee()
        {
            // Writes the fields directly, so these starting values (true and 30) raise no event.
            _IsUserRecord = true;
            _SumDataCount = 30;
        }
    }
}
