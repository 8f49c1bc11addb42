/*
 * Gathers the state that one narrowing view binds to: a resource handling mode, eight number-group
 * objects and a narrowing result. Handlers of the mode event get the new enum value as the sender,
 * so they need no reference back to this object. The eight group properties have plain setters and
 * raise no notification. The constructor gives each group a fresh instance, so all eight are
 * non-null until a caller assigns null.
 */
using zenleNo.Enums;
using zenleNo.Classs;
using NarrowResourceNumItem = zenleNo.Classs.ConnectMatc;
using System;
using System.ComponentModel;

namespace zalvaVia.NarrowTools.C11X5
{
    /// <summary>
    /// Holds the resource handling mode, eight number groups and the result for one narrowing
    /// view; base of every narrow project on App. The mode raises an event, the result PropertyChanged.
    /// </summary>
    public class NarrowPublicResourceBind : INotifyPropertyChanged
    {
        /// <summary>
        /// 当 资源类型 改变时 触发。
        /// </summary>
        public event EventHandler ResourceHandleEvent;

        /// <summary>
        /// 属性页面使用值改变通知。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性更改通知。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The check skips the call when nothing is subscribed, because invoking a null
            // delegate throws NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 资源处理。
        /// </summary>
        public ENarrowResourHandleType ResourceHandle
        {
            get { return _ResourceHandle; }
            set
            {
                // The field is stored before the event fires, so a handler that reads
                // ResourceHandle sees the new mode. The event fires on every assignment, including
                // one that repeats the current value.
                _ResourceHandle = value;

                if (ResourceHandleEvent != null)
                {
                    // The sender is the boxed enum value, not this object, so a handler must cast
                    // sender to ENarrowResourHandleType and cannot reach the owning instance
                    // through it.
                    ResourceHandleEvent(value, new EventArgs());
                }
            }
        }
        private ENarrowResourHandleType _ResourceHandle;

        /// <summary>
        /// Replacing a group instance raises no PropertyChanged, so a view bound to the old
        /// instance keeps showing it.
        /// </summary>
        public NarrowResourceNumItem DaDiHaoMa1
        {
            get { return _DaDiHaoMa1; }
            set { _DaDiHaoMa1 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa1;

        public NarrowResourceNumItem DaDiHaoMa2
        {
            get { return _DaDiHaoMa2; }
            set { _DaDiHaoMa2 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa2;

        public NarrowResourceNumItem DaDiHaoMa3
        {
            get { return _DaDiHaoMa3; }
            set { _DaDiHaoMa3 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa3;

        public NarrowResourceNumItem DaDiHaoMa4
        {
            get { return _DaDiHaoMa4; }
            set { _DaDiHaoMa4 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa4;

        public NarrowResourceNumItem DaDiHaoMa5
        {
            get { return _DaDiHaoMa5; }
            set { _DaDiHaoMa5 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa5;

        public NarrowResourceNumItem DaDiHaoMa6
        {
            get { return _DaDiHaoMa6; }
            set { _DaDiHaoMa6 = value; }
        }
        private NarrowResourceNumItem _DaDiHaoMa6;

        public NarrowResourceNumItem DaDiJiHe1
        {
            get { return _DaDiJiHe1; }
            set { _DaDiJiHe1 = value; }
        }
        private NarrowResourceNumItem _DaDiJiHe1;

        public NarrowResourceNumItem DaDiJiHe2
        {
            get { return _DaDiJiHe2; }
            set { _DaDiJiHe2 = value; }
        }
        private NarrowResourceNumItem _DaDiJiHe2;

        /// <summary>
        /// 窄化结果。
        /// </summary>
        public NarrowResult NarrowResult
        {
            get { return _NarrowResult; }
            // The notification fires on every set, including null or the same object, so bound
            // views refresh each time.
            set { _NarrowResult = value; OnPropertyChanged("NarrowResult"); }
        }
        private NarrowResult _NarrowResult;


        /// <summary>
        /// Every group is created here, so code that reads a group right after construction gets an
        /// empty ConnectMatc rather than null.
        /// </summary>
        public NarrowPublicResourceBind()
        {
            DaDiHaoMa1 = new NarrowResourceNumItem();
            DaDiHaoMa2 = new NarrowResourceNumItem();
            DaDiHaoMa3 = new NarrowResourceNumItem();
            DaDiHaoMa4 = new NarrowResourceNumItem();
            DaDiHaoMa5 = new NarrowResourceNumItem();
            DaDiHaoMa6 = new NarrowResourceNumItem();
            DaDiJiHe1 = new NarrowResourceNumItem();
            DaDiJiHe2 = new NarrowResourceNumItem();
        }
    }
}
