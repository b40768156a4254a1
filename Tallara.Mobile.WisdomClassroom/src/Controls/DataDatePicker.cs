/*
 * A DatePicker with a fixed 60-unit height request that carries a bool HasUnderline flag,
 * defaulting to true. The flag is an attached property, so the static getter and setter can read
 * or write it on any BindableObject.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    public class DataDatePicker : DatePicker
    {
        public DataDatePicker()
        {
            this.HeightRequest = 60;
        }

        /// <summary>
        /// Attached and one-way, with true as its default. Both the static Get/Set pair and the
        /// instance property below read and write this same stored value.
        /// </summary>
        public static readonly BindableProperty HasUnderlineProperty =
            BindableProperty.CreateAttached("HasUnderline", typeof(bool), typeof(DataEntry), true, BindingMode.OneWay, null, OnHasUnderlineChanged);

        public static bool GetHasUnderline(BindableObject bindable)
        {
            return (bool)bindable.GetValue(HasUnderlineProperty);
        }

        public static void SetHasUnderline(BindableObject bindable, bool value)
        {
            bindable.SetValue(HasUnderlineProperty, value);
        }
        private static void OnHasUnderlineChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }

        /// <summary>
        /// Instance shortcut over the static accessors, so XAML can set the flag as a plain
        /// attribute on this control.
        /// </summary>
        public bool HasUnderline
        {
            set
            {
                SetHasUnderline(this, value);
            }
            get
            {
                return GetHasUnderline(this);
            }
        }
    }
}
