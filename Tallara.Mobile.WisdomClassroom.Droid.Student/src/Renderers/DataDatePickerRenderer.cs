/*
 * Gives each DataDatePicker on Android a bare native field and, when its HasUnderline flag is set,
 * draws the underline drawable beneath the text instead.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Tallara.Mobile.WisdomClassroom.Controls;
using Tallara.Mobile.WisdomClassroom.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DataDatePicker), typeof(DataDatePickerRenderer))]
namespace Tallara.Mobile.WisdomClassroom.Droid.Renderers
{
    public class DataDatePickerRenderer : DatePickerRenderer
    {
        public DataDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);
            // NewElement is null when the renderer is being detached from its element, so the
            // styling runs only when an element is attached.
            if (e.NewElement != null)
            {
                DataDatePicker Mypicker = e.NewElement as DataDatePicker;
                if (this.Control != null)
                {
                    // Clearing the background removes the native field's own line, so when
                    // HasUnderline is false no line is drawn at all.
                    this.Control.Background = null;
                    if (Mypicker.HasUnderline)
                    {
                        Drawable PickerBackground = Context.Resources.GetDrawable(Resource.Drawable.underline);
                        Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, PickerBackground);
                    }
                }
            }
        }
    }
}
