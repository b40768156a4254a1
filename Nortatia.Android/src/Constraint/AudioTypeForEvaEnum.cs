/*
 * Exposes the constants of a Java enum to C# as read-only static properties, each fetching the
 * named Java static field through the shared _members table and wrapping the returned JNI
 * reference as a managed object. Instances forward Value reads and writes to the Java getValue and
 * setValue methods, while ValueOf and Values call the enum's static lookups. Every member reaches
 * Java through _members, and the static field initializer ensures it exists before any member
 * first uses it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']"
	[Register ("com/constraint/AudioTypeForEvaEnum", DoNotGenerateAcw=true)]
	public sealed class AudioTypeForEvaEnum : Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/field[@name='AMR']"
		[Register ("AMR")]
		public static Com.Constraint.AudioTypeForEvaEnum Amr {
			get {
				// The lookup key joins the Java field name and its JNI type signature.
				// TransferLocalRef hands the local reference to the wrapper so it is released
				// rather than left in the local reference table, and each read calls into JNI
				// again instead of caching.
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (_members.StaticFields.GetObjectValue ("AMR.Lcom/constraint/AudioTypeForEvaEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/field[@name='MP3']"
		[Register ("MP3")]
		public static Com.Constraint.AudioTypeForEvaEnum Mp3 {
			get {
				// Same pattern as Amr with a different field name in the key; a name that does not
				// match the Java field fails at run time, not at build time.
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (_members.StaticFields.GetObjectValue ("MP3.Lcom/constraint/AudioTypeForEvaEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/field[@name='OGG']"
		[Register ("OGG")]
		public static Com.Constraint.AudioTypeForEvaEnum Ogg {
			get {
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (_members.StaticFields.GetObjectValue ("OGG.Lcom/constraint/AudioTypeForEvaEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/field[@name='PCM']"
		[Register ("PCM")]
		public static Com.Constraint.AudioTypeForEvaEnum Pcm {
			get {
				// The key string and the Register name must both stay in step with the Java field
				// name.
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (_members.StaticFields.GetObjectValue ("PCM.Lcom/constraint/AudioTypeForEvaEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/field[@name='WAV']"
		[Register ("WAV")]
		public static Com.Constraint.AudioTypeForEvaEnum Wav {
			get {
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (_members.StaticFields.GetObjectValue ("WAV.Lcom/constraint/AudioTypeForEvaEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the inherited class_ref with this enum's own JNI class handle, read from the
		/// shared _members table rather than stored per instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class the member table for this Java class; it is hidden from the
		/// debugger and IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together report the Java class and managed type this
		/// wrapper covers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; being internal on a sealed type, code in other
		/// assemblies gets instances only from the static properties, ValueOf or Values.
		/// </summary>
		internal AudioTypeForEvaEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/method[@name='getValue' and count(parameter)=0]"
		public unsafe string Value {
			[Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				// Calls Java getValue on this constant and converts the returned java.lang.String
				// into a .NET string, releasing the local reference afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (
						"getValue.()Ljava/lang/String;", this, null).Handle,
					 JniHandleOwnership.TransferLocalRef);
			}
			// Java enum constants exist once per process, so anything setValue changes on a
			// constant is seen by every holder of it, in C# or Java.
			[Register ("setValue", "(Ljava/lang/String;)V", "")]
			set {
			var __args = stackalloc JniArgumentValue [1];
			// A null value goes to Java as a null reference (IntPtr.Zero) without allocating a
			// Java string.
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : JNIEnv.NewString (value));
				// The try/finally releases the new Java string even when setValue throws, so
				// repeated failures don't fill the JNI local reference table.
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod (
						"setValue.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Only a non-null value created a local reference, so only that case is
					// deleted.
					if (value != null)
						JNIEnv.DeleteLocalRef (__args [0].Handle);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/constraint/AudioTypeForEvaEnum;", "")]
		public static unsafe Com.Constraint.AudioTypeForEvaEnum ValueOf (string name)
		{
			var __args = stackalloc JniArgumentValue [1];
			// The name must match a Java constant's declared name exactly, for example "MP3"
			// rather than the property name Mp3; an unknown name or null makes Java's valueOf
			// throw, and the error surfaces in C# as a Java exception.
			__args [0] = new JniArgumentValue (name == null ? IntPtr.Zero : JNIEnv.NewString (name));
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/constraint/AudioTypeForEvaEnum;", __args);
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeForEvaEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (name != null)
					JNIEnv.DeleteLocalRef (__args [0].Handle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='AudioTypeForEvaEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/constraint/AudioTypeForEvaEnum;", "")]
		public static unsafe Com.Constraint.AudioTypeForEvaEnum[] Values ()
		{
			// Java's values() returns a fresh array in declaration order on each call; GetArray
			// turns it into a managed array of wrappers and frees the local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/constraint/AudioTypeForEvaEnum;", null);
			return (Com.Constraint.AudioTypeForEvaEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Constraint.AudioTypeForEvaEnum));
		}

		/// <summary>
		/// Shared by every member; the JNI name must match the Java class exactly, or the first
		/// member access fails because the class cannot be found.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/AudioTypeForEvaEnum", typeof (AudioTypeForEvaEnum));
	}
}
