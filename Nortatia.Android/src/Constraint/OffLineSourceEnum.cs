/*
 * Makes the three constants of a Java enum available to C# through static properties that read the
 * Java static fields and wrap each as a managed object. Each constant's string is read and written
 * through Value, which calls the Java getValue and setValue methods, and ValueOf and Values call
 * the enum's static lookups. All of these go through the single static _members table, which knows
 * the JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']"
	[Register ("com/constraint/OffLineSourceEnum", DoNotGenerateAcw=true)]
	public sealed class OffLineSourceEnum : Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/field[@name='SOURCE_BOTN']"
		[Register ("SOURCE_BOTN")]
		public static Com.Constraint.OffLineSourceEnum SourceBotn {
			get {
				// Looks up the Java static field by name and JNI signature on each read; the
				// wrapper takes ownership of the local reference that JNI returns.
				return Java.Lang.Object.GetObject<Com.Constraint.OffLineSourceEnum> (_members.StaticFields.GetObjectValue ("SOURCE_BOTN.Lcom/constraint/OffLineSourceEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/field[@name='SOURCE_CH']"
		[Register ("SOURCE_CH")]
		public static Com.Constraint.OffLineSourceEnum SourceCh {
			get {
				// Same lookup as SourceBotn, with only the field name changed; a typo would
				// surface only at run time.
				return Java.Lang.Object.GetObject<Com.Constraint.OffLineSourceEnum> (_members.StaticFields.GetObjectValue ("SOURCE_CH.Lcom/constraint/OffLineSourceEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/field[@name='SOURCE_EN']"
		[Register ("SOURCE_EN")]
		public static Com.Constraint.OffLineSourceEnum SourceEn {
			get {
				// Register and the key string both carry the Java field name SOURCE_EN and have to
				// match it.
				return Java.Lang.Object.GetObject<Com.Constraint.OffLineSourceEnum> (_members.StaticFields.GetObjectValue ("SOURCE_EN.Lcom/constraint/OffLineSourceEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the base member of the same name and returns the class handle held by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table; kept out of the debugger and
		/// IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the static Java class of this enum to the base class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered alongside that Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal on a sealed class, so instances outside this assembly come only from the static
		/// properties, ValueOf or Values.
		/// </summary>
		internal OffLineSourceEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/method[@name='getValue' and count(parameter)=0]"
		public unsafe string Value {
			[Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				// Converts the java.lang.String from getValue into a .NET string; TransferLocalRef
				// frees the Java reference once it has been read.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (
						"getValue.()Ljava/lang/String;", this, null).Handle,
					 JniHandleOwnership.TransferLocalRef);
			}
			// Each Java enum constant is one shared object, so whatever setValue changes is
			// visible everywhere that constant is used.
			[Register ("setValue", "(Ljava/lang/String;)V", "")]
			set {
			var __args = stackalloc JniArgumentValue [1];
			// Null becomes a Java null reference with nothing allocated; a non-null value creates
			// a temporary Java string.
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : JNIEnv.NewString (value));
				try {
					// If the Java call throws, the finally below still frees the temporary string.
					_members.InstanceMethods.InvokeAbstractVoidMethod (
						"setValue.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Only a string created above is deleted; the null case left no reference to
					// free.
					if (value != null)
						JNIEnv.DeleteLocalRef (__args [0].Handle);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/constraint/OffLineSourceEnum;", "")]
		public static unsafe Com.Constraint.OffLineSourceEnum ValueOf (string name)
		{
			var __args = stackalloc JniArgumentValue [1];
			// The name is matched against declared Java names such as "SOURCE_EN", not the C#
			// property names; unknown names or null make valueOf throw.
			__args [0] = new JniArgumentValue (name == null ? IntPtr.Zero : JNIEnv.NewString (name));
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/constraint/OffLineSourceEnum;", __args);
				// Wraps the returned constant and releases the local reference.
				return Java.Lang.Object.GetObject<Com.Constraint.OffLineSourceEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether valueOf returned or threw.
				if (name != null)
					JNIEnv.DeleteLocalRef (__args [0].Handle);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='OffLineSourceEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/constraint/OffLineSourceEnum;", "")]
		public static unsafe Com.Constraint.OffLineSourceEnum[] Values ()
		{
			// Java builds a new array of all constants in declaration order on each call.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/constraint/OffLineSourceEnum;", null);
			// GetArray turns the Java array into a managed array of wrappers and releases the
			// array's local reference.
			return (Com.Constraint.OffLineSourceEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Constraint.OffLineSourceEnum));
		}

		/// <summary>
		/// Created once for the type before first use and shared by every member and instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/OffLineSourceEnum", typeof (OffLineSourceEnum));
	}
}
