using System;
using System.Globalization;
using System.Windows.Data;
using zenleNo.Classs;

namespace lanroNo.ControlHelper
{
    /// <summary>
    /// 界面显示枚举成员的[Description]文本
    /// </summary>
    public class DescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Enum item = value as Enum;
            return item == null ? value : item.ToDescription();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
