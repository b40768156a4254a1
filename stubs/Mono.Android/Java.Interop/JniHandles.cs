// Stands in for the Java VM's object and reference tables behind JNI. No Java runs: a handle is a number handed out
// here. A handle names a string (NewString), a class (by JNI name) or a plain object; objects keep their managed peer
// and the field values the code stores, so the code reads back what it wrote.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    internal static class JniHandles
    {
        sealed class Entry
        {
            public string ClassName;
            public object Value;
            public IJavaObject Peer;
            public Dictionary<string, object> Fields;
        }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static long next;

        static IntPtr Add(Entry entry)
        {
            lock (gate)
            {
                var handle = new IntPtr(++next);
                entries[handle] = entry;
                return handle;
            }
        }

        static Entry Find(IntPtr handle)
        {
            lock (gate)
                return handle != IntPtr.Zero && entries.TryGetValue(handle, out var e) ? e : null;
        }

        /// <summary>The Java class a managed type binds, from its nearest [Register].</summary>
        public static string JniName(Type type)
        {
            for (; type != null; type = type.BaseType)
                if (type.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
                    return r.Name;
            return "java/lang/Object";
        }

        public static IntPtr NewObject(string className) => Add(new Entry { ClassName = className ?? "java/lang/Object" });

        public static IntPtr GetClass(string className)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(className, out var handle))
                    classes[className] = handle = Add(new Entry { ClassName = "java/lang/Class", Value = className });
                return handle;
            }
        }

        public static IntPtr NewString(string value) => value == null ? IntPtr.Zero : NewValue("java/lang/String", value);

        public static string GetString(IntPtr handle) => Find(handle) is Entry e && e.ClassName == "java/lang/String" ? (string)e.Value : null;

        /// <summary>A Java object that holds a managed value: a string, an array's elements, a stream.</summary>
        public static IntPtr NewValue(string className, object value) => Add(new Entry { ClassName = className, Value = value });

        public static object GetValue(IntPtr handle) => Find(handle)?.Value;

        /// <summary>What a handle stands for in managed code: its string, its managed peer, else its value.</summary>
        public static object Describe(IntPtr handle) => Find(handle) is Entry e ? (e.ClassName == "java/lang/String" ? e.Value : (object)e.Peer ?? e.Value) : null;

        public static string GetClassName(IntPtr handle) => Find(handle)?.ClassName ?? "java/lang/Object";

        /// <summary>Deletes a reference: strings and arrays are freed with it; objects and classes live on with their peers.</summary>
        public static void DeleteRef(IntPtr handle)
        {
            lock (gate)
            {
                if (handle != IntPtr.Zero && entries.TryGetValue(handle, out var e) && e.Peer == null
                    && (e.ClassName == "java/lang/String" || e.ClassName.StartsWith("[", StringComparison.Ordinal)))
                    entries.Remove(handle);
            }
        }

        public static void SetPeer(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                if (!entries.TryGetValue(handle, out var e))
                    entries[handle] = e = new Entry { ClassName = "java/lang/Object" };
                e.Peer = peer;
            }
        }

        /// <summary>The peer's Java object goes when the peer is disposed.</summary>
        public static void Release(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                if (entries.TryGetValue(handle, out var e) && ReferenceEquals(e.Peer, peer))
                    entries.Remove(handle);
            }
        }

        /// <summary>The managed peer of a handle, made of the asked type (or its Invoker) when it has none of that type yet.</summary>
        public static object GetPeer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = Find(handle)?.Peer;
            if (peer != null && type.IsInstanceOfType(peer))
                return peer;
            var concrete = type;
            if (type.IsInterface || type.IsAbstract)
                concrete = type.Assembly.GetType(type.FullName + "Invoker")
                    ?? (type.IsAssignableFrom(typeof(Java.Lang.Object)) ? typeof(Java.Lang.Object) : null);
            var ctor = concrete?.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null)
                throw new NotSupportedException($"Unable to activate instance of type {type} from native handle 0x{handle.ToInt64():x}.");
            return ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
        }

        public static object GetField(IntPtr handle, string name)
        {
            lock (gate)
                return entries.TryGetValue(handle, out var e) && e.Fields != null && e.Fields.TryGetValue(name, out var v) ? v : null;
        }

        public static void SetField(IntPtr handle, string name, object value)
        {
            lock (gate)
            {
                if (!entries.TryGetValue(handle, out var e))
                    entries[handle] = e = new Entry { ClassName = "java/lang/Object" };
                (e.Fields ??= new Dictionary<string, object>())[name] = value;
            }
        }

        /// <summary>
        /// The reference a Java method or field of the given JNI type hands back: a new object for an object type, the
        /// default (null) for strings and arrays, whose contents no Java made.
        /// </summary>
        public static JniObjectReference NewResult(string jniType)
        {
            if (jniType == null || !jniType.StartsWith("L", StringComparison.Ordinal) || jniType == "Ljava/lang/String;")
                return default;
            return new JniObjectReference(NewObject(jniType.Substring(1, jniType.Length - 2)), JniObjectReferenceType.Local);
        }

        /// <summary>The JNI type of a member's value: after ')' for a method ("name.(args)ret"), after '.' for a field ("NAME.type").</summary>
        public static string ValueType(string encodedMember)
        {
            var paren = encodedMember.LastIndexOf(')');
            if (paren >= 0)
                return encodedMember.Substring(paren + 1);
            var dot = encodedMember.IndexOf('.');
            return dot >= 0 ? encodedMember.Substring(dot + 1) : null;
        }
    }
}
