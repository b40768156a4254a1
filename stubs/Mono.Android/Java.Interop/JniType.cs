// Stands in for Java.Interop.JniType (Java.Interop): a Java class, here a class handle of the stand-in's object table.
namespace Java.Interop
{
    public sealed class JniType
    {
        public JniType(string jniTypeName)
        {
            Name = jniTypeName;
            PeerReference = new JniObjectReference(JniHandles.GetClass(jniTypeName), JniObjectReferenceType.Global);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }
}
