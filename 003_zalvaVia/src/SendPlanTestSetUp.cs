/*
 * Holds the settings for a lottery plan message: whether text and an image are sent, display
 * flags, label strings, a promise count and amount, and the image's font size, width and brushes.
 * Every property setter stores its value and then calls OnPropertyChanged. That method raises
 * PropertyChanged with the property's name and then DataChangle with no sender, so a DataChangle
 * listener learns that something changed but not what. All defaults come from field initializers.
 * Clone returns a shallow field-by-field copy.
 */
using zenleNo;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Media;

namespace zalvaVia
{
    /// <summary>
    /// 彩票出计划的设置
    /// </summary>
    public class SendPlanTestSetUp : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Fires after every property assignment, following PropertyChanged. The add and remove
        /// accessors update the backing delegate without a lock, so subscribing from several
        /// threads at once does not lose a handler.
        /// </summary>
        public event EventHandler DataChangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // The loop starts from a snapshot of the current invocation list and repeats until
                // it installs a new list built from an unchanged snapshot.
                EventHandler handler2, handler = this.dataChangle;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    // CompareExchange writes handler3 only if the field still holds handler2, and
                    // it returns what it found. For example, thread A reads list L, then thread B
                    // installs L+B. A's exchange returns L+B, which is not L, so A rebuilds from
                    // L+B instead of overwriting B's handler.
                    handler = Interlocked.CompareExchange<EventHandler>(ref this.dataChangle, handler3, handler2);
                }
                while (handler != handler2);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler handler2, handler = this.dataChangle;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove returns the list unchanged when value is not in it, and null
                    // when the last handler is removed. The same compare-and-retry step then
                    // publishes the result.
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref this.dataChangle, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// This is the INotifyPropertyChanged event that WPF data binding subscribes to. It uses
        /// the same retry loop as DataChangle.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler handler2, handler = this.propertyChanged;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                while (handler != handler2);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler handler2, handler = this.propertyChanged;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                while (handler != handler2);
            }
        }
        /// <summary>
        /// Backing delegate for DataChangle. It is null while there are no subscribers, and it is
        /// replaced as a whole on each add or remove.
        /// </summary>
        private EventHandler dataChangle;
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Called by every setter after the field is assigned, so handlers already see the new
        /// value when they read the property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string strName)
        {
            // Copying the field into a local first means a concurrent remove that sets the field
            // to null between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                // PropertyChanged is raised before DataChangle. Bindings have therefore already
                // been notified when DataChangle handlers run.
                handler(this, new PropertyChangedEventArgs(strName));
            }
            EventHandler dataHandler = this.dataChangle;
            if (dataHandler != null)
            {
                // The sender is null and the arguments are empty, so a handler shared by several
                // instances cannot tell which instance or which property changed.
                dataHandler(null, new EventArgs());
            }
        }
        #region 属性
        /// <summary>
        /// 需要发送文本
        /// </summary>
        public bool SendText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sendText; }
            // The setter does not compare against the old value. Assigning the same value still
            // raises both events.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sendText = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(1878)); }
        }
        /// <summary>
        /// Text sending is on by default, while image sending below starts off.
        /// </summary>
        private bool sendText = true;
        /// <summary>
        /// 需要发送图片
        /// </summary>
        public bool SendImg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return sendImg; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sendImg = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(1898)); }
        }
        private bool sendImg;
        /// <summary>
        /// 开始提醒标题提醒彩票信息
        /// </summary>
        public bool IsTitleLottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isTitleLottery; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isTitleLottery = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(1916)); }
        }
        /// <summary>
        /// Defaults to false, like every bool field without an initializer.
        /// </summary>
        private bool isTitleLottery;
        /// <summary>
        /// 是否显示上一期彩票索引
        /// </summary>
        public bool IsLastLottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isLastLottery; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isLastLottery = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(1948)); }
        }
        /// <summary>
        /// This and the next two display flags start as true.
        /// </summary>
        private bool isLastLottery = true;
        /// <summary>
        /// 是否显示中奖
        /// </summary>
        public bool IsWinIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isWinIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isWinIndex = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(1978)); }
        }
        private bool isWinIndex = true;
        /// <summary>
        /// 只显示中奖彩票
        /// </summary>
        public bool IsWinLottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isWinLottery; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isWinLottery = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2002)); }
        }
        private bool isWinLottery = true;
        /// <summary>
        /// 是否提醒彩票盈亏总和
        /// </summary>
        public bool IsAllWinLottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isAllWinLottery; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isAllWinLottery = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2030)); }
        }
        /// <summary>
        /// Starts false, whereas IsWinOrLossMoneySum further down starts true.
        /// </summary>
        private bool isAllWinLottery;
        /// <summary>
        /// 下注金额统一
        /// </summary>
        public bool BetValueIsBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return betValueIsBottom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { betValueIsBottom = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2064)); }
        }
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool betValueIsBottom = true;
        /// <summary>
        /// 计划开始标识位置 false是右
        /// </summary>
        public bool PlanStartStrIsLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planStartStrIsLeft; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planStartStrIsLeft = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2100)); }
        }
        /// <summary>
        /// Starts false, so by default the plan start marker goes on the right.
        /// </summary>
        private bool planStartStrIsLeft;
        /// <summary>
        /// 是否显示提醒彩票赢亏总和
        /// </summary>
        public bool IsWinOrLossMoneySum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isWinOrLossMoneySum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isWinOrLossMoneySum = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2140)); }
        }
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool isWinOrLossMoneySum = true;
        /// <summary>
        /// 计划开始标识
        /// </summary>
        public string PlanStartStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planStartStr; }
            // Strings are stored as given, and null or empty values are accepted without a check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planStartStr = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2182)); }
        }
        /// <summary>
        /// The default marker text comes from the same xj7EEAaOqy call that supplies the property
        /// names, here with key 2504.
        /// </summary>
        private string planStartStr = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2504);
        /// <summary>
        /// 开奖：
        /// </summary>
        public string PlanRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planRight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planRight = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2210)); }
        }
        /// <summary>
        /// This and the three label defaults below use keys 2512, 2518, 2524 and 2532 with the same
        /// call.
        /// </summary>
        private string planRight = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2512);
        /// <summary>
        /// 出错：
        /// </summary>
        public string PlanError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planError; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planError = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2232)); }
        }
        private string planError = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2518);
        /// <summary>
        /// 等待：
        /// </summary>
        public string PlanWait
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planWait; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planWait = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2254)); }
        }
        private string planWait = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2524);
        /// <summary>
        /// 分隔符
        /// </summary>
        public string PlanSepar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planSepar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planSepar = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2274)); }
        }
        private string planSepar = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2532);
        /// <summary>
        /// 计划的标题
        /// </summary>
        public string TitleText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return titleText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { titleText = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2296)); }
        }
        /// <summary>
        /// Default title text from key 2542.
        /// </summary>
        private string titleText = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2542);
        /// <summary>
        /// 问候语
        /// </summary>
        public string LastText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lastText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lastText = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2318)); }
        }
        /// <summary>
        /// The default is produced by string.Format. Its format string comes from key 2574, and its
        /// arguments are Environment.NewLine twice plus the string from key 2664. Any line breaks
        /// it inserts therefore follow the platform's newline sequence.
        /// </summary>
        private string lastText = string.Format(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2574), Environment.NewLine, Environment.NewLine, hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2664));
        /// <summary>
        /// 承诺数量
        /// </summary>
        public int PromisesCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return promisesCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { promisesCount = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2338)); }
        }
        /// <summary>
        /// Starts at 2. The setter accepts any int, including zero and negative values.
        /// </summary>
        private int promisesCount = 2;
        /// <summary>
        /// 承诺金额
        /// </summary>
        public string PromisesMoney
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return promisesMoney; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { promisesMoney = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2368)); }
        }
        /// <summary>
        /// The only string field without an initializer, so it is null until it is assigned.
        /// </summary>
        private string promisesMoney;
        /// <summary>
        /// 图片文字大小
        /// </summary>
        public int ImgFontSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imgFontSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imgFontSize = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2398)); }
        }
        /// <summary>
        /// Starts at 12, with no range check in the setter.
        /// </summary>
        private int imgFontSize = 12;
        /// <summary>
        /// 图片文本宽度
        /// </summary>
        public int ImgWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imgWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imgWidth = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2424)); }
        }
        /// <summary>
        /// Starts at 500, again unchecked.
        /// </summary>
        private int imgWidth = 500;
        /// <summary>
        /// 图片背景
        /// </summary>
        public SolidColorBrush ImgBackground
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imgBackground; }
            // The brush reference is stored as given. Changing the Color of the brush itself later
            // does not raise either event, because only this setter calls OnPropertyChanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imgBackground = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2444)); }
        }
        /// <summary>
        /// The alpha is 255, so the brush is fully opaque, and red, green and blue are all 235, a
        /// light grey. Each instance creates its own brush here.
        /// </summary>
        private SolidColorBrush imgBackground = new SolidColorBrush(Color.FromArgb(255, 235, 235, 235));
        /// <summary>
        /// 图片文字颜色
        /// </summary>
        public SolidColorBrush ImgForeground
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return imgForeground; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { imgForeground = value; OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(2474)); }
        }
        /// <summary>
        /// Each instance gets its own red brush, created in this initializer.
        /// </summary>
        private SolidColorBrush imgForeground = new SolidColorBrush(Colors.Red);


        #endregion
        /// <summary>
        /// The constructor has no body, so every default comes from the field initializers above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SendPlanTestSetUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {

            // MemberwiseClone copies each field as is. The clone shares the same SolidColorBrush
            // objects, so changing a brush's Color affects both copies unless the brush is frozen.
            // It also copies the two delegate fields, so the clone starts with the original's
            // subscribers, and setting its properties invokes those handlers.
            return MemberwiseClone();
        }
    }





}
