/*
 * Gives the abstract MediaFilter a concrete wrapper for Java objects whose class has no managed
 * subclass, so calls such as MediaSink can return them. Each abstract member calls the Java method
 * of the same name virtually on the wrapped object, using this type's own _members table for
 * lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media {
	[global::Android.Runtime.Register ("com/pelvimex/project/media/MediaFilter", DoNotGenerateAcw=true)]
	internal class MediaFilterInvoker : MediaFilter {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelvimex/project/media/MediaFilter", typeof (MediaFilterInvoker));
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java object; no constructor here creates one.
		/// </summary>
		public MediaFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					// GetString converts the returned Java string, and TransferLocalRef makes it
					// free the local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("onMedia", "([BIIJ)I", "GetOnMedia_arrayBIIJHandler")]
		public override unsafe int OnMedia (byte[] p0, int p1, int p2, long p3)
		{
			const string __id = "onMedia.([BIIJ)I";
			// NewArray copies p0 into a fresh Java array for the call. Afterwards, CopyArray
			// copies the Java array back into p0 so changes made by the Java method show up in the
			// caller's array, and the local reference is then deleted. Both copies cover the whole
			// array, not just a range of it.
			IntPtr native_p0 = JNIEnv.NewArray ((byte[])p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("onStart", "()Z", "GetOnStartHandler")]
		public override unsafe bool OnStart ()
		{
			const string __id = "onStart.()Z";
			try {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler")]
		public override unsafe void OnStop ()
		{
			const string __id = "onStop.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
