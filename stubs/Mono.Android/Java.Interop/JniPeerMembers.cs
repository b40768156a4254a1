// Stands in for Java.Interop.JniPeerMembers (Java.Interop): the binding's gate to the Java methods and fields of one
// Java type. No Java runs: calls do nothing and answer the default, a Java object returned gets a new handle (so
// GetObject<T> gives it a managed peer of the asked type), and fields keep the values the code sets. The device records
// each method call, and answers what a test acting as the Java SDK set for it (AndroidDevice.JavaCalls, AnswerJavaCall).
using System;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
            StaticMethods = new JniStaticMethods(jniPeerTypeName);
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields(JniPeerType.PeerReference.Handle);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        static JniObjectReference Result(string encodedMember) => JniHandles.NewResult(JniHandles.ValueType(encodedMember));

        static unsafe T Call<T>(string jniClass, string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, Func<T> otherwise)
        {
            var device = Android.StandIn.AndroidDevice.Current;
            var answer = device?.RecordJavaCall(jniClass, encodedMember, self, parameters);
            // A device answer counts only when it is exactly of type T, so a boxed int never
            // answers an Int64 method; otherwise, and when there is no current device, the
            // fallback gives the default, where Java.Interop returns what the Java method
            // returned.
            return answer is T value ? value : otherwise();
        }

        public sealed unsafe class JniInstanceMethods
        {
            readonly string jniClass;

            internal JniInstanceMethods(string jniClass) { this.jniClass = jniClass; }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                // The constructor signature and parameters are ignored and no Java constructor
                // runs: the new handle is only named after declaringType, while Java.Interop
                // creates the Java object through JNI.
                return new JniObjectReference(JniHandles.NewObject(JniHandles.JniName(declaringType)), JniObjectReferenceType.Local);
            }

            /// <summary>
            /// Empty here; in Java.Interop this step can invoke the Java constructor on the object
            /// that StartCreateInstance made.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<object>(jniClass, encodedMember, self, parameters, () => null);
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => false);
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => 0);
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => 0);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => Result(encodedMember));

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call<object>(jniClass, encodedMember, self, parameters, () => null);
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => false);
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => 0);
            public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => 0);
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(jniClass, encodedMember, self, parameters, () => Result(encodedMember));
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly string jniClass;

            internal JniStaticMethods(string jniClass) { this.jniClass = jniClass; }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call<object>(jniClass, encodedMember, null, parameters, () => null);
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => Call(jniClass, encodedMember, null, parameters, () => false);
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Call(jniClass, encodedMember, null, parameters, () => 0);
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => Call(jniClass, encodedMember, null, parameters, () => 0);
            public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => Call(jniClass, encodedMember, null, parameters, () => 0);
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => Call(jniClass, encodedMember, null, parameters, () => Result(encodedMember));
        }

        public sealed class JniInstanceFields
        {
            internal JniInstanceFields() { }

            static IntPtr Of(IJavaPeerable self) => ((Android.Runtime.IJavaObject)self).Handle;

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => JniHandles.GetField(Of(self), encodedMember) is bool v && v;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => JniHandles.GetField(Of(self), encodedMember) is int v ? v : 0;
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => ObjectField(Of(self), encodedMember);

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => JniHandles.SetField(Of(self), encodedMember, value);
            public void SetValue(string encodedMember, IJavaPeerable self, int value) => JniHandles.SetField(Of(self), encodedMember, value);
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => JniHandles.SetField(Of(self), encodedMember, value.Handle);
        }

        public sealed class JniStaticFields
        {
            readonly IntPtr klass;

            internal JniStaticFields(IntPtr klass) { this.klass = klass; }

            public JniObjectReference GetObjectValue(string encodedMember) => ObjectField(klass, encodedMember);
            public void SetValue(string encodedMember, JniObjectReference value) => JniHandles.SetField(klass, encodedMember, value.Handle);
        }

        /// <summary>An object field holds one Java object (made on first read for an object type) until the code sets another.</summary>
        static JniObjectReference ObjectField(IntPtr holder, string encodedMember)
        {
            if (JniHandles.GetField(holder, encodedMember) is IntPtr stored)
                return new JniObjectReference(stored, JniObjectReferenceType.Local);
            var made = Result(encodedMember);
            if (made.Handle != IntPtr.Zero)
                JniHandles.SetField(holder, encodedMember, made.Handle);
            return made;
        }
    }
}
