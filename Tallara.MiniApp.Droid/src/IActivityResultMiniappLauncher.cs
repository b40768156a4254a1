/*
 * Declares a setter for a callback taking request code, Result and Intent, and a method taking
 * those same three values.
 */
using Android.App;
using Android.Content;

namespace Tallara.MiniApp.Droid
{
    public interface IActivityResultMiniappLauncher
    {
        void SetActivityResultCallback(System.Action<int, Result, Intent> callback);

        void CallActivityResult(int requestCode, Result resultCode, Intent data);
    }
}
