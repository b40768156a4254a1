/*
 * Lets managed event handlers receive ResultListener callbacks. The class is registered as a
 * Java-visible type that implements IResultListener, and each of its eleven interface methods
 * raises the matching public handler field, passing the sender given at construction. Callbacks
 * that carry data wrap it in EndEventArgs, RecordingBufferEventArgs, ResultEventArgs or
 * UpdateVolumeEventArgs, and the others pass a fresh empty EventArgs. A callback whose handler
 * field is null does nothing. __IsEmpty reports whether every handler field is null.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;
using Org.Json;

namespace Com.XS.Impl {
	/// <summary>
	/// The registered name is the Java class that stands for this object on the Java side, and the
	/// constructor creates its instance under the same name.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/xs/impl/ResultListenerImplementor")]
	internal sealed class IResultListenerImplementor : global::Java.Lang.Object, global::Com.XS.Impl.IResultListener {
		/// <summary>
		/// The object passed as sender to every handler, so subscribers see it rather than this
		/// listener.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance creates the Java peer with its no-argument constructor, and
		/// TransferLocalRef hands that local reference to this object. FinishCreateInstance must
		/// then run on Handle before the peer is used.
		/// </summary>
		public IResultListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/xs/impl/ResultListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public global::System.EventHandler? OnBackVadTimeOutHandler;
		public void OnBackVadTimeOut ()
		{
			// The handler is read once into a local, so a handler cleared between the null check
			// and the call cannot cause a null invocation.
			var __h = OnBackVadTimeOutHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler? OnBeginHandler;
		public void OnBegin ()
		{
			var __h = OnBeginHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler<global::Com.XS.Impl.EndEventArgs>? OnEndHandler;
		/// <summary>
		/// The int and the possibly null string go into EndEventArgs as they arrive, in the same
		/// order.
		/// </summary>
		public void OnEnd (int p0, string? p1)
		{
			var __h = OnEndHandler;
			if (__h != null)
				__h (sender, new global::Com.XS.Impl.EndEventArgs (p0, p1));
		}
		public global::System.EventHandler? OnFrontVadTimeOutHandler;
		public void OnFrontVadTimeOut ()
		{
			var __h = OnFrontVadTimeOutHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler? OnPlayCompeletedHandler;
		public void OnPlayCompeleted ()
		{
			var __h = OnPlayCompeletedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler? OnReadyHandler;
		public void OnReady ()
		{
			var __h = OnReadyHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler? OnRecordLengthOutHandler;
		public void OnRecordLengthOut ()
		{
			var __h = OnRecordLengthOutHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler? OnRecordStopHandler;
		public void OnRecordStop ()
		{
			var __h = OnRecordStopHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
		public global::System.EventHandler<global::Com.XS.Impl.RecordingBufferEventArgs>? OnRecordingBufferHandler;
		/// <summary>
		/// The null-forgiving operator means a null array reaches RecordingBufferEventArgs.P0 as
		/// null, even though P0 is declared non-nullable.
		/// </summary>
		public void OnRecordingBuffer (byte[]? p0, int p1)
		{
			var __h = OnRecordingBufferHandler;
			if (__h != null)
				__h (sender, new global::Com.XS.Impl.RecordingBufferEventArgs (p0!, p1));
		}
		public global::System.EventHandler<global::Com.XS.Impl.ResultEventArgs>? OnResultHandler;
		/// <summary>
		/// As with the array above, a null JSONObject reaches ResultEventArgs.P0 as null.
		/// </summary>
		public void OnResult (global::Org.Json.JSONObject? p0)
		{
			var __h = OnResultHandler;
			if (__h != null)
				__h (sender, new global::Com.XS.Impl.ResultEventArgs (p0!));
		}
		public global::System.EventHandler<global::Com.XS.Impl.UpdateVolumeEventArgs>? OnUpdateVolumeHandler;
		public void OnUpdateVolume (int p0)
		{
			var __h = OnUpdateVolumeHandler;
			if (__h != null)
				__h (sender, new global::Com.XS.Impl.UpdateVolumeEventArgs (p0));
		}

		/// <summary>
		/// Returns true only when all eleven handler fields are null. For example, if only
		/// OnResultHandler is set, the result is false.
		/// </summary>
		internal static bool __IsEmpty (IResultListenerImplementor value)
		{
			return value.OnBackVadTimeOutHandler == null && value.OnBeginHandler == null && value.OnEndHandler == null && value.OnFrontVadTimeOutHandler == null && value.OnPlayCompeletedHandler == null && value.OnReadyHandler == null && value.OnRecordLengthOutHandler == null && value.OnRecordStopHandler == null && value.OnRecordingBufferHandler == null && value.OnResultHandler == null && value.OnUpdateVolumeHandler == null;
		}
	}
}
