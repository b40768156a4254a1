/*
 * Holds the Message.What codes for topic subscribe and unsubscribe requests.
 */
using Android.OS;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassRoomAndroidServiceBinder : Binder
    {
        public const int CodeSubscribe = 300;

        public const int CodeUnsubscribe = 301;
    }
}
