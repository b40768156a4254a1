// Stands in for Android.Graphics.SurfaceTexture (Mono.Android): the texture a TextureView hands its listener.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
    public class SurfaceTexture : Java.Lang.Object
    {
        protected SurfaceTexture(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
