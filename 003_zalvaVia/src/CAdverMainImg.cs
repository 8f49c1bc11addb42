/*
 * Holds an image's source path string and the ImageSource shown for it, and raises PropertyChanged
 * when either is assigned so a WPF binding can refresh. The two properties are independent:
 * setting the path does not load or change the image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace zalvaVia
{
    public class CAdverMainImg : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string msImgUri_19 = string.Empty;
        /// <summary>
        /// 원본 이미지 경로
        /// </summary>
        public string ImgUri_19
        {
            get
            {
                return msImgUri_19;
            }
            set
            {
                msImgUri_19 = value;
                // Raised on every assignment, even when the new value equals the old one.
                PropertyChangedEventCall ( "ImgUri_19" );
            }
        }

        private ImageSource mbmpImg_19;
        /// <summary>
        /// 화면에 표시될 이미지
        /// </summary>
        public ImageSource ImgSource_19
        {
            get
            {
                return mbmpImg_19;
            }
            set
            {
                mbmpImg_19 = value;
                PropertyChangedEventCall ( "ImgSource_19" );
            }
        }

        /// <summary>
        /// 이벤트 호출 메소드
        /// </summary>
        void PropertyChangedEventCall ( string msProperty )
        {
            // With no subscribers the event field is null, so the call is skipped.
            if ( null != PropertyChanged )
                PropertyChanged ( this , new PropertyChangedEventArgs ( msProperty ) );
        }
    }
}
