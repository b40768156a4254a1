/*
 * Display converters for DateTime bindings; any other value passes through unchanged. Both format
 * with the current culture rather than with the culture argument.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Tallara.Mobile.Converters
{
    /// <summary>
    /// A date as text; the converter parameter is the format, "yyyy-MM-dd" by default.
    /// </summary>
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime time ? time.ToString(parameter as string ?? "yyyy-MM-dd") : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DateTime.TryParse(value as string, out var time) ? time : value;
        }
    }

    /// <summary>
    /// A time relative to now: "刚刚", "5分钟前", "3小时前", "昨天", else the date.
    /// </summary>
    public class DateTimeFromNowFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime time))
            {
                return value;
            }
            // A time in the future gives a negative span, which passes the first check and shows
            // 刚刚.
            var span = DateTime.Now - time;
            if (span.TotalMinutes < 1)
            {
                return "刚刚";
            }
            if (span.TotalHours < 1)
            {
                return $"{(int)span.TotalMinutes}分钟前";
            }
            // Reached only after an hour has passed: at 15:40, a time of 09:10 is 6.5 hours back
            // and shows 6小时前. Just after midnight, 23:50 of yesterday still shows 40分钟前, because
            // the minute check comes first.
            if (time.Date == DateTime.Today)
            {
                return $"{(int)span.TotalHours}小时前";
            }
            if (time.Date == DateTime.Today.AddDays(-1))
            {
                return "昨天";
            }
            // Older dates drop the year within the current year, e.g. 03-15, and keep it
            // otherwise.
            return time.ToString(time.Year == DateTime.Today.Year ? "MM-dd" : "yyyy-MM-dd");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
