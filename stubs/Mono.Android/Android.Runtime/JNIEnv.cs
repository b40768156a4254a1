// Stands in for Android.Runtime.JNIEnv (Mono.Android): the JNI calls the bindings make. No Java runs: strings and arrays
// round-trip through the stand-in's object table, method calls do nothing and answer the default, a new instance gets
// a handle, and every object is taken for an instance of the class asked about.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JniHandles.NewString(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JniHandles.GetString(value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.DeleteRef(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr jobject) => JniHandles.DeleteRef(jobject);

        public static void DeleteGlobalRef(IntPtr jobject) => JniHandles.DeleteRef(jobject);

        /// <summary>
        /// Gives back the same handle rather than a new global reference, so DeleteGlobalRef on the
        /// result also frees the handle it came from.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

        public static IntPtr GetObjectClass(IntPtr jobject) => JniHandles.GetClass(JniHandles.GetClassName(jobject));

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj != IntPtr.Zero;

        public static string GetClassNameFromInstance(IntPtr jobject) => JniHandles.GetClassName(jobject).Replace('/', '.');

        /// <summary>
        /// This is always zero, while JNI gives a real method id or fails when no such method
        /// exists. The Call methods here ignore the id.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;

        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : JniHandles.NewValue("[B", array.Clone());

        public static IntPtr NewArray(string[] array) => array == null ? IntPtr.Zero : JniHandles.NewValue("[Ljava/lang/String;", array.Clone());

        public static void CopyArray(byte[] src, IntPtr dest)
        {
            if (JniHandles.GetValue(dest) is byte[] java)
                Array.Copy(src, java, Math.Min(src.Length, java.Length));
        }

        public static void CopyArray(IntPtr src, byte[] dest)
        {
            if (JniHandles.GetValue(src) is byte[] java)
                Array.Copy(java, dest, Math.Min(java.Length, dest.Length));
        }

        public static void CopyArray(IntPtr src, string[] dest)
        {
            if (JniHandles.GetValue(src) is string[] java)
                Array.Copy(java, dest, Math.Min(java.Length, dest.Length));
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var java = JniHandles.GetValue(array_ptr) as Array;
            if (java == null)
                return null;
            var copy = Array.CreateInstance(element_type, java.Length);
            Array.Copy(java, copy, java.Length);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.DeleteRef(array_ptr);
            return copy;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>
        /// The constructor signature and arguments are ignored and FinishCreateInstance does
        /// nothing, so no Java constructor runs, whereas Mono.Android calls the constructor with
        /// them.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature, params JValue[] constructorParameters)
        {
            return JniHandles.NewObject(jniClassName);
        }

        public static void FinishCreateInstance(IntPtr instance, string constructorSignature, params JValue[] constructorParameters) { }
    }
}
