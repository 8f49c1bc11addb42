/*
 * Holds one entry of a send list for WPF binding: a window handle, a display name, a window-state
 * flag and a sent flag. Every setter except the handle's raises PropertyChanged through one shared
 * helper, passing the property's own name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace zalvaVia
{
    public class CSendsList : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts as IntPtr.Zero, and unlike the other properties its setter raises no
        /// PropertyChanged.
        /// </summary>
        private IntPtr mHWND;
        /// <summary>
        /// 핸들
        /// </summary>
        public IntPtr QQIntPtr
        {
            get
            {
                return mHWND;
            }
            set
            {
                mHWND = value;
            }
        }
        private string msName = string.Empty;
        /// <summary>
        /// 이름
        /// </summary>
        public string QQName
        {
            get
            {
                return msName;
            }
            set
            {
                msName = value;
                PropertyChangedEventCall ( "QQName" );
            }
        }

        /// <summary>
        /// Starts true while IsSend starts false, so a fresh entry reports its window state as true
        /// and itself as not yet sent.
        /// </summary>
        private bool mbWinState = true;
        /// <summary>
        /// 윈도우 상태
        /// </summary>
        public bool QQWinState
        {
            get
            {
                return mbWinState;
            }
            set
            {
                mbWinState = value;
                PropertyChangedEventCall ( "QQWinState" );
            }
        }

        private bool mbIsSend = false;
        /// <summary>
        /// 발송여부
        /// </summary>
        public bool IsSend
        {
            get
            {
                return mbIsSend;
            }
            set
            {
                mbIsSend = value;
                PropertyChangedEventCall ( "IsSend" );
            }
        }
        /// <summary>
        /// 이벤트 호출 메소드
        /// </summary>
        void PropertyChangedEventCall ( string msProperty )
        {
            // Null when nothing is subscribed; the name passed in must match the property's name
            // exactly for a binding to pick up the change.
            if ( null != PropertyChanged )
                PropertyChanged ( this , new PropertyChangedEventArgs ( msProperty ) );
        }
    }
}
