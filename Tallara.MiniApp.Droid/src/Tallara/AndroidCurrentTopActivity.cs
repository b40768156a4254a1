/*
 * Holds one process-wide, settable Activity reference, which is set only by assignment.
 */
using Android.App;

namespace Tallara
{
    public static class AndroidCurrentTopActivity
    {
        public static Activity Current { get; set; }
    }
}
