/*
 * An Entry with a fixed height request and a HasUnderline flag. The flag can be used both as an
 * attached property and as an instance property, and both routes store the same bindable value,
 * which defaults to true.
 */
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    /// <summary>
    /// 信息数据输入框
    /// 基础上修改：
    ///     1. 设置为统一的高度60
    /// </summary>
    public class DataEntry : Entry
    {
        public DataEntry()
        {
            this.HeightRequest = 60;
        }

        /// <summary>
        /// Created as an attached property so the flag can be set on any BindableObject, not just
        /// this entry. It binds one-way and defaults to true.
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
        /// Reads and writes go through GetHasUnderline and SetHasUnderline. A value set with the
        /// attached syntax and one set through this property are therefore the same value.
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
