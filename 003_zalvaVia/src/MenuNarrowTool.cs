/*
 * Holds two pieces of menu state for a narrowing tool: whether a sound tip is on, and which
 * narrowing-tool type is selected. The two report changes in different ways. IsSoundTip raises
 * PropertyChanged for data binding. NarrowToolChoiceItem instead raises its own
 * NarrowToolChoiceItemChanged event. The constructor turns the sound tip on.
 */
using System;
using System.ComponentModel;
using zenleNo.Enums;

namespace zalvaVia
{
    public class MenuNarrowTool : INotifyPropertyChanged
    {

        /// <summary>
        /// Raised on every assignment to NarrowToolChoiceItem, even when the value is unchanged.
        /// The sender is the new enum value (boxed), not this object, so handlers must cast sender
        /// to ENarrowToolType to read the choice.
        /// </summary>
        public event EventHandler NarrowToolChoiceItemChanged;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends the given property name to any PropertyChanged subscribers; the null check lets
        /// the call do nothing when no one has subscribed.
        /// </summary>
        private void RaisePropertyChanged(string value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(value));
            }
        }
        private bool _IsSoundTip;
        /// <summary>
        /// 是否提示声音
        /// </summary>
        public bool IsSoundTip
        {
            get
            {
                return this._IsSoundTip;
            }
            set
            {
                this._IsSoundTip = value;
                this.RaisePropertyChanged("IsSoundTip");
            }
        }

        /// <summary>
        /// 系列  号码种类选择
        /// </summary>
        ENarrowToolType _MenuNarrowToolType;

        /// <summary>
        /// The setter raises no PropertyChanged, so UI bindings to this property are not refreshed
        /// by a change; listeners must use NarrowToolChoiceItemChanged.
        /// </summary>
        public ENarrowToolType NarrowToolChoiceItem
        {
            get
            {
                return this._MenuNarrowToolType;
            }
            set
            {
                this._MenuNarrowToolType = value;

                if (this.NarrowToolChoiceItemChanged != null)
                {
                    this.NarrowToolChoiceItemChanged(value, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuNarrowTool()
        { 
            //是否提示声音初始化
            this.IsSoundTip = true;
        }

    }

}
