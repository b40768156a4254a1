using System;

internal delegate bool _JniMarshal_PPZLLIIIIIIL_Z (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5, int p6, int p7, int p8, IntPtr p9);
internal delegate bool _JniMarshal_PPZLLIIL_Z (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, int p3, int p4, IntPtr p5);
