/*
 * Maps gender codes to Chinese display labels for bindings. Convert turns "Male" or "Female" into
 * the matching label, ConvertBack turns a label back into a code, and GetItems supplies the three
 * labels in a fixed order.
 */
using System;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Converters
{
    /// <summary>
    /// 数据类型转换
    /// string <--> Enum
    /// </summary>
    public class GenderStringConverter : Xamarin.Forms.IValueConverter
    {
        /// <summary>
        /// 获得性别信息值
        /// </summary>
        public string[] GetItems()
        {
            return new[]
            {
                "保密",
                "男",
                "女"
            };
        }

        /// <summary>
        /// Gender -> string
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is read with as, so a non-string value, such as an enum, becomes null and
            // falls to the default label.
            var v = value as string;

            // This default covers null, empty and any unrecognized code; for example, "Unknown"
            // yields 保密.
            var result = "保密";

            switch (v)
            {
                case "Male":
                    result = "男";
                    break;
                case "Female":
                    result = "女";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// string -> Gender
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var v = value as string;

            // Any input other than the two gender labels, including 保密 itself, maps back to
            // "Unknown". The result is always a string, not an enum value.
            var result = "Unknown";

            switch (v)
            {
                case "男":
                    result = "Male";
                    break;
                case "女":
                    result = "Female";
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
