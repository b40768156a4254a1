// Stands in for AndroidX.AppCompat.Widget.Toolbar (AndroidX AppCompat): a view group with a title.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public Toolbar(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public string Title { get; set; }
    }
}
