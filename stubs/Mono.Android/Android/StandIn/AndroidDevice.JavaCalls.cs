// Stand-in only (no Android counterpart): what the bindings' JNI calls reached. No Java SDK runs, so a test acting as
// the SDK reads here which methods the app called on it (arguments as strings, numbers or the managed peers the app
// passed, such as its listener) and may give the answer the SDK returns for a method; without one, the default.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.StandIn
{
    /// <summary>One call of a Java method: its JNI class ("com/x/Y"), method name, the object called and the arguments.</summary>
    public sealed record JavaCall(string JniClass, string Method, object Self, object[] Args);

    public sealed partial class AndroidDevice
    {
        readonly List<JavaCall> javaCalls = new List<JavaCall>();
        readonly Dictionary<string, object> javaAnswers = new Dictionary<string, object>();

        /// <summary>The Java methods the app called through the bindings, in order.</summary>
        public IReadOnlyList<JavaCall> JavaCalls
        {
            get { lock (javaCalls) return javaCalls.ToList(); }
        }

        /// <summary>Acts as the Java SDK: the method (JNI class and name) answers this value from now on.</summary>
        public void AnswerJavaCall(string jniClass, string method, object value)
        {
            lock (javaAnswers)
                javaAnswers[jniClass + "." + method] = value;
        }

        internal unsafe object RecordJavaCall(string jniClass, string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var args = new List<object>();
            int i = encodedMember.IndexOf('(') + 1, end = encodedMember.IndexOf(')');
            while (i > 0 && i < end)
            {
                var start = i;
                while (encodedMember[i] == '[')
                    i++;
                if (encodedMember[i] == 'L')
                    i = encodedMember.IndexOf(';', i);
                i++;
                var value = parameters[args.Count].As(encodedMember[start]);
                args.Add(value is IntPtr handle ? JniHandles.Describe(handle) : value);
            }
            var method = encodedMember.Substring(0, encodedMember.IndexOf('.'));
            lock (javaCalls)
                javaCalls.Add(new JavaCall(jniClass, method, self, args.ToArray()));
            lock (javaAnswers)
                return javaAnswers.TryGetValue(jniClass + "." + method, out var answer) ? answer : null;
        }
    }
}
