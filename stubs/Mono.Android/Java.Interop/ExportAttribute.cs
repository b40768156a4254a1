// Stands in for Java.Interop.ExportAttribute (Mono.Android.Export): exposes a managed method to Java (here to the
// WebView stand-in's JavaScript bridge) under the given name.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
