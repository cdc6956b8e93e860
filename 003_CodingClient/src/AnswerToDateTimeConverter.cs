using System;
using System.Globalization;
using System.Windows.Data;

namespace CodingClient
{
    /// <summary>
    /// Shows the answer to a date question as a short date in the given culture. The value is an
    /// OLE Automation date written with en-US number formatting, for example "40179" for 1
    /// January 2010, as the grid's date filter reads it. An answer without a value, or with one
    /// that is not a number, gives "".
    /// </summary>
    public class AnswerToDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Answer answer = value as Answer;
            double oleDate;
            if (null == answer || 0 == answer.Values.Count ||
                !double.TryParse(answer.First, NumberStyles.Float, new CultureInfo("en-US"), out oleDate))
            {
                return string.Empty;
            }
            return DateTime.FromOADate(oleDate).ToString("d", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
