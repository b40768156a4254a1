// Stands in for Java.Lang.Boolean (Mono.Android): a boxed Java boolean.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        readonly bool value;

        Boolean(bool value)
        {
            this.value = value;
        }

        /// <summary>
        /// Only True exists here; Mono.Android also has False.
        /// </summary>
        public static Boolean True { get; } = new Boolean(true);

        public override string ToString() => value ? "true" : "false";
    }
}
