/*
 * Makes a Java screen-encoder class usable from .NET as a managed peer object; no encoding logic
 * runs in C#. The constructor builds the Java object over JNI, passing a muxer sink, an event
 * listener, a MediaProjection and six integer settings, and then binds the new Java handle to this
 * wrapper. Every class and type query goes through one static member table, which keeps this
 * wrapper paired with its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Views;
using Android.Graphics;
using Android.Media;
using Android.Media.Projection;
using Android.Content;

using static Android.Runtime.JNIEnv;

namespace Com.Pelvimex.Project.Media.Egl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaScreenEncoder']"
	[global::Android.Runtime.Register ("com/pelvimex/project/media/egl/MediaScreenEncoder", DoNotGenerateAcw=true)]
	public class MediaScreenEncoder : global::Com.Pelvimex.Project.Media.Egl.MediaVideoEncoderBase {

		/// <summary>
		/// Raw JNI class handle, read from the shared member table; the 'new' modifier hides the
		/// base class's class_ref, so code using this type gets the screen-encoder class rather
		/// than the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table keyed by the Java class path and tied to MediaScreenEncoder; field and
		/// method lookups for this class resolve through it, so the path string has to match the
		/// Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaScreenEncoder", typeof (MediaScreenEncoder));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists; transfer tells whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected MediaScreenEncoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaScreenEncoder']/constructor[@name='MediaScreenEncoder' and count(parameter)=8 and parameter[1][@type='com.pelvimex.project.media.egl.VideoMediaSink'] and parameter[2][@type='com.pelvimex.project.media.egl.MediaEncoder.MediaEncoderListener'] and parameter[3][@type='android.media.projection.MediaProjection'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[Register (".ctor", "(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;Landroid/media/projection/MediaProjection;IIIIII)V", "")]
		public unsafe MediaScreenEncoder (global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink? muxer, global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener? listener, global::Android.Media.Projection.MediaProjection? projection, int width, int height, int density, int _bitrate, int _fps, int _gop) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so returning
			// here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Nine argument slots on the stack, in Java signature order: three object handles,
				// then width, height, density, bitrate, fps and gop; a null managed argument
				// becomes a zero handle, which is Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue ((muxer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) muxer).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [2] = new JniArgumentValue ((projection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) projection).Handle);
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				__args [5] = new JniArgumentValue (density);
				__args [6] = new JniArgumentValue (_bitrate);
				__args [7] = new JniArgumentValue (_fps);
				__args [8] = new JniArgumentValue (_gop);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;Landroid/media/projection/MediaProjection;IIIIII)V", GetType (), __args);
				// The wrapper takes over the new local reference before FinishCreateInstance runs
				// the Java constructor, so the Java object is already linked to this wrapper when
				// that step runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;Landroid/media/projection/MediaProjection;IIIIII)V", this, __args);
			} finally {
				// Only raw handles were on the stack, so these calls keep the managed wrappers
				// reachable until the JNI calls have finished; without them, the wrappers could be
				// collected and their Java references released during the call.
				GC.KeepAlive (muxer);
				GC.KeepAlive (listener);
				GC.KeepAlive (projection);
			}
		}

	}
}
