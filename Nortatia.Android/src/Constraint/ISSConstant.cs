/*
 * Holds the string keys and values of the Java interface com.constraint.SSConstant as C# const
 * fields on an abstract class, so the strings are fixed at build time and copied into every caller
 * rather than read from Java. An obsolete SSConstantConsts type registered under the same Java
 * name breaks the build for any code that still uses that name. ISSConstantInvoker is the wrapper
 * used when a Java object implementing the interface reaches C#: Validate checks the handle's
 * class first, the constructor then holds the object's concrete Java class as a global reference,
 * and Dispose releases that reference before the base releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']"
	[Register ("com/constraint/SSConstant", DoNotGenerateAcw=true)]
	public abstract class SSConstant : Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_APP']"
		[Register ("SS_APP")]
		public const string SsApp = (string) "app";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_APP_KEY']"
		[Register ("SS_APP_KEY")]
		public const string SsAppKey = (string) "appKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_ATTACH_URL']"
		[Register ("SS_ATTACH_URL")]
		public const string SsAttachUrl = (string) "attachAudioUrl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_AUDIO']"
		[Register ("SS_AUDIO")]
		public const string SsAudio = (string) "audio";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_AUDIO_TYPE']"
		[Register ("SS_AUDIO_TYPE")]
		public const string SsAudioType = (string) "audioType";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_AUTHEN_SERVER']"
		[Register ("SS_AUTHEN_SERVER")]
		public const string SsAuthenServer = (string) "authenServer";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CHANNEL']"
		[Register ("SS_CHANNEL")]
		public const string SsChannel = (string) "channel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CLOUD']"
		[Register ("SS_CLOUD")]
		public const string SsCloud = (string) "cloud";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CN_PCHA_SCORE']"
		[Register ("SS_CN_PCHA_SCORE")]
		public const string SsCnPchaScore = (string) "cn.pcha.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CN_SENT_SCORE']"
		[Register ("SS_CN_SENT_SCORE")]
		public const string SsCnSentScore = (string) "cn.sent.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CN_WORD_SCORE']"
		[Register ("SS_CN_WORD_SCORE")]
		public const string SsCnWordScore = (string) "cn.word.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_COMPRESS']"
		[Register ("SS_COMPRESS")]
		public const string SsCompress = (string) "compress";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CONNECT_TIMEOUT']"
		[Register ("SS_CONNECT_TIMEOUT")]
		public const string SsConnectTimeout = (string) "connectTimeout";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_CORE_PROVIDE_TYPE']"
		[Register ("SS_CORE_PROVIDE_TYPE")]
		public const string SsCoreProvideType = (string) "coreProvideType";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_DEVICE_ID']"
		[Register ("SS_DEVICE_ID")]
		public const string SsDeviceId = (string) "deviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_ENABLE']"
		[Register ("SS_ENABLE")]
		public const string SsEnable = (string) "enable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_ENABLEASYNC']"
		[Register ("SS_ENABLEASYNC")]
		public const string SsEnableasync = (string) "enableAsync";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_ENABLECONTONATIVE']"
		[Register ("SS_ENABLECONTONATIVE")]
		public const string SsEnablecontonative = (string) "enableContonative";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_ENABLERETRY']"
		[Register ("SS_ENABLERETRY")]
		public const string SsEnableretry = (string) "enableRetry";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_ALPHA_SCORE']"
		[Register ("SS_EN_ALPHA_SCORE")]
		public const string SsEnAlphaScore = (string) "en.alpha.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_CHOC_SCORE']"
		[Register ("SS_EN_CHOC_SCORE")]
		public const string SsEnChocScore = (string) "en.choc.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_PCHA_SCORE']"
		[Register ("SS_EN_PCHA_SCORE")]
		public const string SsEnPchaScore = (string) "en.pcha.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_PRED_SCORE']"
		[Register ("SS_EN_PRED_SCORE")]
		public const string SsEnPredScore = (string) "en.pred.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_SENT_SCORE']"
		[Register ("SS_EN_SENT_SCORE")]
		public const string SsEnSentScore = (string) "en.sent.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_EN_WORD_SCORE']"
		[Register ("SS_EN_WORD_SCORE")]
		public const string SsEnWordScore = (string) "en.word.score";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_FEED_BACK']"
		[Register ("SS_FEED_BACK")]
		public const string SsFeedBack = (string) "feedback";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_GUEST']"
		[Register ("SS_GUEST")]
		public const string SsGuest = (string) "guest";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_LOG_ENABLE']"
		[Register ("SS_LOG_ENABLE")]
		public const string SsLogEnable = (string) "logEnable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_LOG_LEVEL']"
		[Register ("SS_LOG_LEVEL")]
		public const string SsLogLevel = (string) "logLevel";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_MAX_BEGIN_SIL']"
		[Register ("SS_MAX_BEGIN_SIL")]
		public const string SsMaxBeginSil = (string) "maxBeginSil";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_NATIVE']"
		[Register ("SS_NATIVE")]
		public const string SsNative = (string) "native";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_OUTPUT']"
		[Register ("SS_OUTPUT")]
		public const string SsOutput = (string) "output";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_PROF']"
		[Register ("SS_PROF")]
		public const string SsProf = (string) "prof";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_REQUEST']"
		[Register ("SS_REQUEST")]
		public const string SsRequest = (string) "request";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_RES']"
		[Register ("SS_RES")]
		public const string SsRes = (string) "res";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_RIGHT_MARGIN']"
		[Register ("SS_RIGHT_MARGIN")]
		public const string SsRightMargin = (string) "rightMargin";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SAMPLE_BYTES']"
		[Register ("SS_SAMPLE_BYTES")]
		public const string SsSampleBytes = (string) "sampleBytes";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SAMPLE_RATE']"
		[Register ("SS_SAMPLE_RATE")]
		public const string SsSampleRate = (string) "sampleRate";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SAVE_AUDIO']"
		[Register ("SS_SAVE_AUDIO")]
		public const string SsSaveAudio = (string) "saveAudio";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SECRET_KEY']"
		[Register ("SS_SECRET_KEY")]
		public const string SsSecretKey = (string) "secretKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SERVER']"
		[Register ("SS_SERVER")]
		public const string SsServer = (string) "server";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SERVERTIMEOUT']"
		[Register ("SS_SERVERTIMEOUT")]
		public const string SsServertimeout = (string) "serverTimeout";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SHARE_TYPE']"
		[Register ("SS_SHARE_TYPE")]
		public const string SsShareType = (string) "shareType";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SIGNATURE']"
		[Register ("SS_SIGNATURE")]
		public const string SsSignature = (string) "signature";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_SOUND_INTENSITY_ENABLE']"
		[Register ("SS_SOUND_INTENSITY_ENABLE")]
		public const string SsSoundIntensityEnable = (string) "soundIntensityEnable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_USER_ID']"
		[Register ("SS_USER_ID")]
		public const string SsUserId = (string) "userId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_VAD']"
		[Register ("SS_VAD")]
		public const string SsVad = (string) "vad";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_VAD_ENABLE']"
		[Register ("SS_VAD_ENABLE")]
		public const string SsVadEnable = (string) "vadEnable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/interface[@name='SSConstant']/field[@name='SS_WARRANTID']"
		[Register ("SS_WARRANTID")]
		public const string SsWarrantid = (string) "warrantId";

		/// <summary>
		/// With the constructor internal, code outside this assembly cannot derive from SSConstant,
		/// and being abstract it cannot be created directly, so it serves as a container for the
		/// constants above.
		/// </summary>
		internal SSConstant ()
		{
		}
	}

	/// <summary>
	/// Obsolete with the error flag set to true, so any reference to SSConstantConsts stops
	/// compilation; callers must switch to SSConstant, which holds the same constants through
	/// inheritance.
	/// </summary>
	[global::System.Obsolete ("Use the 'SSConstant' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/constraint/SSConstant", DoNotGenerateAcw=true)]
	public abstract class SSConstantConsts : Com.Constraint.SSConstant {
		/// <summary>
		/// A private constructor on an abstract class with no nested types leaves no way to create
		/// or derive from this type.
		/// </summary>
		private SSConstantConsts ()
		{
		}
	}

	/// <summary>
	/// Wraps a Java object whose class implements com.constraint.SSConstant so C# can hold it as
	/// ISSConstant; construction fails with InvalidCastException for any other object.
	/// </summary>
	[global::Android.Runtime.Register ("com/constraint/SSConstant", DoNotGenerateAcw=true)]
	internal class ISSConstantInvoker : global::Java.Lang.Object, ISSConstant {
		/// <summary>
		/// The Java class of the interface itself, from _members; Validate checks instances against
		/// this, not against their concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Member table shared by all invoker instances.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the table for com/constraint/SSConstant, the same one java_class_ref reads
			// from.
			get { return _members; }
		}

		/// <summary>
		/// Unlike the enum wrappers, this reports a per-instance value instead of the static class
		/// handle.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The concrete Java class of the wrapped object, captured in the constructor; it may
			// be any class that implements the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The invoker's managed type, read from the static table, whatever Java class is
			// wrapped.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance: set in
		/// the constructor, deleted and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for handle typed as ISSConstant; transfer decides whether
		/// ownership of the JNI reference moves to the result.
		/// </summary>
		public static ISSConstant GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// The base lookup resolves the wrapper for the handle; this method only fixes the
			// interface type requested.
			return Java.Lang.Object.GetObject<ISSConstant> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor argument, so the check happens before the handle is
		/// stored on the new object.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any class implementing the interface, including subclasses; on
			// failure the message names the object's real Java class and the expected interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.constraint.SSConstant"));
			// Passes the same handle on unchanged so it can feed the base constructor.
			return handle;
		}

		/// <summary>
		/// Frees the class reference held by this wrapper before the base class handles the object
		/// reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Guarded so a later Dispose, after class_ref has been zeroed, does not delete
			// IntPtr.Zero.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing ensures the global reference is deleted at most once, however many times
			// Dispose runs.
			this.class_ref = IntPtr.Zero;
			// The base releases the object handle and finishes disposal for both the explicit and
			// the finalizer paths.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor; if it throws, neither the base nor the body
		/// below runs and no class reference is taken.
		/// </summary>
		public ISSConstantInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the object's concrete class, valid only
			// within the current JNI frame.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoted to a global reference so it stays valid for the wrapper's lifetime and can
			// serve as ThresholdClass.
			this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped once the global copy exists, keeping the local
			// reference table from growing with each wrapper created.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Keyed to the interface's JNI name but paired with the invoker type, so java_class_ref
		/// and ThresholdType both come from this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/SSConstant", typeof (ISSConstantInvoker));
	}
}
