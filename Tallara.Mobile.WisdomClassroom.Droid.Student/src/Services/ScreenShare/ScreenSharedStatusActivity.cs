/*
 * Shows the screen-share status page with two buttons: stop ends sharing through the resolved
 * IScreenShareService and closes the page, back only closes it.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    [Android.App.Activity(Theme = "@style/AppTheme")]
    public class ScreenSharedStatusActivity : AppCompatActivity
    {
        public ScreenSharedStatusActivity()
        {
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ScreenSharedStatus);

            Button buttonStopScreenShared = FindViewById<Button>(Resource.Id.StopScreenShared);
            Button buttonBackView = FindViewById<Button>(Resource.Id.BackView);

            // Handlers are attached once per activity creation.
            buttonStopScreenShared.Click += ScreenSharedStatusActivityStopScreenShared_Click;
            buttonBackView.Click += ScreenSharedStatusActivityBackView_Click;
        }

        private void ScreenSharedStatusActivityBackView_Click(object sender, System.EventArgs e)
        {
            Finish();
        }

        private void ScreenSharedStatusActivityStopScreenShared_Click(object sender, System.EventArgs e)
        {
            var service = DependencyResolver.Resolve<IScreenShareService>();
            // If no service resolves, nothing is stopped and the page stays open.
            if (service != null)
            {
                service.Stop();
                Finish();
            }
        }


    }

}
