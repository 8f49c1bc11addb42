/*
 * Holds one search-plan condition: whether it is in use, an EPlanSearchOption and an integer
 * value, which default to false, ALL and 1. Each setter goes through one helper that raises
 * PropertyChanged with the property name and then DataChangle, so a listener can react to any
 * change of the item without tracking property names.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

using zenleNo.Enums;

namespace zalvaVia
{
    public class PlanSearchItem : INotifyPropertyChanged
    {
        public event EventHandler DataChangle;
        public event PropertyChangedEventHandler PropertyChanged;
        private bool mbUse = false;
        /// <summary>
        /// 사용여부
        /// </summary>
        public bool IsUse
        {
            get
            {
                return mbUse;
            }
            set
            {
                mbUse = value;
                PropertyChangedEventCall ( "IsUse" );
            }
        }

        private EPlanSearchOption meOption = EPlanSearchOption.ALL;
        /// <summary>
        /// 플랜 옵션
        /// </summary>
        public EPlanSearchOption Option
        {
            get
            {
                return meOption;
            }
            set
            {
                meOption = value;
                PropertyChangedEventCall ( "Option" );
            }
        }

        private int miValues = 1;
        /// <summary>
        /// 플랜 값
        /// </summary>
        public int Values
        {
            get
            {
                return miValues;
            }
            set
            {
                // Values is not range-checked; any int, including zero or a negative number, is
                // stored and announced.
                miValues = value;
                PropertyChangedEventCall ( "Values" );
            }
        }
        /// <summary>
        /// 이벤트 호출 메소드
        /// </summary>
        void PropertyChangedEventCall ( string msProperty )
        {
            if ( null != PropertyChanged )
                PropertyChanged ( this , new PropertyChangedEventArgs ( msProperty ) );

            // Fires after PropertyChanged, with the item as sender and empty EventArgs, on every
            // setter call even when the value did not change.
            if ( null != DataChangle )
                DataChangle ( this , new EventArgs () );
        }
    }
}
