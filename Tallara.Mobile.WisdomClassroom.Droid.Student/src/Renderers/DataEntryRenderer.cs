/*
 * Gives each DataEntry on Android a bare native text field and, when its HasUnderline flag is set,
 * draws the underline drawable beneath the text in place of the stock line.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Tallara.Mobile.WisdomClassroom.Controls;
using Tallara.Mobile.WisdomClassroom.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DataEntry), typeof(DataEntryRenderer))]
namespace Tallara.Mobile.WisdomClassroom.Droid.Renderers
{
    public class DataEntryRenderer : EntryRenderer
    {
        public DataEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            // NewElement is null when the renderer is being detached, so the styling runs only for
            // an attached element.
            if (e.NewElement != null)
            {
                DataEntry MyEntry = e.NewElement as DataEntry;
                if (this.Control != null)
                {
                    this.Control.Background = null; //移除Entry自带的下划线

                    if (MyEntry.HasUnderline)
                    {
                        // The line goes into the bottom compound-drawable slot at its intrinsic
                        // size, so it sits below the text rather than stretching over the whole
                        // field.
                        Drawable background = Context.Resources.GetDrawable(Resource.Drawable.underline);
                        Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, background);
                    }
                }
            }
        }
    }
}
