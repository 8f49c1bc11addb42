/*
 * Holds the user-editable settings for sending plan messages as text, as an image, or both. Every
 * property setter stores the value and then calls Case with the property's own name, which raises
 * PropertyChanged and then DataChangle. Bound controls and any other listener therefore see each
 * assignment. Setters do not compare the old and new values, so assigning the same value still
 * fires both events. The constructor writes defaults straight into the backing fields, so building
 * an instance raises no events.
 */
using System;
using System.Windows.Media;

using System.ComponentModel;

namespace zalvaVia
{
    public class SendPlanBetSetUp : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy. The copy shares the two brush objects with the
        /// original. It also copies the event delegate fields, so the original's subscribers are
        /// attached to the copy as well.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }



        /// <summary>
        /// Raised with a null sender and empty EventArgs after PropertyChanged. A handler cannot
        /// tell from it which instance or which property changed.
        /// </summary>
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// The string passed in must match the public property name exactly, or bindings on that
        /// property will not refresh. Each event is skipped when it has no subscribers.
        /// </summary>
        private void Case(string aky)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(aky));

            if (DataChangle != null)
                DataChangle(null, new EventArgs());
        }


        private bool mSendText;
        private bool mSendImg;
        private bool mIsTitleLottery;
        private bool mIsLastLottery;
        private bool mIsWinIndex;
        private bool mIsWinIssue;
        private bool mIsWinLottery;
        private bool mIsAllWinLottery;

        /// <summary>
        /// Any int is accepted through PlanConut, including zero or negative values. No range check
        /// happens here.
        /// </summary>
        private int mPlanConut;

        private string mPlanStartStr;
        private string mPlanRight;
        private string mPlanError;
        private string mPlanWait;
        private string mPlanSepar;
        private string mTitleText;
        private string mLastText;

        private int mPromisesCount;

        private string mPromisesMoney;
        private string mAccountName;
        private string mBankCardNum;
        private string mBankName;
        private int mImgFontSize;
        private int mImgWidth;
        /// <summary>
        /// SolidColorBrush is a mutable object. Changing a brush's Color in place does not go
        /// through these setters, so neither event fires.
        /// </summary>
        private SolidColorBrush mImgBackground;
        private SolidColorBrush mImgForeground;
        /// <summary>
        /// No unit or range is enforced for these two values here. The constructor only gives them
        /// starting values of 500 and 5.
        /// </summary>
        private int mSendSpan;
        private int mSendSleep;


        public bool SendText
        {
            get { return mSendText; }
            set { mSendText = value; Case("SendText"); }
        }
        public bool SendImg
        {
            get { return mSendImg; }
            set { mSendImg = value; Case("SendImg"); }
        }
        public bool IsTitleLottery
        {
            get { return mIsTitleLottery; }
            set { mIsTitleLottery = value; Case("IsTitleLottery"); }
        }
        public bool IsLastLottery
        {
            get { return mIsLastLottery; }
            set { mIsLastLottery = value; Case("IsLastLottery"); }
        }
        public bool IsWinIndex
        {
            get { return mIsWinIndex; }
            set { mIsWinIndex = value; Case("IsWinIndex"); }
        }
        public bool IsWinIssue
        {
            get { return mIsWinIssue; }
            set { mIsWinIssue = value; Case("IsWinIssue"); }
        }
        public bool IsWinLottery
        {
            get { return mIsWinLottery; }
            set { mIsWinLottery = value; Case("IsWinLottery"); }
        }
        public bool IsAllWinLottery
        {
            get { return mIsAllWinLottery; }
            set { mIsAllWinLottery = value; Case("IsAllWinLottery"); }
        }

        public int PlanConut
        {
            get { return mPlanConut; }
            set { mPlanConut = value; Case("PlanConut"); }
        }

        public string PlanStartStr
        {
            get { return mPlanStartStr; }
            set { mPlanStartStr = value; Case("PlanStartStr"); }
        }
        public string PlanRight
        {
            get { return mPlanRight; }
            set { mPlanRight = value; Case("PlanRight"); }
        }
        public string PlanError
        {
            get { return mPlanError; }
            set { mPlanError = value; Case("PlanError"); }
        }
        public string PlanWait
        {
            get { return mPlanWait; }
            set { mPlanWait = value; Case("PlanWait"); }
        }
        public string PlanSepar
        {
            get { return mPlanSepar; }
            set { mPlanSepar = value; Case("PlanSepar"); }
        }







        public string TitleText
        {
            get { return mTitleText; }
            set { mTitleText = value; Case("TitleText"); }
        }
        public string LastText
        {
            get { return mLastText; }
            set { mLastText = value; Case("LastText"); }
        }




        public int PromisesCount
        {
            get { return mPromisesCount; }
            set { mPromisesCount = value; Case("PromisesCount"); }
        }

        public string PromisesMoney
        {
            get { return mPromisesMoney; }
            set { mPromisesMoney = value; Case("PromisesMoney"); }
        }
        public string AccountName
        {
            get { return mAccountName; }
            set { mAccountName = value; Case("AccountName"); }
        }
        public string BankCardNum
        {
            get { return mBankCardNum; }
            set { mBankCardNum = value; Case("BankCardNum"); }
        }
        public string BankName
        {
            get { return mBankName; }
            set { mBankName = value; Case("BankName"); }
        }




        public int ImgFontSize
        {
            get { return mImgFontSize; }
            set { mImgFontSize = value; Case("ImgFontSize"); }
        }
        public int ImgWidth
        {
            get { return mImgWidth; }
            set { mImgWidth = value; Case("ImgWidth"); }
        }
        public SolidColorBrush ImgBackground
        {
            get { return mImgBackground; }
            set { mImgBackground = value; Case("ImgBackground"); }
        }
        public SolidColorBrush ImgForeground
        {
            get { return mImgForeground; }
            set { mImgForeground = value; Case("ImgForeground"); }
        }



        public int SendSpan
        {
            get { return mSendSpan; }
            set { mSendSpan = value; Case("SendSpan"); }
        }
        public int SendSleep
        {
            get { return mSendSleep; }
            set { mSendSleep = value; Case("SendSleep"); }
        }





        /// <summary>
        /// Fields not assigned here keep the language default. SendImg, IsTitleLottery, IsWinIndex
        /// and IsAllWinLottery therefore start false, and only SendText, IsLastLottery, IsWinIssue
        /// and IsWinLottery start true.
        /// </summary>
        public SendPlanBetSetUp()
        {
            mSendText = true;

            mIsLastLottery = true;
            mIsWinIssue = true;
            mIsWinLottery = true;


            mPlanConut = 5;

            mPlanStartStr = "计划:";
            mPlanRight = "计划成功!";
            mPlanError = "计划返回空";
            mPlanWait = "正在进行投注";
            mPlanSepar = "||||";


            mTitleText = "";
            // With an empty format string, string.Format returns an empty string and ignores the
            // extra arguments. LastText therefore starts as "", and the two newline arguments
            // never appear.
            mLastText = string.Format("", Environment.NewLine, Environment.NewLine, "");




            mPromisesCount = 2;


            mPromisesMoney = "";
            // As above, Format with an empty format yields "". AccountName, BankCardNum and
            // BankName all start empty.
            mAccountName = string.Format("");
            mBankCardNum = string.Format("");
            mBankName = string.Format("");



            mImgFontSize = 12;
            mImgWidth = 500;
            // Alpha 255 makes the brush fully opaque, and each color channel is set to 235.
            mImgBackground = new SolidColorBrush(Color.FromArgb(255, 235, 235, 235));
            mImgForeground = new SolidColorBrush(Colors.Red);

            // These defaults are written straight to the fields, like the others, so no change
            // notification is sent for them.
            mSendSpan = 500;
            mSendSleep = 5;

        }
    }
}
