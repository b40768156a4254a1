/*
 * Exposes the Java class com/constraint/ZipMD5Entity to C# as a peer object that holds no data of
 * its own. Every property, constructor and method forwards through the shared static _members
 * table, addressing the Java field or method by a "name.signature" key. Instance methods call into
 * Java. The n_ static methods are the reverse path: Java calls them, and they dispatch to C#
 * overrides through delegates that the Get…Handler methods create once and cache. C# strings
 * become fresh local JNI references for each call and are deleted in finally blocks, while wrapped
 * Java objects are kept alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']"
	[global::Android.Runtime.Register ("com/constraint/ZipMD5Entity", DoNotGenerateAcw=true)]
	public class ZipMD5Entity : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator
		{
			// Each read fetches the static Java CREATOR field anew; TransferLocalRef hands the
			// returned local reference to the wrapper, which takes charge of releasing it.
			get
			{
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/field[@name='isSaveSuccess']"
		[Register ("isSaveSuccess")]
		public bool IsSaveSuccess
		{
			// The key ends in the JNI type code Z (boolean), so it must match the Java field's
			// declared type or the field lookup fails.
			get
			{
				return _members.InstanceFields.GetBooleanValue ("isSaveSuccess.Z", this);
			}
			// Writes straight into the Java object's field, so Java code sees the new value at
			// once; no C# copy is kept.
			set
			{
				_members.InstanceFields.SetValue ("isSaveSuccess.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/field[@name='resourceJson']"
		[Register ("resourceJson")]
		public global::Org.Json.JSONObject ResourceJson
		{
			// The wrapper refers to the same JSONObject the Java field holds, so changes made
			// through it change the Java object itself.
			get
			{
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceFields.GetObjectValue ("resourceJson.Lorg/json/JSONObject;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// A temporary local reference gives SetValue something to store. The field keeps
				// its own reference, so the local one is deleted in finally, even if SetValue
				// throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("resourceJson.Lorg/json/JSONObject;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/field[@name='shareType']"
		[Register ("shareType")]
		public global::Com.Constraint.OffLineSourceEnum ShareType
		{
			// Reads the enum object currently stored in the Java field and wraps it, taking over
			// the returned local reference.
			get
			{
				return global::Java.Lang.Object.GetObject<global::Com.Constraint.OffLineSourceEnum> (_members.InstanceFields.GetObjectValue ("shareType.Lcom/constraint/OffLineSourceEnum;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// Same pattern as ResourceJson: a short-lived local reference is made only for the
				// store and then released.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("shareType.Lcom/constraint/OffLineSourceEnum;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/field[@name='zipMD5']"
		[Register ("zipMD5")]
		public string ZipMD5
		{
			// Copies the Java String in the field into a new C# string; TransferLocalRef lets
			// GetString delete the local reference after copying.
			get
			{
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("zipMD5.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// NewString copies the C# text into a new Java String. Deleting the local
				// reference after the store keeps repeated sets from filling the JNI local
				// reference table.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("zipMD5.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This single table is shared by every member of the class. It resolves field and method
		/// IDs from the "name.signature" keys used throughout, so each key must match the Java
		/// declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/ZipMD5Entity", typeof (ZipMD5Entity));

		/// <summary>
		/// Raw handle of the Java class, for code in this assembly that needs the class reference
		/// itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the new wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected ZipMD5Entity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/constructor[@name='ZipMD5Entity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZipMD5Entity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set if the peer was attached before this body ran; in that case no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance and FinishCreateInstance must run in this order, with
				// SetHandle between them, so the C# object is bound to the new Java object before
				// construction completes. Passing GetType() lets a managed subclass get its own
				// Java class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/constructor[@name='ZipMD5Entity' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ZipMD5Entity (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, matching the single Parcel parameter in the
				// "(Landroid/os/Parcel;)V" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Parcel is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper, and with it the handle passed to Java, from being
				// collected while the Java constructor may still be reading it.
				global::System.GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/constructor[@name='ZipMD5Entity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ZipMD5Entity (string resourceJson) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the C# string into a Java String for the constructor argument.
			IntPtr native_resourceJson = JNIEnv.NewString (resourceJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_resourceJson);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java constructor has returned by this point, so the temporary string
				// reference is released whether or not creation threw.
				JNIEnv.DeleteLocalRef (native_resourceJson);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='addResourcePathList' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='com.constraint.OffLineSourceEnum']]"
		[Register ("addResourcePathList", "(Ljava/io/File;Lcom/constraint/OffLineSourceEnum;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> AddResourcePathList (global::Java.IO.File targetDir, global::Com.Constraint.OffLineSourceEnum shareTypeEnum)
		{
			// A static call: it needs no instance, and it sends the two arguments in the order of
			// the Java signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((targetDir == null) ? IntPtr.Zero : ((global::Java.Lang.Object) targetDir).Handle);
				__args [1] = new JniArgumentValue ((shareTypeEnum == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shareTypeEnum).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("addResourcePathList.(Ljava/io/File;Lcom/constraint/OffLineSourceEnum;)Ljava/util/List;", __args);
				// The returned java.util.List is wrapped as a JavaList<string>, a live view over
				// the Java list, and the wrapper takes over the local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay alive until Java has returned, so their handles remain valid
				// during the call.
				global::System.GC.KeepAlive (targetDir);
				global::System.GC.KeepAlive (shareTypeEnum);
			}
		}

		/// <summary>
		/// Holds the callback delegate once it is created. Because the field is static, the
		/// delegate is never collected while Java may still call through it.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DescribeContents; it is used when Java needs a native
		/// entry point for a managed override.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			// Created only on first request; later requests return the same delegate.
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Entry point when Java calls describeContents on a managed object. It looks up the
		/// existing C# wrapper without taking ownership and calls the virtual method so any
		/// override runs.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Constraint.ZipMD5Entity __this = global::Java.Lang.Object.GetObject<global::Com.Constraint.ZipMD5Entity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// No arguments are needed, so null is passed; the int result comes straight back from
			// Java.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate cb_getJSONLength_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetJSONLength_Ljava_lang_String_Handler ()
		{
			// The _JniMarshal_PPL_I shape matches (env, this, String) returning int.
			if (cb_getJSONLength_Ljava_lang_String_ == null)
				cb_getJSONLength_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetJSONLength_Ljava_lang_String_);
			return cb_getJSONLength_Ljava_lang_String_;
		}

		static int n_GetJSONLength_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resourceJson)
		{
			global::Com.Constraint.ZipMD5Entity __this = global::Java.Lang.Object.GetObject<global::Com.Constraint.ZipMD5Entity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the Java caller still owns this string reference; it
			// is only read here, not deleted.
			string resourceJson = JNIEnv.GetString (native_resourceJson, JniHandleOwnership.DoNotTransfer);
			return __this.GetJSONLength (resourceJson);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='getJSONLength' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getJSONLength", "(Ljava/lang/String;)I", "GetGetJSONLength_Ljava_lang_String_Handler")]
		public virtual unsafe int GetJSONLength (string resourceJson)
		{
			// Copies the argument into a Java String, which is deleted in finally after Java
			// returns.
			IntPtr native_resourceJson = JNIEnv.NewString (resourceJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_resourceJson);
				// The int from Java is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getJSONLength.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_resourceJson);
			}
		}

		static Delegate cb_loadMD5_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoadMD5_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The _JniMarshal_PPLL_L shape matches two String arguments with an object return.
			if (cb_loadMD5_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_loadMD5_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LoadMD5_Ljava_lang_String_Ljava_lang_String_);
			return cb_loadMD5_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_LoadMD5_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resourceJson, IntPtr native_respurceName)
		{
			global::Com.Constraint.ZipMD5Entity __this = global::Java.Lang.Object.GetObject<global::Com.Constraint.ZipMD5Entity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string resourceJson = JNIEnv.GetString (native_resourceJson, JniHandleOwnership.DoNotTransfer);
			string respurceName = JNIEnv.GetString (native_respurceName, JniHandleOwnership.DoNotTransfer);
			// The C# result is copied into a new Java String, and that local reference is returned
			// for Java to use.
			IntPtr __ret = JNIEnv.NewString (__this.LoadMD5 (resourceJson, respurceName));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='loadMD5' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("loadMD5", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetLoadMD5_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string LoadMD5 (string resourceJson, string respurceName)
		{
			// Both arguments are converted up front because the argument array can only hold JNI
			// references.
			IntPtr native_resourceJson = JNIEnv.NewString (resourceJson);
			IntPtr native_respurceName = JNIEnv.NewString (respurceName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_resourceJson);
				__args [1] = new JniArgumentValue (native_respurceName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("loadMD5.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString delete the returned Java String's local
				// reference once it has copied the text into C#.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_resourceJson);
				JNIEnv.DeleteLocalRef (native_respurceName);
			}
		}

		static Delegate cb_saveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// _JniMarshal_PPLLLLL_V has five reference parameters, matching JSONObject,
			// SharedPreferences and three Strings, and returns void.
			if (cb_saveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_saveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_SaveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_saveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SaveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shareJson, IntPtr native_SPreferences, IntPtr native_respurceName, IntPtr native_fileMD5, IntPtr native_zipMD5)
		{
			global::Com.Constraint.ZipMD5Entity __this = global::Java.Lang.Object.GetObject<global::Com.Constraint.ZipMD5Entity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are wrapped without taking ownership, since Java still holds
			// these references during the callback.
			global::Org.Json.JSONObject shareJson = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_shareJson, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.ISharedPreferences SPreferences = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_SPreferences, JniHandleOwnership.DoNotTransfer);
			string respurceName = JNIEnv.GetString (native_respurceName, JniHandleOwnership.DoNotTransfer);
			string fileMD5 = JNIEnv.GetString (native_fileMD5, JniHandleOwnership.DoNotTransfer);
			string zipMD5 = JNIEnv.GetString (native_zipMD5, JniHandleOwnership.DoNotTransfer);
			// The wrapped arguments are passed in the Java parameter order to the virtual method,
			// so an override receives them as Java sent them.
			__this.SaveMD5 (shareJson, SPreferences, respurceName, fileMD5, zipMD5);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='saveMD5' and count(parameter)=5 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='android.content.SharedPreferences'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("saveMD5", "(Lorg/json/JSONObject;Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSaveMD5_Lorg_json_JSONObject_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveMD5 (global::Org.Json.JSONObject shareJson, global::Android.Content.ISharedPreferences SPreferences, string respurceName, string fileMD5, string zipMD5)
		{
			// Only the three strings need new Java references; the JSONObject and
			// SharedPreferences are already Java objects and pass their existing handles.
			IntPtr native_respurceName = JNIEnv.NewString (respurceName);
			IntPtr native_fileMD5 = JNIEnv.NewString (fileMD5);
			IntPtr native_zipMD5 = JNIEnv.NewString (zipMD5);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null object becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((shareJson == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shareJson).Handle);
				__args [1] = new JniArgumentValue ((SPreferences == null) ? IntPtr.Zero : ((global::Java.Lang.Object) SPreferences).Handle);
				__args [2] = new JniArgumentValue (native_respurceName);
				__args [3] = new JniArgumentValue (native_fileMD5);
				__args [4] = new JniArgumentValue (native_zipMD5);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("saveMD5.(Lorg/json/JSONObject;Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// All three temporary string references are released after the Java call, whether
				// or not it threw.
				JNIEnv.DeleteLocalRef (native_respurceName);
				JNIEnv.DeleteLocalRef (native_fileMD5);
				JNIEnv.DeleteLocalRef (native_zipMD5);
				// Keeps both wrapped objects alive until Java has returned, so their handles stay
				// valid during the call.
				global::System.GC.KeepAlive (shareJson);
				global::System.GC.KeepAlive (SPreferences);
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			// _JniMarshal_PPLI_V matches (env, this, Parcel, int) returning void.
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Com.Constraint.ZipMD5Entity __this = global::Java.Lang.Object.GetObject<global::Com.Constraint.ZipMD5Entity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The raw int from Java is cast to ParcelableWriteFlags without any check, so bits
			// that have no named member still reach the override.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.constraint']/class[@name='ZipMD5Entity']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until Java has finished writing into it.
				global::System.GC.KeepAlive (dest);
			}
		}

	}
}
