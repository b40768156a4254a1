/*
 * Makes an abstract Java video-encoder base class usable from .NET; it sits between MediaEncoder
 * and subclasses such as MediaScreenEncoder. The width and height fields and the static
 * color-format array are read and written over JNI on every access. Three methods can be
 * overridden in C#: bitrate calculation, encoder format creation and surface preparation. Java
 * calls into them arrive at the n_ callbacks, which look up the managed object and run the
 * override, and the default bodies call the Java method. Static helpers for choosing a codec and a
 * color format pass straight through to Java, and the invoker class gives the runtime a concrete
 * type for wrapping Java instances of this abstract class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Android.Views;
using Android.Graphics;
using Android.Media;
using Android.Media.Projection;
using Android.Content;

using static Android.Runtime.JNIEnv;

namespace Com.Pelvimex.Project.Media.Egl {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']"
	[global::Android.Runtime.Register ("com/pelvimex/project/media/egl/MediaVideoEncoderBase", DoNotGenerateAcw=true)]
	public abstract class MediaVideoEncoderBase : global::Com.Pelvimex.Project.Media.Egl.MediaEncoder {
		/// <summary>
		/// Delegates for the three overridable Java methods; each stays null until its handler
		/// getter first runs and is then reused.
		/// </summary>
		static Delegate? cb_calcBitRate_I;
		static Delegate? cb_create_encoder_format_Ljava_lang_String_III;
		static Delegate? cb_prepare_surface_encoder_Ljava_lang_String_III;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/field[@name='mHeight']"
		[Register ("mHeight")]
		protected int MHeight {
			// Reads the Java field on each access, so a value set on the Java side is seen at
			// once; the key "mHeight.I" gives the field name and its JNI type, int.
			get {
				return _members.InstanceFields.GetInt32Value ("mHeight.I", this);
			}
			set {
				// Writes straight to the Java field, so Java code reading mHeight afterwards sees
				// this value.
				_members.InstanceFields.SetValue ("mHeight.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/field[@name='mWidth']"
		[Register ("mWidth")]
		protected int MWidth {
			// Same per-access JNI read as MHeight, against the int field mWidth.
			get {
				return _members.InstanceFields.GetInt32Value ("mWidth.I", this);
			}
			set {
				// Writes straight to the Java field mWidth.
				_members.InstanceFields.SetValue ("mWidth.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/field[@name='recognizedFormats']"
		[Register ("recognizedFormats")]
		protected unsafe static global::System.Collections.Generic.IList<int> RecognizedFormats {
			get {
				// Fetches the static int[] field on each read and gives its local reference to the
				// list wrapper, which takes ownership of it.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("recognizedFormats.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the list into a new Java int[] local reference; the finally block
				// deletes that reference after the store, which also happens if the store throws.
				var __v = JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("recognizedFormats.[I", new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Member table for the base Java class; the field, method and constructor lookups in this
		/// class go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaVideoEncoderBase", typeof (MediaVideoEncoderBase));

		/// <summary>
		/// JNI handle of the base Java class; 'new' hides MediaEncoder's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Lets the runtime wrap an existing Java object without running a Java constructor.
		/// </summary>
		protected MediaVideoEncoderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/constructor[@name='MediaVideoEncoderBase' and count(parameter)=4 and parameter[1][@type='com.pelvimex.project.media.egl.VideoMediaSink'] and parameter[2][@type='com.pelvimex.project.media.egl.MediaEncoder.MediaEncoderListener'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;II)V", "")]
		public unsafe MediaVideoEncoderBase (global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink? muxer, global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener? listener, int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The guard skips Java construction when a handle is already bound, for example after
			// a subclass constructor has run.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four slots in Java signature order: sink handle, listener handle, width and
				// height; null managed objects are passed as Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((muxer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) muxer).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;II)V", this, __args);
			} finally {
				GC.KeepAlive (muxer);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Connector named in CalcBitRate's Register attribute; the runtime calls it while
		/// registering native methods, and the delegate is built on the first call and cached after
		/// that.
		/// </summary>
		static Delegate GetCalcBitRate_IHandler ()
		{
			if (cb_calcBitRate_I == null)
				cb_calcBitRate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_CalcBitRate_I);
			return cb_calcBitRate_I;
		}

		/// <summary>
		/// Java's entry into calcBitRate: it gets the managed wrapper for the Java object without
		/// taking over that reference, then calls the possibly overridden CalcBitRate and returns
		/// its int unchanged.
		/// </summary>
		static int n_CalcBitRate_I (IntPtr jnienv, IntPtr native__this, int frameRate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaVideoEncoderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CalcBitRate (frameRate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='calcBitRate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("calcBitRate", "(I)I", "GetCalcBitRate_IHandler")]
		protected virtual unsafe int CalcBitRate (int frameRate)
		{
			// The id joins the Java method name with its JNI signature, one int in and one int
			// out, to find the method.
			const string __id = "calcBitRate.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (frameRate);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Builds and caches the callback for create_encoder_format, in the same way as the
		/// calcBitRate handler.
		/// </summary>
		static Delegate GetCreate_encoder_format_Ljava_lang_String_IIIHandler ()
		{
			if (cb_create_encoder_format_Ljava_lang_String_III == null)
				cb_create_encoder_format_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_L) n_Create_encoder_format_Ljava_lang_String_III);
			return cb_create_encoder_format_Ljava_lang_String_III;
		}

		/// <summary>
		/// Java's entry into create_encoder_format: it reads mime into a managed string, leaving
		/// the caller's reference in place, runs the override, and returns its MediaFormat as a new
		/// local reference for Java, or Java null if the result is null.
		/// </summary>
		static IntPtr n_Create_encoder_format_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_mime, int frame_rate, int bitrate, int gop)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaVideoEncoderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string mime = Android.Runtime.JNIEnv.GetString (native_mime, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Create_encoder_format (mime, frame_rate, bitrate, gop));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='create_encoder_format' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("create_encoder_format", "(Ljava/lang/String;III)Landroid/media/MediaFormat;", "GetCreate_encoder_format_Ljava_lang_String_IIIHandler")]
		protected virtual unsafe global::Android.Media.MediaFormat? Create_encoder_format (string mime, int frame_rate, int bitrate, int gop)
		{
			const string __id = "create_encoder_format.(Ljava/lang/String;III)Landroid/media/MediaFormat;";
			// A Java string for mime is created on every call and deleted in finally, even if the
			// call throws, so repeated calls do not fill the JNI local reference table.
			IntPtr native_mime = JNIEnv.NewString (mime);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_mime);
				__args [1] = new JniArgumentValue (frame_rate);
				__args [2] = new JniArgumentValue (bitrate);
				__args [3] = new JniArgumentValue (gop);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned local reference and takes ownership of it; a null Java result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Media.MediaFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_mime);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='isRecognizedViewoFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isRecognizedViewoFormat", "(I)Z", "")]
		protected unsafe static bool IsRecognizedViewoFormat (int colorFormat)
		{
			// Static call with no instance; the boolean that Java returns for colorFormat is
			// passed back unchanged.
			const string __id = "isRecognizedViewoFormat.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (colorFormat);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// Builds and caches the callback for prepare_surface_encoder.
		/// </summary>
		static Delegate GetPrepare_surface_encoder_Ljava_lang_String_IIIHandler ()
		{
			if (cb_prepare_surface_encoder_Ljava_lang_String_III == null)
				cb_prepare_surface_encoder_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_L) n_Prepare_surface_encoder_Ljava_lang_String_III);
			return cb_prepare_surface_encoder_Ljava_lang_String_III;
		}

		/// <summary>
		/// Java's entry into prepare_surface_encoder; it follows the same steps as the
		/// create_encoder_format callback but returns a Surface handle.
		/// </summary>
		static IntPtr n_Prepare_surface_encoder_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_mime, int frame_rate, int bitrate, int gop)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaVideoEncoderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string mime = Android.Runtime.JNIEnv.GetString (native_mime, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Prepare_surface_encoder (mime, frame_rate, bitrate, gop));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='prepare_surface_encoder' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("prepare_surface_encoder", "(Ljava/lang/String;III)Landroid/view/Surface;", "GetPrepare_surface_encoder_Ljava_lang_String_IIIHandler")]
		protected virtual unsafe global::Android.Views.Surface? Prepare_surface_encoder (string mime, int frame_rate, int bitrate, int gop)
		{
			const string __id = "prepare_surface_encoder.(Ljava/lang/String;III)Landroid/view/Surface;";
			// The temporary Java mime string is released in finally, as in Create_encoder_format.
			IntPtr native_mime = JNIEnv.NewString (mime);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_mime);
				__args [1] = new JniArgumentValue (frame_rate);
				__args [2] = new JniArgumentValue (bitrate);
				__args [3] = new JniArgumentValue (gop);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Surface wrapper owns the local reference; a null Java result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_mime);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='selectColorFormat' and count(parameter)=2 and parameter[1][@type='android.media.MediaCodecInfo'] and parameter[2][@type='java.lang.String']]"
		[Register ("selectColorFormat", "(Landroid/media/MediaCodecInfo;Ljava/lang/String;)I", "")]
		protected unsafe static int SelectColorFormat (global::Android.Media.MediaCodecInfo? codecInfo, string mimeType)
		{
			// Static Java lookup that takes codec info and a mime type and returns the Java int
			// unchanged.
			const string __id = "selectColorFormat.(Landroid/media/MediaCodecInfo;Ljava/lang/String;)I";
			IntPtr native_mimeType = JNIEnv.NewString (mimeType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null codecInfo is sent as Java null, and the Java method receives it as null.
				__args [0] = new JniArgumentValue ((codecInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) codecInfo).Handle);
				__args [1] = new JniArgumentValue (native_mimeType);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_mimeType);
				// Keeps the codecInfo wrapper alive until the call ends, because only its raw
				// handle was passed.
				GC.KeepAlive (codecInfo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaVideoEncoderBase']/method[@name='selectVideoCodec' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("selectVideoCodec", "(Ljava/lang/String;)Landroid/media/MediaCodecInfo;", "")]
		protected unsafe static global::Android.Media.MediaCodecInfo? SelectVideoCodec (string mimeType)
		{
			const string __id = "selectVideoCodec.(Ljava/lang/String;)Landroid/media/MediaCodecInfo;";
			IntPtr native_mimeType = JNIEnv.NewString (mimeType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mimeType);
				// Static call whose MediaCodecInfo result is wrapped with ownership of the local
				// reference, or null when Java returns null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Media.MediaCodecInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_mimeType);
			}
		}

	}

	/// <summary>
	/// Concrete subclass registered under the same Java class, so the runtime can create a managed
	/// object for a Java instance whose declared managed type is the abstract
	/// MediaVideoEncoderBase; it adds no behaviour.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelvimex/project/media/egl/MediaVideoEncoderBase", DoNotGenerateAcw=true)]
	internal class MediaVideoEncoderBaseInvoker : MediaVideoEncoderBase {
		public MediaVideoEncoderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Its own member table ties the Java class to the invoker type, so ThresholdType reports
		/// MediaVideoEncoderBaseInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaVideoEncoderBase", typeof (MediaVideoEncoderBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
