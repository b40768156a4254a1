// Stands in for Java.Interop.JniArgumentValue (Java.Interop): one argument of a JNI call. Handle is read back by the
// binding's Constraint enum files to free the string they passed.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }

        public IntPtr Handle => l;

        internal object As(char jniType) => jniType switch { 'Z' => z, 'B' or 'C' or 'S' or 'I' => i, 'J' => j, 'F' => f, _ => (object)l };
    }
}
