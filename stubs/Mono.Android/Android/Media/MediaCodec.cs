// Stands in for Android.Media.MediaCodec, MediaCodecInfo and MediaFormat (Mono.Android): types the encoder bindings
// pass to and get from Java. There is no codec here.
using System;
using Android.Runtime;

namespace Android.Media
{
    [Register("android/media/MediaCodec", DoNotGenerateAcw = true)]
    public sealed class MediaCodec : Java.Lang.Object
    {
        internal MediaCodec(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/media/MediaCodecInfo", DoNotGenerateAcw = true)]
    public sealed class MediaCodecInfo : Java.Lang.Object
    {
        internal MediaCodecInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/media/MediaFormat", DoNotGenerateAcw = true)]
    public sealed class MediaFormat : Java.Lang.Object
    {
        internal MediaFormat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
