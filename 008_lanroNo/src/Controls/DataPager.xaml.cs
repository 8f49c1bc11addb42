/*
 * A WPF pager keeps a selected page clamped between a minimum and a maximum, shows it in a text
 * box, and raises DataPageChangle whenever the page is set. The first, last, previous and next
 * buttons, Enter in the text box and loss of focus all go through SelectPageButtonPressed, which
 * assigns only when the requested page differs. Previous and next read the typed text, not the
 * stored page, so uncommitted edits count.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace lanroNo.Controls
{
    public partial class DataPager : UserControl
    {
        /// <summary>
        /// The sender is the clamped page number as a boxed int, not this control.
        /// </summary>
        public event RoutedEventHandler DataPageChangle;

        public int MaxDataPage
        {
            get { return mnMaxPage; }
            set
            {
                mnMaxPage = value;
                TB_MaxPage.Text = value.ToString();
            }
        }

        public int MinDataPage
        {
            get { return mnMinPage; }
            set { mnMinPage = value; }
        }

        public int SelectPage
        {
            get { return mnSelPage; }
            set
            {
                // Min is checked before max, so max wins when they cross: with min 1 and max 0, a
                // request of 5 becomes 0.
                if (value < MinDataPage) value = MinDataPage;
                if (value > MaxDataPage) value = MaxDataPage;
                mnSelPage = value;
                TB_SelectPage.Text = value.ToString();
                if (DataPageChangle != null)
                {
                    DataPageChangle(value, new RoutedEventArgs());
                }

                // 버튼 Enable/Disable 제어
                UC_Control.IsEnabled =
                    (mnSelPage <= 0) || (MaxDataPage <= 0) ? false : true;
                P_Left.IsEnabled =
                    (value <= MinDataPage) ? false : true;
                P_Right.IsEnabled =
                    (value >= MaxDataPage) ? false : true;
            }
        }

        /// <summary>
        /// Compares the unclamped request, so Next at page 10 of 10 asks for 11, the setter clamps
        /// it back to 10 and the event fires again.
        /// </summary>
        private void SelectPageButtonPressed(int a_page)
        {
            if (a_page != SelectPage)
                SelectPage = a_page;
        }

        int mnMaxPage;
        int mnMinPage;
        /// <summary>
        /// Starts at 1 while the minimum defaults to 0.
        /// </summary>
        int mnSelPage = 1;

        public DataPager()
        {
            this.InitializeComponent();

            // Max is still 0 here, so the control starts disabled, and only the SelectPage setter
            // enables it again.
            if (MaxDataPage <= 0)
                UC_Control.IsEnabled = false;

            this.TB_SelectPage.LostFocus +=
                new RoutedEventHandler(TB_SelectPage_LostFocus);

            // Key-Down 이벤트 처리
            this.TB_SelectPage.PreviewKeyDown +=
                new KeyEventHandler(TB_SelectPage_PreviewKeyDown);
        }

        private void TB_SelectPage_PreviewKeyDown(
            object sender, KeyEventArgs e)
        {
            // Editing keys pass through, Enter commits, and every other key, Tab included, is
            // swallowed.
            Key key = e.Key;

            // 방향키, 숫자키, 백스페이스, 딜리트 키는 입력 허용
            if ((key >= Key.Left && key <= Key.Down)
                || (key >= Key.D0 && key <= Key.D9)
                || (key >= Key.NumPad0 && key <= Key.NumPad9)
                || (key == Key.Back) || (key == Key.Delete))
                return;

            // Enter 키 입력시 데이터그리드 페이지 이동
            if (key == Key.Return)
            {
                SelectPageButtonPressed(
                    ConvertStringCheckLessZero(TB_SelectPage.Text));
            }

            // 숫자 이벤트가 아닌 경우 입력을 제한
            e.Handled = true;
        }

        private void TB_SelectPage_LostFocus(object sender, RoutedEventArgs e)
        {
            SelectPageButtonPressed(
                ConvertStringCheckLessZero(TB_SelectPage.Text));
        }

        private void PB_MinFirst_Click(object sender, RoutedEventArgs e)
        {
            SelectPageButtonPressed(MinDataPage);
        }

        private void PB_MaxLast_Click(object sender, RoutedEventArgs e)
        {
            SelectPageButtonPressed(MaxDataPage);
        }

        private void PB_Pred_Click(object sender, RoutedEventArgs e)
        {
            // Previous from a typed 1 asks for 0, which the setter raises to the minimum.
            SelectPageButtonPressed(
                ConvertStringCheckLessZero(TB_SelectPage.Text) - 1);
        }

        private void PB_Next_Click(object sender, RoutedEventArgs e)
        {
            SelectPageButtonPressed(
                ConvertStringCheckLessZero(TB_SelectPage.Text) + 1);
        }

        /// <summary>
        /// Non-digits are removed, so "-3" reads as 3. Empty text, text with no digits and values
        /// beyond the int range all give 1, whatever the minimum is.
        /// </summary>
        private int ConvertStringCheckLessZero(string a_data)
        {
            int _ret;

            // 입력한 값이 없으면 1 Page
            if (string.IsNullOrEmpty(a_data))
                return 1;

            // 숫자가 아닌 문자 삭제
            a_data = System.Text.RegularExpressions.Regex.Replace(a_data, @"\D", "");

            // 남은 값이 없으면 1 Page
            if (string.IsNullOrEmpty(a_data))
                return 1;

            if (!int.TryParse(a_data, out _ret))
                _ret = 1;

            // 결과 반환
            return _ret;
        }
    }
}
