/*
 * Registers a TableView renderer for DataTableView that lets the base renderer build the native
 * list and then sets that list's divider height to zero.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Tallara.Mobile.WisdomClassroom.Controls;
using Tallara.Mobile.WisdomClassroom.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DataTableView), typeof(DataTableViewRenderer))]
namespace Tallara.Mobile.WisdomClassroom.Droid.Renderers
{
    /// <summary>
    /// Draws DataTableView with no divider lines between rows.
    /// </summary>
    public class DataTableViewRenderer : TableViewRenderer
    {
        public DataTableViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TableView> e)
        {
            base.OnElementChanged(e);
            // Control is the native list built by the base call; when it has not been created
            // there is nothing to adjust, so the method returns.
            if (this.Control == null)
            {
                return;
            }
            this.Control.DividerHeight = 0;
        }
    }
}
