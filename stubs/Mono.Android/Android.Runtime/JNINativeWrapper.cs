// Stands in for Android.Runtime.JNINativeWrapper (Mono.Android): wraps a callback Java would call. No Java runs, so
// the delegate is handed back as it is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
