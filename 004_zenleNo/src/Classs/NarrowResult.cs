/*
 * Holds the results of narrowing candidate numbers in three bindable data classes. NarrowResult
 * keeps narrowed combinations as string arrays, a success flag and two indexes. NarrowItem keeps
 * the candidate values for one position. ConnectMatc groups a game type group, a count, position
 * arrays and narrowed values. Each class implements INotifyPropertyChanged, but only the bool, int
 * and index setters that call OnPropertyChanged notify listeners. Replacing a list or changing the
 * unnotified fields does not refresh bound views.
 */
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace zenleNo.Classs
{
    /// <summary>
    /// 当前开奖完成后需要处理的定位结果集合
    /// </summary>
    public class NarrowResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Creating the list here means callers can add combinations at once. It is null only if
        /// someone assigns null through the setter.
        /// </summary>
        public NarrowResult()
        {
            NarrowResultList = new List<string[]>();
        }

        /// <summary>
        /// 缩小是否成功
        /// </summary>
        bool isSengleNum = true;
        public bool IsSengleNum
        {
            get { return isSengleNum; }
            // Defaults to true, so a new result counts as narrowed to a single number until a
            // caller sets it false.
            set
            {
                isSengleNum = value;
                this.OnPropertyChanged("IsSengleNum");
            }
        }

        /// <summary>
        /// 个位上的胆码在数组中的位置
        /// </summary>
        int errorIndexA =0;
        public int ErrorIndexA
        {
            get { return errorIndexA; }
            set
            {
                errorIndexA = value;
                this.OnPropertyChanged("ErrorIndexA");
            }
        }

        /// <summary>
        /// 十位上的胆码在数组中的位置
        /// </summary>
        int errorIndexB=0;
        public int ErrorIndexB
        {
            get { return errorIndexB; }
            set 
            { 
                errorIndexB = value;
                this.OnPropertyChanged("ErrorIndexB");
            }
        }

        /// <summary>
        /// 缩小范围后值得长度
        /// </summary>
        int narrowResultListLength = 0;
        /// <summary>
        /// This count is stored apart from NarrowResultList.Count and is not derived from it.
        /// Nothing in this class updates it when the list changes, so whoever fills the list must
        /// also set this value.
        /// </summary>
        public int NarrowResultListLength
        {
            get { return narrowResultListLength; }
            set
            {
                narrowResultListLength = value;
                this.OnPropertyChanged("NarrowResultListLength");
            }
        }

        /// <summary>
        /// 缩小范围后组合
        /// </summary>
        List<string[]> narrowResultList;
        public List<string[]> NarrowResultList
        {
            get { return narrowResultList; }
            // Assigning a new list raises no PropertyChanged event. Views bound to this property
            // keep showing the old list, while changes through Add go into the new list.
            set
            {
                narrowResultList = value;
            }
        }

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes the call a no-op when no handler is attached. The property name
        /// passed in must match the public property exactly, or bindings will ignore the event.
        /// </summary>
        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }



    /// <summary>
    /// 缩小范围时一个位置上的参考值
    /// </summary>
    public class NarrowItem:INotifyPropertyChanged
    {
        /// <summary>
        /// As in NarrowResult, ValueList starts empty rather than null, so Add works on a freshly
        /// built item.
        /// </summary>
        public NarrowItem()
        {
            ValueList = new List<NarrowItemValue>();
        }

        /// <summary>
        /// 最终是不是确定了一个数字
        /// </summary>
        bool isSure = true;
        public bool IsSure
        {
            get { return isSure; }
            set
            {
                isSure = value;
                this.OnPropertyChanged("IsSure");
            }
        }
      
        /// <summary>
        /// 最终选定了组中的一个数字
        /// </summary>
      
        List<NarrowItemValue> valueList = null;
        /// <summary>
        /// This setter does not notify either, unlike IsSure above.
        /// </summary>
        public List<NarrowItemValue> ValueList
        {
            get { return valueList; }
            set { valueList = value; }
        }
        
        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    /// <summary>
    /// ConnectMatc has no constructor, so ConnectPositions, NarrowValue and ValueList all start
    /// null. Callers must assign them before using them.
    /// </summary>
    public class ConnectMatc:INotifyPropertyChanged
    {
        bool isSure = true;
        public bool IsSure
        {
            get { return isSure; }
            set
            {
                isSure = value;
                this.OnPropertyChanged("IsSure");
            }
        }
        bool isGroup = false;
        public bool IsGroup
        {
            get { return isGroup; }
            set
            {
                isGroup = value;
                this.OnPropertyChanged("IsGroup");
            }
        }

        EGameTypeGroup gameTypeGroup;
        /// <summary>
        /// GameTypeGroup and LotteryCount are plain stored values whose setters raise no change
        /// events.
        /// </summary>
        public EGameTypeGroup GameTypeGroup
        {
            get { return gameTypeGroup; }
            set
            {
                gameTypeGroup = value;
            }
        }
        int lotteryCount = 0;
        public int LotteryCount
        {
            get { return lotteryCount; }
            set
            {
                lotteryCount = value;
            }
        }

        /// <summary>
        /// Each int array is a set of positions. The length of each array is not checked here.
        /// </summary>
        List<int[]> connectPositions = null;
        public List<int[]> ConnectPositions
        {
            get { return connectPositions; }
            set
            {
                connectPositions = value;
            }
        }

        List<string[]> narrowValue = null;
        public List<string[]> NarrowValue
        {
            get { return narrowValue; }
            set
            {
                narrowValue = value;
            }
        }

        List<NarrowItemValue> valueList = null;
        public List<NarrowItemValue> ValueList
        {
            get { return valueList; }
            set
            {
                valueList = value;
            }
        }

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The notify helper is the same one used in the two classes above. Only IsSure and IsGroup
        /// call it in this class.
        /// </summary>
        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }



}
