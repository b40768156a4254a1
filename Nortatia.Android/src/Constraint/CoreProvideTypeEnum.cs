/*
 * Makes the three constants of a Java enum available to C# as static properties that read the Java
 * static fields on each access and wrap them as managed objects. Each constant also carries a
 * string reached through Value, which calls the Java getValue and setValue methods, and ValueOf
 * and Values call the enum's own static lookups. All Java access goes through the one static
 * _members table declared at the end.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']"
	[Register ("com/constraint/CoreProvideTypeEnum", DoNotGenerateAcw=true)]
	public sealed class CoreProvideTypeEnum : Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/field[@name='AUTO']"
		[Register ("AUTO")]
		public static Com.Constraint.CoreProvideTypeEnum Auto {
			get {
				// Each read performs a JNI static field lookup keyed by name plus type signature;
				// the wrapper takes over the returned local reference.
				return Java.Lang.Object.GetObject<Com.Constraint.CoreProvideTypeEnum> (_members.StaticFields.GetObjectValue ("AUTO.Lcom/constraint/CoreProvideTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/field[@name='CLOUD']"
		[Register ("CLOUD")]
		public static Com.Constraint.CoreProvideTypeEnum Cloud {
			get {
				// A mismatch between the key and the Java field name only shows at run time.
				return Java.Lang.Object.GetObject<Com.Constraint.CoreProvideTypeEnum> (_members.StaticFields.GetObjectValue ("CLOUD.Lcom/constraint/CoreProvideTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/field[@name='NATIVE']"
		[Register ("NATIVE")]
		public static Com.Constraint.CoreProvideTypeEnum Native {
			get {
				return Java.Lang.Object.GetObject<Com.Constraint.CoreProvideTypeEnum> (_members.StaticFields.GetObjectValue ("NATIVE.Lcom/constraint/CoreProvideTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Returns the Java class handle kept in _members; the new modifier hides the base member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class uses this table for this type's field and method lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class reported to the base class, the same handle class_ref returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with that Java class in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal and on a sealed class, so callers outside this assembly cannot create or derive
		/// wrappers and must use the static members.
		/// </summary>
		internal CoreProvideTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/method[@name='getValue' and count(parameter)=0]"
		public unsafe string Value {
			[Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				// The Java string returned by getValue is converted to a .NET string, and its
				// local reference is released by the TransferLocalRef ownership.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (
						"getValue.()Ljava/lang/String;", this, null).Handle,
					 JniHandleOwnership.TransferLocalRef);
			}
			// Since each Java enum constant is a single shared object, whatever setValue changes
			// is visible to every user of that constant.
			[Register ("setValue", "(Ljava/lang/String;)V", "")]
			set {
			var __args = stackalloc JniArgumentValue [1];
			// Null maps to a Java null reference; any other value allocates a new Java string that
			// must be freed below.
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : JNIEnv.NewString (value));
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod (
						"setValue.(Ljava/lang/String;)V", this, __args);
				} finally {
					// The check mirrors the allocation above: IntPtr.Zero was never a reference,
					// so only a real string is deleted, and the finally runs even if Java throws.
					if (value != null)
						JNIEnv.DeleteLocalRef (__args [0].Handle);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/constraint/CoreProvideTypeEnum;", "")]
		public static unsafe Com.Constraint.CoreProvideTypeEnum ValueOf (string name)
		{
			var __args = stackalloc JniArgumentValue [1];
			// Java matches the declared constant name such as "CLOUD", case-sensitively; a name
			// that matches no constant, or null, makes valueOf throw.
			__args [0] = new JniArgumentValue (name == null ? IntPtr.Zero : JNIEnv.NewString (name));
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/constraint/CoreProvideTypeEnum;", __args);
				return Java.Lang.Object.GetObject<Com.Constraint.CoreProvideTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string on both the success and the exception paths.
				if (name != null)
					JNIEnv.DeleteLocalRef (__args [0].Handle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='CoreProvideTypeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/constraint/CoreProvideTypeEnum;", "")]
		public static unsafe Com.Constraint.CoreProvideTypeEnum[] Values ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/constraint/CoreProvideTypeEnum;", null);
			// The Java array holds all constants in declaration order; the result is a managed
			// array of wrappers, and the Java array's local reference is released.
			return (Com.Constraint.CoreProvideTypeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Constraint.CoreProvideTypeEnum));
		}

		/// <summary>
		/// One table for the class, created before first use and shared by all members and
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/CoreProvideTypeEnum", typeof (CoreProvideTypeEnum));
	}
}
