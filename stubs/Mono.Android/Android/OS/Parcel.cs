// Stands in for Android.OS.Parcel, IParcelable, IParcelableCreator and ParcelableWriteFlags (Mono.Android): objects put
// into intents and bundles stay managed objects here, so nothing is ever written to a parcel.
using System;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject
    {
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public sealed class Parcel : Java.Lang.Object
    {
        public Parcel(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
