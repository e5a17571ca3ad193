/*
 * Wraps a Java object of the annotation type org/acra/annotation/ReportsCrashes so that managed
 * code can read its values through IReportsCrashes. It also provides the reverse path, so Java can
 * call a managed IReportsCrashes implementation. Managed-to-Java calls go through instance
 * methods: each one lazily looks up a JNI method ID on class_ref, invokes it on Handle, and
 * converts the returned primitive, string, array or object into a managed value. Java-to-managed
 * calls go through static n_ handlers, which Get...Handler methods wrap in delegates created once
 * and cached. The constructor must validate the handle and capture class_ref before any member is
 * called, and Dispose releases class_ref.
 */
using System;
using Android.Runtime;

namespace Org.Acra.Annotation {

	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build that no Java callable wrapper is emitted for
	/// this class. The Java type name binds the wrapper to an existing Java type; it does not
	/// create a new one.
	/// </summary>
	[global::Android.Runtime.Register ("org/acra/annotation/ReportsCrashes", DoNotGenerateAcw=true)]
	internal class IReportsCrashesInvoker : global::Java.Lang.Object, IReportsCrashes {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object. It is not the
		/// interface class. Method IDs are resolved against this class, so it must stay valid for
		/// as long as any member is called, and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gives the base class the Java class of this particular instance, so base-class dispatch
		/// works against the real runtime class rather than against java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming this invoker as the managed type that owns that Java
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IReportsCrashesInvoker); }
		}

		/// <summary>
		/// Lets callers get an IReportsCrashes from a raw JNI handle. The transfer argument states
		/// whether the callee takes over the reference, and the base GetObject decides whether to
		/// reuse or create the managed peer.
		/// </summary>
		public static IReportsCrashes GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IReportsCrashes> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the base class adopts the handle. It
		/// compares the handle against the static java_class_ref, so a Java object of any other
		/// type fails here instead of on the first JNI method call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// If the handle points at, for example, a java.lang.String, IsInstanceOf returns
			// false. The exception message then names the Java class of the instance next to the
			// expected annotation type.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
				            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.acra.annotation.ReportsCrashes"));
			// On success the same handle is passed through unchanged to the base constructor,
			// together with the caller's ownership mode.
			return handle;
		}

		/// <summary>
		/// Releases this invoker's own global class reference first, then lets the base class
		/// release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check makes a second Dispose harmless: after the first call class_ref is
			// already zero and no delete is attempted.
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Reset even when nothing was deleted, so the field never holds a handle that has
			// already been freed.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor stores the handle, so an incompatible object
		/// is rejected before this wrapper takes ownership of it.
		/// </summary>
		public IReportsCrashesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it cannot be cached as it is.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// Promoting the class to a global reference lets the lazily resolved method IDs be
			// used later, on any thread and after this frame returns.
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed right after the global one exists, so repeated
			// construction does not pile up local references.
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate that Java invokes. Holding it in a static field keeps the
		/// delegate reachable for the life of the process, and it is created at most once per field
		/// once a non-null value is stored.
		/// </summary>
		static Delegate cb_additionalDropBoxTags;
#pragma warning disable 0169
		/// <summary>
		/// Each Get...Handler method below follows this pattern. It builds the delegate on first
		/// use through JNINativeWrapper.CreateDelegate over the matching static n_ method, then
		/// hands back the same cached instance on later calls.
		/// </summary>
		static Delegate GetAdditionalDropBoxTagsHandler ()
		{
			if (cb_additionalDropBoxTags == null)
				cb_additionalDropBoxTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AdditionalDropBoxTags);
			return cb_additionalDropBoxTags;
		}

		/// <summary>
		/// Java-to-managed entry point. It resolves the managed peer for native__this without
		/// taking ownership, because Java still owns that reference, then calls the interface
		/// member on it.
		/// </summary>
		static IntPtr n_AdditionalDropBoxTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed string[] cannot cross JNI directly, so NewArray builds a Java array from
			// it and returns its handle as the call result.
			return JNIEnv.NewArray (__this.AdditionalDropBoxTags ());
		}
#pragma warning restore 0169

		static Delegate cb_additionalSharedPreferences;
#pragma warning disable 0169
		static Delegate GetAdditionalSharedPreferencesHandler ()
		{
			if (cb_additionalSharedPreferences == null)
				cb_additionalSharedPreferences = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AdditionalSharedPreferences);
			return cb_additionalSharedPreferences;
		}

		/// <summary>
		/// Same flow as n_AdditionalDropBoxTags: look up the peer with DoNotTransfer, then turn the
		/// managed string[] into a new Java array for the caller.
		/// </summary>
		static IntPtr n_AdditionalSharedPreferences (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.AdditionalSharedPreferences ());
		}
#pragma warning restore 0169

		static Delegate cb_applicationLogFile;
#pragma warning disable 0169
		static Delegate GetApplicationLogFileHandler ()
		{
			if (cb_applicationLogFile == null)
				cb_applicationLogFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ApplicationLogFile);
			return cb_applicationLogFile;
		}

		/// <summary>
		/// The single-string handlers work the same way, but they use NewString to produce a
		/// java.lang.String reference from the managed result.
		/// </summary>
		static IntPtr n_ApplicationLogFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApplicationLogFile ());
		}
#pragma warning restore 0169

		static Delegate cb_applicationLogFileLines;
#pragma warning disable 0169
		static Delegate GetApplicationLogFileLinesHandler ()
		{
			if (cb_applicationLogFileLines == null)
				cb_applicationLogFileLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ApplicationLogFileLines);
			return cb_applicationLogFileLines;
		}

		/// <summary>
		/// Int and bool handlers need no conversion step. The managed value goes back to Java as
		/// the primitive return of the native call.
		/// </summary>
		static int n_ApplicationLogFileLines (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ApplicationLogFileLines ();
		}
#pragma warning restore 0169

		static Delegate cb_connectionTimeout;
#pragma warning disable 0169
		static Delegate GetConnectionTimeoutHandler ()
		{
			if (cb_connectionTimeout == null)
				cb_connectionTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ConnectionTimeout);
			return cb_connectionTimeout;
		}

		static int n_ConnectionTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionTimeout ();
		}
#pragma warning restore 0169

		static Delegate cb_customReportContent;
#pragma warning disable 0169
		static Delegate GetCustomReportContentHandler ()
		{
			if (cb_customReportContent == null)
				cb_customReportContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CustomReportContent);
			return cb_customReportContent;
		}

		/// <summary>
		/// The ReportField[] result goes through NewArray, the same as the string arrays, so Java
		/// receives an array of org/acra/ReportField references.
		/// </summary>
		static IntPtr n_CustomReportContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.CustomReportContent ());
		}
#pragma warning restore 0169

		static Delegate cb_deleteOldUnsentReportsOnApplicationStart;
#pragma warning disable 0169
		static Delegate GetDeleteOldUnsentReportsOnApplicationStartHandler ()
		{
			if (cb_deleteOldUnsentReportsOnApplicationStart == null)
				cb_deleteOldUnsentReportsOnApplicationStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeleteOldUnsentReportsOnApplicationStart);
			return cb_deleteOldUnsentReportsOnApplicationStart;
		}

		/// <summary>
		/// Returns a plain bool, matching the Func&lt;IntPtr, IntPtr, bool&gt; signature used when
		/// the delegate is created in the handler getter above.
		/// </summary>
		static bool n_DeleteOldUnsentReportsOnApplicationStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteOldUnsentReportsOnApplicationStart ();
		}
#pragma warning restore 0169

		static Delegate cb_deleteUnapprovedReportsOnApplicationStart;
#pragma warning disable 0169
		static Delegate GetDeleteUnapprovedReportsOnApplicationStartHandler ()
		{
			if (cb_deleteUnapprovedReportsOnApplicationStart == null)
				cb_deleteUnapprovedReportsOnApplicationStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeleteUnapprovedReportsOnApplicationStart);
			return cb_deleteUnapprovedReportsOnApplicationStart;
		}

		static bool n_DeleteUnapprovedReportsOnApplicationStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteUnapprovedReportsOnApplicationStart ();
		}
#pragma warning restore 0169

		static Delegate cb_disableSSLCertValidation;
#pragma warning disable 0169
		static Delegate GetDisableSSLCertValidationHandler ()
		{
			if (cb_disableSSLCertValidation == null)
				cb_disableSSLCertValidation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DisableSSLCertValidation);
			return cb_disableSSLCertValidation;
		}

		static bool n_DisableSSLCertValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisableSSLCertValidation ();
		}
#pragma warning restore 0169

		static Delegate cb_dropboxCollectionMinutes;
#pragma warning disable 0169
		static Delegate GetDropboxCollectionMinutesHandler ()
		{
			if (cb_dropboxCollectionMinutes == null)
				cb_dropboxCollectionMinutes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DropboxCollectionMinutes);
			return cb_dropboxCollectionMinutes;
		}

		static int n_DropboxCollectionMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DropboxCollectionMinutes ();
		}
#pragma warning restore 0169

		static Delegate cb_excludeMatchingSettingsKeys;
#pragma warning disable 0169
		static Delegate GetExcludeMatchingSettingsKeysHandler ()
		{
			if (cb_excludeMatchingSettingsKeys == null)
				cb_excludeMatchingSettingsKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExcludeMatchingSettingsKeys);
			return cb_excludeMatchingSettingsKeys;
		}

		static IntPtr n_ExcludeMatchingSettingsKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ExcludeMatchingSettingsKeys ());
		}
#pragma warning restore 0169

		static Delegate cb_excludeMatchingSharedPreferencesKeys;
#pragma warning disable 0169
		static Delegate GetExcludeMatchingSharedPreferencesKeysHandler ()
		{
			if (cb_excludeMatchingSharedPreferencesKeys == null)
				cb_excludeMatchingSharedPreferencesKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExcludeMatchingSharedPreferencesKeys);
			return cb_excludeMatchingSharedPreferencesKeys;
		}

		static IntPtr n_ExcludeMatchingSharedPreferencesKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ExcludeMatchingSharedPreferencesKeys ());
		}
#pragma warning restore 0169

		static Delegate cb_forceCloseDialogAfterToast;
#pragma warning disable 0169
		static Delegate GetForceCloseDialogAfterToastHandler ()
		{
			if (cb_forceCloseDialogAfterToast == null)
				cb_forceCloseDialogAfterToast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ForceCloseDialogAfterToast);
			return cb_forceCloseDialogAfterToast;
		}

		static bool n_ForceCloseDialogAfterToast (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForceCloseDialogAfterToast ();
		}
#pragma warning restore 0169

		static Delegate cb_formKey;
#pragma warning disable 0169
		static Delegate GetFormKeyHandler ()
		{
			if (cb_formKey == null)
				cb_formKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormKey);
			return cb_formKey;
		}

		static IntPtr n_FormKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FormKey ());
		}
#pragma warning restore 0169

		static Delegate cb_formUri;
#pragma warning disable 0169
		static Delegate GetFormUriHandler ()
		{
			if (cb_formUri == null)
				cb_formUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUri);
			return cb_formUri;
		}

		static IntPtr n_FormUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FormUri ());
		}
#pragma warning restore 0169

		static Delegate cb_formUriBasicAuthLogin;
#pragma warning disable 0169
		static Delegate GetFormUriBasicAuthLoginHandler ()
		{
			if (cb_formUriBasicAuthLogin == null)
				cb_formUriBasicAuthLogin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUriBasicAuthLogin);
			return cb_formUriBasicAuthLogin;
		}

		static IntPtr n_FormUriBasicAuthLogin (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FormUriBasicAuthLogin ());
		}
#pragma warning restore 0169

		static Delegate cb_formUriBasicAuthPassword;
#pragma warning disable 0169
		static Delegate GetFormUriBasicAuthPasswordHandler ()
		{
			if (cb_formUriBasicAuthPassword == null)
				cb_formUriBasicAuthPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUriBasicAuthPassword);
			return cb_formUriBasicAuthPassword;
		}

		static IntPtr n_FormUriBasicAuthPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FormUriBasicAuthPassword ());
		}
#pragma warning restore 0169

		static Delegate cb_googleFormUrlFormat;
#pragma warning disable 0169
		static Delegate GetGoogleFormUrlFormatHandler ()
		{
			if (cb_googleFormUrlFormat == null)
				cb_googleFormUrlFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GoogleFormUrlFormat);
			return cb_googleFormUrlFormat;
		}

		static IntPtr n_GoogleFormUrlFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GoogleFormUrlFormat ());
		}
#pragma warning restore 0169

		static Delegate cb_httpMethod;
#pragma warning disable 0169
		static Delegate GetHttpMethodHandler ()
		{
			if (cb_httpMethod == null)
				cb_httpMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_HttpMethod);
			return cb_httpMethod;
		}

		/// <summary>
		/// Object-valued results such as HttpSender.Method are not strings or arrays.
		/// ToLocalJniHandle hands Java a local reference to the Java object behind the managed
		/// value.
		/// </summary>
		static IntPtr n_HttpMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HttpMethod ());
		}
#pragma warning restore 0169

		static Delegate cb_includeDropBoxSystemTags;
#pragma warning disable 0169
		static Delegate GetIncludeDropBoxSystemTagsHandler ()
		{
			if (cb_includeDropBoxSystemTags == null)
				cb_includeDropBoxSystemTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IncludeDropBoxSystemTags);
			return cb_includeDropBoxSystemTags;
		}

		static bool n_IncludeDropBoxSystemTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IncludeDropBoxSystemTags ();
		}
#pragma warning restore 0169

		static Delegate cb_logcatArguments;
#pragma warning disable 0169
		static Delegate GetLogcatArgumentsHandler ()
		{
			if (cb_logcatArguments == null)
				cb_logcatArguments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LogcatArguments);
			return cb_logcatArguments;
		}

		static IntPtr n_LogcatArguments (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.LogcatArguments ());
		}
#pragma warning restore 0169

		static Delegate cb_logcatFilterByPid;
#pragma warning disable 0169
		static Delegate GetLogcatFilterByPidHandler ()
		{
			if (cb_logcatFilterByPid == null)
				cb_logcatFilterByPid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_LogcatFilterByPid);
			return cb_logcatFilterByPid;
		}

		static bool n_LogcatFilterByPid (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogcatFilterByPid ();
		}
#pragma warning restore 0169

		static Delegate cb_mailTo;
#pragma warning disable 0169
		static Delegate GetMailToHandler ()
		{
			if (cb_mailTo == null)
				cb_mailTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MailTo);
			return cb_mailTo;
		}

		static IntPtr n_MailTo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MailTo ());
		}
#pragma warning restore 0169

		static Delegate cb_maxNumberOfRequestRetries;
#pragma warning disable 0169
		static Delegate GetMaxNumberOfRequestRetriesHandler ()
		{
			if (cb_maxNumberOfRequestRetries == null)
				cb_maxNumberOfRequestRetries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_MaxNumberOfRequestRetries);
			return cb_maxNumberOfRequestRetries;
		}

		static int n_MaxNumberOfRequestRetries (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxNumberOfRequestRetries ();
		}
#pragma warning restore 0169

		static Delegate cb_mode;
#pragma warning disable 0169
		static Delegate GetModeHandler ()
		{
			if (cb_mode == null)
				cb_mode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Mode);
			return cb_mode;
		}

		/// <summary>
		/// Same conversion as n_HttpMethod, applied to the ReportingInteractionMode value returned
		/// by the managed implementation.
		/// </summary>
		static IntPtr n_Mode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Mode ());
		}
#pragma warning restore 0169

		static Delegate cb_reportType;
#pragma warning disable 0169
		static Delegate GetReportTypeHandler ()
		{
			if (cb_reportType == null)
				cb_reportType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReportType);
			return cb_reportType;
		}

		/// <summary>
		/// Same conversion as n_HttpMethod, applied to the HttpSender.Type value returned by the
		/// managed implementation.
		/// </summary>
		static IntPtr n_ReportType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReportType ());
		}
#pragma warning restore 0169

		static Delegate cb_resDialogCommentPrompt;
#pragma warning disable 0169
		static Delegate GetResDialogCommentPromptHandler ()
		{
			if (cb_resDialogCommentPrompt == null)
				cb_resDialogCommentPrompt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogCommentPrompt);
			return cb_resDialogCommentPrompt;
		}

		static int n_ResDialogCommentPrompt (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogCommentPrompt ();
		}
#pragma warning restore 0169

		static Delegate cb_resDialogEmailPrompt;
#pragma warning disable 0169
		static Delegate GetResDialogEmailPromptHandler ()
		{
			if (cb_resDialogEmailPrompt == null)
				cb_resDialogEmailPrompt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogEmailPrompt);
			return cb_resDialogEmailPrompt;
		}

		static int n_ResDialogEmailPrompt (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogEmailPrompt ();
		}
#pragma warning restore 0169

		static Delegate cb_resDialogIcon;
#pragma warning disable 0169
		static Delegate GetResDialogIconHandler ()
		{
			if (cb_resDialogIcon == null)
				cb_resDialogIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogIcon);
			return cb_resDialogIcon;
		}

		static int n_ResDialogIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogIcon ();
		}
#pragma warning restore 0169

		static Delegate cb_resDialogOkToast;
#pragma warning disable 0169
		static Delegate GetResDialogOkToastHandler ()
		{
			if (cb_resDialogOkToast == null)
				cb_resDialogOkToast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogOkToast);
			return cb_resDialogOkToast;
		}

		static int n_ResDialogOkToast (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogOkToast ();
		}
#pragma warning restore 0169

		static Delegate cb_resDialogText;
#pragma warning disable 0169
		static Delegate GetResDialogTextHandler ()
		{
			if (cb_resDialogText == null)
				cb_resDialogText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogText);
			return cb_resDialogText;
		}

		static int n_ResDialogText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogText ();
		}
#pragma warning restore 0169

		static Delegate cb_resDialogTitle;
#pragma warning disable 0169
		static Delegate GetResDialogTitleHandler ()
		{
			if (cb_resDialogTitle == null)
				cb_resDialogTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogTitle);
			return cb_resDialogTitle;
		}

		static int n_ResDialogTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogTitle ();
		}
#pragma warning restore 0169

		static Delegate cb_resNotifIcon;
#pragma warning disable 0169
		static Delegate GetResNotifIconHandler ()
		{
			if (cb_resNotifIcon == null)
				cb_resNotifIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifIcon);
			return cb_resNotifIcon;
		}

		static int n_ResNotifIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifIcon ();
		}
#pragma warning restore 0169

		static Delegate cb_resNotifText;
#pragma warning disable 0169
		static Delegate GetResNotifTextHandler ()
		{
			if (cb_resNotifText == null)
				cb_resNotifText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifText);
			return cb_resNotifText;
		}

		static int n_ResNotifText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifText ();
		}
#pragma warning restore 0169

		static Delegate cb_resNotifTickerText;
#pragma warning disable 0169
		static Delegate GetResNotifTickerTextHandler ()
		{
			if (cb_resNotifTickerText == null)
				cb_resNotifTickerText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifTickerText);
			return cb_resNotifTickerText;
		}

		static int n_ResNotifTickerText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifTickerText ();
		}
#pragma warning restore 0169

		static Delegate cb_resNotifTitle;
#pragma warning disable 0169
		static Delegate GetResNotifTitleHandler ()
		{
			if (cb_resNotifTitle == null)
				cb_resNotifTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifTitle);
			return cb_resNotifTitle;
		}

		static int n_ResNotifTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifTitle ();
		}
#pragma warning restore 0169

		static Delegate cb_resToastText;
#pragma warning disable 0169
		static Delegate GetResToastTextHandler ()
		{
			if (cb_resToastText == null)
				cb_resToastText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResToastText);
			return cb_resToastText;
		}

		static int n_ResToastText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResToastText ();
		}
#pragma warning restore 0169

		static Delegate cb_sendReportsInDevMode;
#pragma warning disable 0169
		static Delegate GetSendReportsInDevModeHandler ()
		{
			if (cb_sendReportsInDevMode == null)
				cb_sendReportsInDevMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendReportsInDevMode);
			return cb_sendReportsInDevMode;
		}

		static bool n_SendReportsInDevMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendReportsInDevMode ();
		}
#pragma warning restore 0169

		static Delegate cb_sharedPreferencesMode;
#pragma warning disable 0169
		static Delegate GetSharedPreferencesModeHandler ()
		{
			if (cb_sharedPreferencesMode == null)
				cb_sharedPreferencesMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_SharedPreferencesMode);
			return cb_sharedPreferencesMode;
		}

		static int n_SharedPreferencesMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SharedPreferencesMode ();
		}
#pragma warning restore 0169

		static Delegate cb_sharedPreferencesName;
#pragma warning disable 0169
		static Delegate GetSharedPreferencesNameHandler ()
		{
			if (cb_sharedPreferencesName == null)
				cb_sharedPreferencesName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SharedPreferencesName);
			return cb_sharedPreferencesName;
		}

		static IntPtr n_SharedPreferencesName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SharedPreferencesName ());
		}
#pragma warning restore 0169

		static Delegate cb_socketTimeout;
#pragma warning disable 0169
		static Delegate GetSocketTimeoutHandler ()
		{
			if (cb_socketTimeout == null)
				cb_socketTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_SocketTimeout);
			return cb_socketTimeout;
		}

		static int n_SocketTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SocketTimeout ();
		}
#pragma warning restore 0169

		static Delegate cb_annotationType;
#pragma warning disable 0169
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		/// <summary>
		/// The peer is cast to IAnnotation before the call, so the call binds to the Java
		/// annotation contract's annotationType member. The result is a Class object, returned as a
		/// local handle.
		/// </summary>
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
		}
#pragma warning restore 0169

		static Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		/// <summary>
		/// Unlike the other handlers, this one takes an argument. Both the receiver and the
		/// compared object are looked up with DoNotTransfer, because Java keeps ownership of both
		/// references during the call.
		/// </summary>
		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			// The cast to IAnnotation routes the comparison to the interface's
			// Equals(Java.Lang.Object) member, not to the object.Equals overload of the peer.
			return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
		}
#pragma warning restore 0169

		static Delegate cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		/// <summary>
		/// Java's hashCode is served by the interface GetHashCode reached through the IAnnotation
		/// cast, and its int is returned unchanged.
		/// </summary>
		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
		}
#pragma warning restore 0169

		static Delegate cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// The managed ToString result is turned into a new java.lang.String reference so Java
		/// receives a proper string object.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.Annotation.IReportsCrashes __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Annotation.IReportsCrashes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the JNI method ID. IntPtr.Zero means "not resolved yet", so the
		/// first call pays for the lookup and later calls reuse the ID.
		/// </summary>
		IntPtr id_additionalDropBoxTags;
		/// <summary>
		/// Managed-to-Java accessor. It resolves the Java method by name and JNI descriptor on
		/// class_ref, then calls it on Handle. The descriptor "()[Ljava/lang/String;" means no
		/// parameters and a String array result, and it must match the Java declaration exactly or
		/// the lookup fails.
		/// </summary>
		public string[] AdditionalDropBoxTags ()
		{
			if (id_additionalDropBoxTags == IntPtr.Zero)
				id_additionalDropBoxTags = JNIEnv.GetMethodID (class_ref, "additionalDropBoxTags", "()[Ljava/lang/String;");
			// CallObjectMethod returns a local reference to the Java array. TransferLocalRef lets
			// GetArray consume and release it while copying the elements into a managed string[].
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_additionalDropBoxTags), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_additionalSharedPreferences;
		public string[] AdditionalSharedPreferences ()
		{
			if (id_additionalSharedPreferences == IntPtr.Zero)
				id_additionalSharedPreferences = JNIEnv.GetMethodID (class_ref, "additionalSharedPreferences", "()[Ljava/lang/String;");
			// Identical to AdditionalDropBoxTags apart from the Java method name, so it returns
			// its own string array with its own cached ID.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_additionalSharedPreferences), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_applicationLogFile;
		/// <summary>
		/// The descriptor "()Ljava/lang/String;" selects a no-argument method returning a single
		/// String. GetString turns the resulting reference into a managed string and, through
		/// TransferLocalRef, releases the local reference.
		/// </summary>
		public string ApplicationLogFile ()
		{
			if (id_applicationLogFile == IntPtr.Zero)
				id_applicationLogFile = JNIEnv.GetMethodID (class_ref, "applicationLogFile", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_applicationLogFile), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_applicationLogFileLines;
		public int ApplicationLogFileLines ()
		{
			if (id_applicationLogFileLines == IntPtr.Zero)
				id_applicationLogFileLines = JNIEnv.GetMethodID (class_ref, "applicationLogFileLines", "()I");
			// The descriptor "()I" marks a Java int result, which CallIntMethod returns directly
			// as a C# int. No reference is created, so there is nothing to release.
			return JNIEnv.CallIntMethod  (Handle, id_applicationLogFileLines);
		}

		IntPtr id_connectionTimeout;
		public int ConnectionTimeout ()
		{
			if (id_connectionTimeout == IntPtr.Zero)
				id_connectionTimeout = JNIEnv.GetMethodID (class_ref, "connectionTimeout", "()I");
			// Same int path as ApplicationLogFileLines. The value is passed through exactly as
			// Java returns it, with no unit conversion or range check.
			return JNIEnv.CallIntMethod  (Handle, id_connectionTimeout);
		}

		IntPtr id_customReportContent;
		public global::Org.Acra.ReportField[] CustomReportContent ()
		{
			if (id_customReportContent == IntPtr.Zero)
				id_customReportContent = JNIEnv.GetMethodID (class_ref, "customReportContent", "()[Lorg/acra/ReportField;");
			// The array element type is the bound ReportField type, so GetArray builds a managed
			// ReportField[] whose elements wrap the Java enum-like objects.
			return (global::Org.Acra.ReportField[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_customReportContent), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Acra.ReportField));
		}

		IntPtr id_deleteOldUnsentReportsOnApplicationStart;
		public bool DeleteOldUnsentReportsOnApplicationStart ()
		{
			if (id_deleteOldUnsentReportsOnApplicationStart == IntPtr.Zero)
				id_deleteOldUnsentReportsOnApplicationStart = JNIEnv.GetMethodID (class_ref, "deleteOldUnsentReportsOnApplicationStart", "()Z");
			// The descriptor "()Z" marks a Java boolean, which CallBooleanMethod returns as a C#
			// bool.
			return JNIEnv.CallBooleanMethod  (Handle, id_deleteOldUnsentReportsOnApplicationStart);
		}

		IntPtr id_deleteUnapprovedReportsOnApplicationStart;
		public bool DeleteUnapprovedReportsOnApplicationStart ()
		{
			if (id_deleteUnapprovedReportsOnApplicationStart == IntPtr.Zero)
				id_deleteUnapprovedReportsOnApplicationStart = JNIEnv.GetMethodID (class_ref, "deleteUnapprovedReportsOnApplicationStart", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_deleteUnapprovedReportsOnApplicationStart);
		}

		IntPtr id_disableSSLCertValidation;
		public bool DisableSSLCertValidation ()
		{
			if (id_disableSSLCertValidation == IntPtr.Zero)
				id_disableSSLCertValidation = JNIEnv.GetMethodID (class_ref, "disableSSLCertValidation", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_disableSSLCertValidation);
		}

		IntPtr id_dropboxCollectionMinutes;
		public int DropboxCollectionMinutes ()
		{
			if (id_dropboxCollectionMinutes == IntPtr.Zero)
				id_dropboxCollectionMinutes = JNIEnv.GetMethodID (class_ref, "dropboxCollectionMinutes", "()I");
			// Another int accessor. Any scaling of the minutes value is left to the code that
			// reads it.
			return JNIEnv.CallIntMethod  (Handle, id_dropboxCollectionMinutes);
		}

		IntPtr id_excludeMatchingSettingsKeys;
		public string[] ExcludeMatchingSettingsKeys ()
		{
			if (id_excludeMatchingSettingsKeys == IntPtr.Zero)
				id_excludeMatchingSettingsKeys = JNIEnv.GetMethodID (class_ref, "excludeMatchingSettingsKeys", "()[Ljava/lang/String;");
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_excludeMatchingSettingsKeys), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_excludeMatchingSharedPreferencesKeys;
		public string[] ExcludeMatchingSharedPreferencesKeys ()
		{
			if (id_excludeMatchingSharedPreferencesKeys == IntPtr.Zero)
				id_excludeMatchingSharedPreferencesKeys = JNIEnv.GetMethodID (class_ref, "excludeMatchingSharedPreferencesKeys", "()[Ljava/lang/String;");
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_excludeMatchingSharedPreferencesKeys), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_forceCloseDialogAfterToast;
		public bool ForceCloseDialogAfterToast ()
		{
			if (id_forceCloseDialogAfterToast == IntPtr.Zero)
				id_forceCloseDialogAfterToast = JNIEnv.GetMethodID (class_ref, "forceCloseDialogAfterToast", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_forceCloseDialogAfterToast);
		}

		IntPtr id_formKey;
		public string FormKey ()
		{
			if (id_formKey == IntPtr.Zero)
				id_formKey = JNIEnv.GetMethodID (class_ref, "formKey", "()Ljava/lang/String;");
			// String results flow the same way for every String-returning member: call, wrap with
			// GetString, release the local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formKey), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_formUri;
		public string FormUri ()
		{
			if (id_formUri == IntPtr.Zero)
				id_formUri = JNIEnv.GetMethodID (class_ref, "formUri", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUri), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_formUriBasicAuthLogin;
		public string FormUriBasicAuthLogin ()
		{
			if (id_formUriBasicAuthLogin == IntPtr.Zero)
				id_formUriBasicAuthLogin = JNIEnv.GetMethodID (class_ref, "formUriBasicAuthLogin", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUriBasicAuthLogin), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_formUriBasicAuthPassword;
		public string FormUriBasicAuthPassword ()
		{
			if (id_formUriBasicAuthPassword == IntPtr.Zero)
				id_formUriBasicAuthPassword = JNIEnv.GetMethodID (class_ref, "formUriBasicAuthPassword", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUriBasicAuthPassword), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_googleFormUrlFormat;
		public string GoogleFormUrlFormat ()
		{
			if (id_googleFormUrlFormat == IntPtr.Zero)
				id_googleFormUrlFormat = JNIEnv.GetMethodID (class_ref, "googleFormUrlFormat", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_googleFormUrlFormat), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_httpMethod;
		public global::Org.Acra.Sender.HttpSender.Method HttpMethod ()
		{
			if (id_httpMethod == IntPtr.Zero)
				id_httpMethod = JNIEnv.GetMethodID (class_ref, "httpMethod", "()Lorg/acra/sender/HttpSender$Method;");
			// The returned reference is wrapped as HttpSender.Method through GetObject.
			// TransferLocalRef hands over the local reference, and the base class then manages it.
			return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Method> (JNIEnv.CallObjectMethod  (Handle, id_httpMethod), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_includeDropBoxSystemTags;
		public bool IncludeDropBoxSystemTags ()
		{
			if (id_includeDropBoxSystemTags == IntPtr.Zero)
				id_includeDropBoxSystemTags = JNIEnv.GetMethodID (class_ref, "includeDropBoxSystemTags", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_includeDropBoxSystemTags);
		}

		IntPtr id_logcatArguments;
		public string[] LogcatArguments ()
		{
			if (id_logcatArguments == IntPtr.Zero)
				id_logcatArguments = JNIEnv.GetMethodID (class_ref, "logcatArguments", "()[Ljava/lang/String;");
			// The logcat arguments come back as a managed string[] copied from the Java array, the
			// same as the other array accessors.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_logcatArguments), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_logcatFilterByPid;
		public bool LogcatFilterByPid ()
		{
			if (id_logcatFilterByPid == IntPtr.Zero)
				id_logcatFilterByPid = JNIEnv.GetMethodID (class_ref, "logcatFilterByPid", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_logcatFilterByPid);
		}

		IntPtr id_mailTo;
		public string MailTo ()
		{
			if (id_mailTo == IntPtr.Zero)
				id_mailTo = JNIEnv.GetMethodID (class_ref, "mailTo", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_mailTo), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_maxNumberOfRequestRetries;
		public int MaxNumberOfRequestRetries ()
		{
			if (id_maxNumberOfRequestRetries == IntPtr.Zero)
				id_maxNumberOfRequestRetries = JNIEnv.GetMethodID (class_ref, "maxNumberOfRequestRetries", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_maxNumberOfRequestRetries);
		}

		IntPtr id_mode;
		public global::Org.Acra.ReportingInteractionMode Mode ()
		{
			if (id_mode == IntPtr.Zero)
				id_mode = JNIEnv.GetMethodID (class_ref, "mode", "()Lorg/acra/ReportingInteractionMode;");
			// The ReportingInteractionMode result follows the same object path as HttpMethod. The
			// descriptor names the bound Java type, so the cast in GetObject matches it.
			return global::Java.Lang.Object.GetObject<global::Org.Acra.ReportingInteractionMode> (JNIEnv.CallObjectMethod  (Handle, id_mode), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_reportType;
		public global::Org.Acra.Sender.HttpSender.Type ReportType ()
		{
			if (id_reportType == IntPtr.Zero)
				id_reportType = JNIEnv.GetMethodID (class_ref, "reportType", "()Lorg/acra/sender/HttpSender$Type;");
			// The descriptor uses "$" because HttpSender$Type is a nested Java type; the managed
			// side sees it as HttpSender.Type.
			return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Type> (JNIEnv.CallObjectMethod  (Handle, id_reportType), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_resDialogCommentPrompt;
		public int ResDialogCommentPrompt ()
		{
			if (id_resDialogCommentPrompt == IntPtr.Zero)
				id_resDialogCommentPrompt = JNIEnv.GetMethodID (class_ref, "resDialogCommentPrompt", "()I");
			// The res... accessors return plain ints from Java, and this code does not check or
			// change them.
			return JNIEnv.CallIntMethod  (Handle, id_resDialogCommentPrompt);
		}

		IntPtr id_resDialogEmailPrompt;
		public int ResDialogEmailPrompt ()
		{
			if (id_resDialogEmailPrompt == IntPtr.Zero)
				id_resDialogEmailPrompt = JNIEnv.GetMethodID (class_ref, "resDialogEmailPrompt", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resDialogEmailPrompt);
		}

		IntPtr id_resDialogIcon;
		public int ResDialogIcon ()
		{
			if (id_resDialogIcon == IntPtr.Zero)
				id_resDialogIcon = JNIEnv.GetMethodID (class_ref, "resDialogIcon", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resDialogIcon);
		}

		IntPtr id_resDialogOkToast;
		public int ResDialogOkToast ()
		{
			if (id_resDialogOkToast == IntPtr.Zero)
				id_resDialogOkToast = JNIEnv.GetMethodID (class_ref, "resDialogOkToast", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resDialogOkToast);
		}

		IntPtr id_resDialogText;
		public int ResDialogText ()
		{
			if (id_resDialogText == IntPtr.Zero)
				id_resDialogText = JNIEnv.GetMethodID (class_ref, "resDialogText", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resDialogText);
		}

		IntPtr id_resDialogTitle;
		public int ResDialogTitle ()
		{
			if (id_resDialogTitle == IntPtr.Zero)
				id_resDialogTitle = JNIEnv.GetMethodID (class_ref, "resDialogTitle", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resDialogTitle);
		}

		IntPtr id_resNotifIcon;
		public int ResNotifIcon ()
		{
			if (id_resNotifIcon == IntPtr.Zero)
				id_resNotifIcon = JNIEnv.GetMethodID (class_ref, "resNotifIcon", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resNotifIcon);
		}

		IntPtr id_resNotifText;
		public int ResNotifText ()
		{
			if (id_resNotifText == IntPtr.Zero)
				id_resNotifText = JNIEnv.GetMethodID (class_ref, "resNotifText", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resNotifText);
		}

		IntPtr id_resNotifTickerText;
		public int ResNotifTickerText ()
		{
			if (id_resNotifTickerText == IntPtr.Zero)
				id_resNotifTickerText = JNIEnv.GetMethodID (class_ref, "resNotifTickerText", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resNotifTickerText);
		}

		IntPtr id_resNotifTitle;
		public int ResNotifTitle ()
		{
			if (id_resNotifTitle == IntPtr.Zero)
				id_resNotifTitle = JNIEnv.GetMethodID (class_ref, "resNotifTitle", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resNotifTitle);
		}

		IntPtr id_resToastText;
		public int ResToastText ()
		{
			if (id_resToastText == IntPtr.Zero)
				id_resToastText = JNIEnv.GetMethodID (class_ref, "resToastText", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_resToastText);
		}

		IntPtr id_sendReportsInDevMode;
		public bool SendReportsInDevMode ()
		{
			if (id_sendReportsInDevMode == IntPtr.Zero)
				id_sendReportsInDevMode = JNIEnv.GetMethodID (class_ref, "sendReportsInDevMode", "()Z");
			// Boolean accessor. Like the others, it resolves its ID once per instance and then
			// calls through Handle each time.
			return JNIEnv.CallBooleanMethod  (Handle, id_sendReportsInDevMode);
		}

		IntPtr id_sharedPreferencesMode;
		public int SharedPreferencesMode ()
		{
			if (id_sharedPreferencesMode == IntPtr.Zero)
				id_sharedPreferencesMode = JNIEnv.GetMethodID (class_ref, "sharedPreferencesMode", "()I");
			// Returns the int exactly as Java produced it. Its meaning is up to whoever consumes
			// it.
			return JNIEnv.CallIntMethod  (Handle, id_sharedPreferencesMode);
		}

		IntPtr id_sharedPreferencesName;
		public string SharedPreferencesName ()
		{
			if (id_sharedPreferencesName == IntPtr.Zero)
				id_sharedPreferencesName = JNIEnv.GetMethodID (class_ref, "sharedPreferencesName", "()Ljava/lang/String;");
			// String accessor with the same GetString conversion and local-reference release as
			// the other String members.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sharedPreferencesName), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_socketTimeout;
		public int SocketTimeout ()
		{
			if (id_socketTimeout == IntPtr.Zero)
				id_socketTimeout = JNIEnv.GetMethodID (class_ref, "socketTimeout", "()I");
			// Int accessor. It fits the pattern shared by all the int members above: lazy ID, then
			// CallIntMethod on Handle.
			return JNIEnv.CallIntMethod  (Handle, id_socketTimeout);
		}

		IntPtr id_annotationType;
		public global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// annotationType is part of the Java annotation contract and returns a Class
			// reference, which GetObject wraps as Java.Lang.Class.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_equals_Ljava_lang_Object_;
		/// <summary>
		/// Forwards equality to Java's equals(Object) on the wrapped instance, so the result
		/// follows Java semantics rather than managed reference equality. The unsafe context is
		/// needed for the stack-allocated argument buffer.
		/// </summary>
		public unsafe bool Equals (Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// JNI expects arguments as a contiguous JValue array. One slot is enough for the
			// single parameter, and stack allocation avoids a heap object on each call.
			JValue* __args = stackalloc JValue [1];
			// The JValue built from obj carries that object's JNI handle in the one argument slot.
			__args [0] = new JValue (obj);
			// CallBooleanMethod is given the argument array, so the Java side receives obj as its
			// parameter and its boolean result comes back as a C# bool.
			return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
		}

		IntPtr id_hashCode;
		/// <summary>
		/// Calls Java's hashCode on the wrapped instance. Calling GetHashCode through this type
		/// therefore gives the Java hash.
		/// </summary>
		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_hashCode);
		}

		IntPtr id_toString;
		/// <summary>
		/// Calls Java's toString on the wrapped instance and converts the result with GetString,
		/// releasing the local reference.
		/// </summary>
		public string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static class reference looked up once, when the type is initialized. Because static
		/// field initializers run before any static method of the class is used, Validate always
		/// sees this value, even though the field is declared at the end.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/acra/annotation/ReportsCrashes");
	}
}
