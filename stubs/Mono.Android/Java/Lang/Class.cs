// Stands in for Java.Lang.Class (Mono.Android): a Java class; here it names the managed type it was made from, so
// the host stand-in (ComponentName, Intent) knows which component is meant.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        Class(Type type)
        {
            ManagedType = type;
        }

        internal Type ManagedType { get; }

        public static Class FromType(Type type) => new Class(type);
    }
}
