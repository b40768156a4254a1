// Stands in for Android.Media.Projection.MediaProjectionManager and MediaProjection (Mono.Android): asking to capture
// the screen starts a system activity the person answers (AndroidDevice.AnswerActivity); a projection is given only
// for an Ok answer. Nothing is captured.
using System;
using Android.App;
using Android.Content;

namespace Android.Media.Projection
{
    public class MediaProjectionManager : Java.Lang.Object
    {
        public const string ActionCreateScreenCapture = "android.media.projection.CREATE_SCREEN_CAPTURE";

        public Intent CreateScreenCaptureIntent() => new Intent(ActionCreateScreenCapture);

        public MediaProjection GetMediaProjection(int resultCode, Intent resultData) =>
            resultCode == (int)Result.Ok && resultData != null ? new MediaProjection() : null;

        public MediaProjection GetMediaProjection(Result resultCode, Intent resultData) => GetMediaProjection((int)resultCode, resultData);
    }

    public class MediaProjection : Java.Lang.Object
    {
        public MediaProjection()
        {
        }

        protected MediaProjection(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool Stopped { get; private set; }

        public void Stop() => Stopped = true;
    }
}
