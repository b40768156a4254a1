// Stands in for Android.Content.IDialogInterface, DialogClickEventArgs and DialogButtonType (Mono.Android): what a
// dialog's button click hands to its listener; and ISharedPreferences, a type a binding only names.
using System;

namespace Android.Content
{
    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();

        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public enum DialogButtonType
    {
        Negative = -2,
        Neutral = -3,
        Positive = -1,
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
    }
}
