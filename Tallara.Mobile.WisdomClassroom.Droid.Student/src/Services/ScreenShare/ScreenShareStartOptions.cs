/*
 * Extends ScreenShareOptions with the media-projection consent result and converts the options to
 * and from Intent extras so they can be passed to a service. ToIntent writes each field under a
 * key that FromIntent reads back, with the enums stored as ints. From copies the base options and
 * leaves the consent fields for the caller to fill. FromIntent fills gaps with defaults: -1 for
 * the result code and port, 4000000 for bitrate and 1 for both enums.
 */
using Android.App;
using Android.Content;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    public class ScreenShareStartOptions: ScreenShareOptions
    {
        /// <summary>
        /// Stays 0 until set; after a granted consent it holds the Result.Ok value.
        /// </summary>
        public int RequestResultCode { get; set; }

        public Intent RequestResultData { get; set; }

        /// <summary>
        /// The keys must stay the same as those in FromIntent; the enums are cast to int so they
        /// survive as plain extras.
        /// </summary>
        public Intent ToIntent(Context context, System.Type type)
        {
            var intent = new Intent(context, type);
            intent.PutExtra("RequestResultCode", RequestResultCode);
            // The consent Intent is Parcelable, so it travels as a parcelable extra and is read
            // back with GetParcelableExtra.
            intent.PutExtra("RequestResultData", RequestResultData);
            intent.PutExtra("ReceiveName", ReceiveName);
            intent.PutExtra("ReceiveIp", ReceiveIp);
            intent.PutExtra("ReceivePort", ReceivePort);
            intent.PutExtra("ClientName", ClientName);
            intent.PutExtra("PinPass", PinPass);
            intent.PutExtra("ConfBitrate", ConfBitrate);
            intent.PutExtra("ConfResolution", (int)ConfResolution);
            intent.PutExtra("ConfPlayMode", (int)ConfPlayMode);

            return intent;
        }

        /// <summary>
        /// Only the base fields are copied; RequestResultCode and RequestResultData keep their
        /// defaults (0 and null) until the caller sets them.
        /// </summary>
        public static ScreenShareStartOptions From(Mobile.Services.ScreenShareOptions options)
        {
            return new ScreenShareStartOptions()
            {
                ReceiveName = options.ReceiveName,
                ReceiveIp = options.ReceiveIp,
                ReceivePort = options.ReceivePort,
                ClientName = options.ClientName,
                PinPass = options.PinPass,
                ConfBitrate = options.ConfBitrate,
                ConfResolution = options.ConfResolution,
                ConfPlayMode = options.ConfPlayMode
            };
        }

        /// <summary>
        /// Missing string extras come back as null. Enum.ToObject accepts any int, so a stored
        /// value with no named member still becomes an enum value.
        /// </summary>
        public static ScreenShareStartOptions FromIntent(Intent intent)
        {
            return new ScreenShareStartOptions()
            {
                RequestResultCode = intent.GetIntExtra("RequestResultCode", -1),
                RequestResultData = intent.GetParcelableExtra("RequestResultData") as Intent,
                ReceiveName = intent.GetStringExtra("ReceiveName"),
                ReceiveIp = intent.GetStringExtra("ReceiveIp"),
                ReceivePort = intent.GetIntExtra("ReceivePort", -1),
                ClientName = intent.GetStringExtra("ClientName"),
                PinPass = intent.GetStringExtra("PinPass"),
                ConfBitrate = intent.GetIntExtra("ConfBitrate", 4000000),
                ConfResolution = (ScreenShareResolutionLevel)System.Enum.ToObject(typeof(ScreenShareResolutionLevel), intent.GetIntExtra("ConfResolution", 1)),
                ConfPlayMode = (ScreenSharePlayModeLevel)System.Enum.ToObject(typeof(ScreenSharePlayModeLevel), intent.GetIntExtra("ConfPlayMode", 1))
            };
        }
    }
}
