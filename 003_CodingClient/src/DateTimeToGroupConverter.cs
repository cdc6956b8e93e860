using System;
using System.Globalization;
using System.Windows.Data;
using CodingClient.Resources;

namespace CodingClient
{
    /// <summary>
    /// Puts a session's start date into a group named by how long ago it was: today, yesterday,
    /// the last seven days, the last month, or older. Sessions sorted newest first then give the
    /// groups in that order.
    /// </summary>
    public class DateTimeToGroupConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime date = ((DateTime)value).Date;
            DateTime today = DateTime.Today;

            if (date >= today)
            {
                return Res.LblToday;
            }
            if (date == today.AddDays(-1))
            {
                return Res.LblYesterday;
            }
            if (date > today.AddDays(-7))
            {
                return Res.LblLastWeek;
            }
            if (date > today.AddMonths(-1))
            {
                return Res.LblLastMonth;
            }
            return Res.LblOldSessions;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
