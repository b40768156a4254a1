/*
 * Carries the instant-message start options across an Android intent. ToIntent writes the three
 * values as extras, and FromIntent reads them back under the same keys, so the key strings in both
 * methods must stay equal.
 */
using Android.Content;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    /// <summary>
    /// The start options carried to InstantMessageAndroidService in its start intent.
    /// </summary>
    public class InstantMessageStartAndroidOptions : InstantMessageStartOptions
    {
        /// <summary>
        /// Type is the component the intent starts, here the service that later calls FromIntent.
        /// </summary>
        public Intent ToIntent(Context context, System.Type type)
        {
            var intent = new Intent(context, type);
            intent.PutExtra("UserClientId", UserClientId);
            intent.PutExtra("ServerIp", ServerIp);
            intent.PutExtra("Port", Port);
            return intent;
        }

        /// <summary>
        /// Copies the three values from plain options, so a caller's options can be turned into an
        /// intent.
        /// </summary>
        public static InstantMessageStartAndroidOptions From(InstantMessageStartOptions options)
        {
            return new InstantMessageStartAndroidOptions()
            {
                UserClientId = options.UserClientId,
                ServerIp = options.ServerIp,
                Port = options.Port
            };
        }

        public static InstantMessageStartAndroidOptions FromIntent(Intent intent)
        {
            return new InstantMessageStartAndroidOptions()
            {
                UserClientId = intent.GetStringExtra("UserClientId"),
                ServerIp = intent.GetStringExtra("ServerIp"),
                Port = intent.GetIntExtra("Port", -1)
            };
        }
    }
}
