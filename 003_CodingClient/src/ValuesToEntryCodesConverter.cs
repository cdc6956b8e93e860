using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

namespace CodingClient
{
    /// <summary>
    /// Shows an answer's values (modality IDs of the current project's target question) as their
    /// entry codes, sorted and joined with "; ", for example "01; 04". Null gives "".
    /// </summary>
    public class ValuesToEntryCodesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<string> values = value as ObservableCollection<string>;
            return null == values ? string.Empty : StaticUtilities.GetEntryCodesString(values);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
