/*
 * A Picker with a fixed 60-unit height request and the same HasUnderline attached flag, defaulting
 * to true. It is reachable through static accessors on any bindable object, or through an instance
 * property.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    public class DataPicker : Picker
    {
        public DataPicker()
        {
            this.HeightRequest = 60;
        }

        /// <summary>
        /// One-way attached bool with a true default. Any BindableObject can hold it, not only this
        /// picker.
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
        /// Wraps GetHasUnderline and SetHasUnderline so the flag can be set directly on this
        /// control.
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
