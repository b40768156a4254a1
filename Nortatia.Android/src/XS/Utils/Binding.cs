/*
 * Exposes static Java methods from four classes in the com/xs/utils package to C# through JNI:
 * AiUtil for files, assets, storage and MD5, AuthorityUtils for permissions, IpUtils for IP
 * checks, and JsonUtils for JSON. Each class keeps one static _members table built from its JNI
 * class name, and every call is made through that table using a "name.signature" key. A call with
 * parameters converts its managed arguments into a stack array of JNI values, invokes the Java
 * static method, and converts the result back into a bool, long, float, string or wrapper object.
 * Its finally block then deletes any JNI local references it created and keeps the argument
 * wrappers alive until the native call has returned.
 */
namespace Com.XS.Utils
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']"
	[global::Android.Runtime.Register ("com/xs/utils/AiUtil", DoNotGenerateAcw=true)]
	public partial class AiUtil : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI class handle for com/xs/utils/AiUtil from the shared _members, and hides
		/// the base class's class_ref with the same name.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's static _members, so that base Java.Lang.Object code resolves
		/// members against com/xs/utils/AiUtil and not its own Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, tells the base Java.Lang.Object which Java class and
		/// which managed type this wrapper stands for, and both are read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, without creating a Java object, and transfer
		/// says whether the wrapper takes ownership of that handle.
		/// </summary>
		protected AiUtil (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per class from the JNI name, and every constructor and static call below
		/// looks up its Java method through this object by the "name.signature" string.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/xs/utils/AiUtil", typeof (AiUtil));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/constructor[@name='AiUtil' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AiUtil () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call was given a zero handle, so a nonzero Handle here means a peer is
			// already attached, and the constructor returns so that it does not create a second
			// Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passes the actual runtime type, which may be a subclass, and not typeof(AiUtil).
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// SetHandle takes over the returned local reference. It must run before
			// FinishCreateInstance, which receives this and needs the handle already bound to it.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor whose signature is "()V", meaning no parameters and a void
			// return.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getSDAvailableSize' and count(parameter)=0]"
		public static unsafe long SDAvailableSize {
			[global::Android.Runtime.Register ("getSDAvailableSize", "()J", "")]
			get {
				// The "()J" signature returns a Java long, and with no arguments null is passed
				// and nothing needs cleaning up. This property and GetSDAvailableSize(Context)
				// call Java methods with the same name and differ only by their signature.
				return _members.StaticMethods.InvokeInt64Method ("getSDAvailableSize.()J", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='createFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createFile", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CreateFile (string destFileName)
		{
			// NewString creates a Java string local reference, which the finally block deletes
			// whether the call returns or throws, so repeated calls do not fill the JNI local
			// reference table.
			var __dest_destFileName = global::Android.Runtime.JNIEnv.NewString (destFileName);
			try {
				// One JNI value slot for each parameter in the signature, and the slots live on
				// the stack only for this call.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_destFileName);
				// "(Ljava/lang/String;)Z" takes one String and returns a boolean, which comes back
				// as the bool result with its meaning decided on the Java side.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("createFile.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_destFileName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='deleteDirectory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteDirectory", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool DeleteDirectory (string filePath)
		{
			var __dest_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_filePath);
				// Same marshalling as CreateFile, and only the Java method name in the key
				// differs.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("deleteDirectory.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteFile", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool DeleteFile (string filePath)
		{
			var __dest_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_filePath);
				// Same one-string, boolean-result pattern as CreateFile and DeleteDirectory,
				// calling the Java method deleteFile.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("deleteFile.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='externalFilesDir' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("externalFilesDir", "(Landroid/content/Context;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File ExternalFilesDir (global::Android.Content.Context c)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Passes the existing wrapper's handle, or a zero handle when c is null, so no new
				// reference is created here and none needs deleting.
				__args [0] = new global::Java.Interop.JniArgumentValue ((c == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("externalFilesDir.(Landroid/content/Context;)Ljava/io/File;", __args);
				// GetObject takes ownership of the returned local reference and gives a
				// Java.IO.File wrapper, or null when the Java method returned null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps c reachable until the JNI call has finished, so its wrapper cannot be
				// collected and release the Java reference that the raw handle in __args points
				// to.
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getFilePathFromAssets' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getFilePathFromAssets", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetFilePathFromAssets (global::Android.Content.Context context, string name)
		{
			// Only the string needs a new local reference, because the Context is passed by its
			// existing handle.
			var __dest_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_name);
				// The arguments go in the order the signature declares: the Context first, then
				// the String.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getFilePathFromAssets.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString copies the returned Java string into a .NET string and frees the local
				// reference, and a null Java result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the string and keeping context alive do not depend on each other, and
				// both happen even if the invocation throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_name);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getFilesDir' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getFilesDir", "(Landroid/content/Context;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetFilesDir (global::Android.Content.Context context)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Same shape as ExternalFilesDir, but it calls the Java method getFilesDir.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getFilesDir.(Landroid/content/Context;)Ljava/io/File;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getMd5ByFileToUpperCase' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("getMd5ByFileToUpperCase", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string GetMd5ByFileToUpperCase (global::Java.IO.File @file)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((@file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @file).Handle);
				// Returns whatever string the Java method builds from the file, so its format and
				// letter case are set on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMd5ByFileToUpperCase.(Ljava/io/File;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getMd5ByString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getMd5ByString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetMd5ByString (string str)
		{
			var __dest_str = global::Android.Runtime.JNIEnv.NewString (str);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_str);
				// One String in and one String out, and the input reference is deleted in finally
				// after the result has been copied.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMd5ByString.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_str);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='getSDAvailableSize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getSDAvailableSize", "(Landroid/content/Context;)J", "")]
		public static unsafe long GetSDAvailableSize (global::Android.Content.Context context)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// This overload's signature "(Landroid/content/Context;)J" takes a Context, which
				// tells it apart from the property SDAvailableSize.
				var __rm = _members.StaticMethods.InvokeInt64Method ("getSDAvailableSize.(Landroid/content/Context;)J", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='megabytesAvailable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("megabytesAvailable", "()F", "")]
		public static unsafe float MegabytesAvailable ()
		{
			// "()F" returns a Java float, which InvokeSingleMethod gives back as a C# float, with
			// no arguments and no cleanup needed.
			var __rm = _members.StaticMethods.InvokeSingleMethod ("megabytesAvailable.()F", null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='readFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("readFile", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string ReadFile (global::Java.IO.File @file)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((@file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @file).Handle);
				// Takes the file by its wrapper handle and returns the Java string as a .NET
				// string, or null if Java returned null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFile.(Ljava/io/File;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='readFileFromAssets' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readFileFromAssets", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string ReadFileFromAssets (global::Android.Content.Context c, string fileName)
		{
			var __dest_fileName = global::Android.Runtime.JNIEnv.NewString (fileName);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((c == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_fileName);
				// Same two-argument Context and String marshalling as GetFilePathFromAssets, but
				// it calls readFileFromAssets.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFileFromAssets.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_fileName);
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='writeToFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("writeToFile", "(Ljava/io/File;Ljava/io/InputStream;)V", "")]
		public static unsafe void WriteToFile (global::Java.IO.File f, global::System.IO.Stream @is)
		{
			// Wraps the .NET Stream as a Java InputStream local reference, so the Java method
			// reads from the managed stream through it during the call.
			var __dest_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((f == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_is);
				// Three overloads share the Java name writeToFile, and the call reaches the right
				// one only because of the full signature in the key.
				_members.StaticMethods.InvokeVoidMethod ("writeToFile.(Ljava/io/File;Ljava/io/InputStream;)V", __args);
			} finally {
				// Frees the adapter's local reference, then keeps both f and the stream reachable
				// until the Java side has finished reading.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_is);
				global::System.GC.KeepAlive (f);
				global::System.GC.KeepAlive (@is);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='writeToFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeToFile", "(Ljava/io/File;Ljava/lang/String;)V", "")]
		public static unsafe void WriteToFile (global::Java.IO.File f, string @string)
		{
			// Only the string content needs a new reference, because the File is passed by its
			// wrapper's handle.
			var __dest_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((f == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) f).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_string);
				// Chooses the (File, String) overload of writeToFile by its signature.
				_members.StaticMethods.InvokeVoidMethod ("writeToFile.(Ljava/io/File;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_string);
				global::System.GC.KeepAlive (f);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AiUtil']/method[@name='writeToFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeToFile", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void WriteToFile (string filePath, string @string)
		{
			// Both strings are converted before the try block, and the finally block deletes both
			// local references.
			var __dest_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			var __dest_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_filePath);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_string);
				// Chooses the (String, String) overload, where the target is given as a path
				// string and not as a File.
				_members.StaticMethods.InvokeVoidMethod ("writeToFile.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_filePath);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_string);
			}
		}

	}

}

namespace Com.XS.Utils
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.utils']/class[@name='AuthorityUtils']"
	[global::Android.Runtime.Register ("com/xs/utils/AuthorityUtils", DoNotGenerateAcw=true)]
	public partial class AuthorityUtils : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI class handle for com/xs/utils/AuthorityUtils, read from this class's own
		/// _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AuthorityUtils (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The lookup table for com/xs/utils/AuthorityUtils, and both methods below are resolved
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/xs/utils/AuthorityUtils", typeof (AuthorityUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.utils']/class[@name='AuthorityUtils']/constructor[@name='AuthorityUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AuthorityUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a peer is already attached, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be bound before FinishCreateInstance runs the Java "()V" constructor
			// on this.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AuthorityUtils']/method[@name='permissionChecks' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("permissionChecks", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool PermissionChecks (global::Android.Content.Context context, string permissions)
		{
			// The permission is passed as one Java string, and the Context is passed by its
			// wrapper handle.
			var __dest_permissions = global::Android.Runtime.JNIEnv.NewString (permissions);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_permissions);
				// Returns the Java boolean result of permissionChecks as is.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("permissionChecks.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_permissions);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='AuthorityUtils']/method[@name='permissionChecksRequest' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("permissionChecksRequest", "(Landroid/app/Activity;[Ljava/lang/String;I)Z", "")]
		public static unsafe bool PermissionChecksRequest (global::Android.App.Activity activity, string[] permissions, int requestCode)
		{
			// NewArray copies the managed string[] into a new Java String[] local reference, which
			// is the "[Ljava/lang/String;" in the signature.
			var __dest_permissions = global::Android.Runtime.JNIEnv.NewArray (permissions);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (__dest_permissions);
				// requestCode is passed as a JNI int value directly, with no conversion or
				// reference.
				__args [2] = new global::Java.Interop.JniArgumentValue (requestCode);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("permissionChecksRequest.(Landroid/app/Activity;[Ljava/lang/String;I)Z", __args);
				return __rm;
			} finally {
				// Copy-back and deletion only run when a managed array was given, because with
				// null there is no managed array to copy into.
				if (permissions != null) {
					// Copies the Java array's elements back into permissions, so the caller sees
					// any element the Java method changed. This must come before DeleteLocalRef,
					// which frees the Java array.
					global::Android.Runtime.JNIEnv.CopyArray (__dest_permissions, permissions);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_permissions);
				}
				global::System.GC.KeepAlive (activity);
				// Keeps the activity and the array reachable until after the copy-back has
				// finished.
				global::System.GC.KeepAlive (permissions);
			}
		}

	}

}

namespace Com.XS.Utils
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.utils']/class[@name='IpUtils']"
	[global::Android.Runtime.Register ("com/xs/utils/IpUtils", DoNotGenerateAcw=true)]
	public partial class IpUtils : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI class handle for com/xs/utils/IpUtils from this class's _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IpUtils (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The lookup table for com/xs/utils/IpUtils, and IsIp is called through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/xs/utils/IpUtils", typeof (IpUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.utils']/class[@name='IpUtils']/constructor[@name='IpUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe IpUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer handle is already attached, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='IpUtils']/method[@name='isIp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isIp", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsIp (string ip)
		{
			// The candidate string becomes a Java string local reference, which is deleted in
			// finally.
			var __dest_ip = global::Android.Runtime.JNIEnv.NewString (ip);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_ip);
				// Which strings count as valid is decided by the Java isIp method, and its boolean
				// result is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isIp.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_ip);
			}
		}

	}

}

namespace Com.XS.Utils
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.utils']/class[@name='JsonUtils']"
	[global::Android.Runtime.Register ("com/xs/utils/JsonUtils", DoNotGenerateAcw=true)]
	public partial class JsonUtils : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI class handle for com/xs/utils/JsonUtils from this class's _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JsonUtils (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The lookup table for com/xs/utils/JsonUtils, used by GetSignature and ParseBasicJson.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/xs/utils/JsonUtils", typeof (JsonUtils));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.utils']/class[@name='JsonUtils']/constructor[@name='JsonUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JsonUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a peer handle is already attached, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='JsonUtils']/method[@name='getSignature' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("getSignature", "(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)Ljava/lang/String;", "")]
		public static unsafe string GetSignature (global::Org.Json.JSONObject app, global::Org.Json.JSONObject audio, global::Org.Json.JSONObject request)
		{
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Each JSONObject is passed by its existing wrapper handle, or as a zero handle
				// when it is null, so no local references are created and none are deleted.
				__args [0] = new global::Java.Interop.JniArgumentValue ((app == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((audio == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) audio).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((request == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// The three objects go in the declared order app, audio, request, and their Java
				// types must match the signature.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSignature.(Lorg/json/JSONObject;Lorg/json/JSONObject;Lorg/json/JSONObject;)Ljava/lang/String;", __args);
				// Turns the returned Java string into a .NET string and frees its local reference,
				// and a null Java result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (app);
				global::System.GC.KeepAlive (audio);
				// The three objects are kept alive until the call returns, because the call used
				// their raw handles.
				global::System.GC.KeepAlive (request);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.utils']/class[@name='JsonUtils']/method[@name='parseBasicJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseBasicJson", "(Ljava/lang/String;)Lcom/core/entity/BasicUrlsEntity;", "")]
		public static unsafe global::Com.Core.Entity.BasicUrlsEntity ParseBasicJson (string json)
		{
			// The JSON text becomes a Java string local reference, which is deleted in finally.
			var __dest_json = global::Android.Runtime.JNIEnv.NewString (json);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__dest_json);
				// The signature returns a com/core/entity/BasicUrlsEntity object built by the Java
				// side from the JSON text.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parseBasicJson.(Ljava/lang/String;)Lcom/core/entity/BasicUrlsEntity;", __args);
				// Wraps the returned reference as a BasicUrlsEntity and takes ownership of it, or
				// returns null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Core.Entity.BasicUrlsEntity> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest_json);
			}
		}

	}

}
