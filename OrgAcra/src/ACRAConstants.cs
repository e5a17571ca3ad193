/*
 * Exposes ACRA's default settings and fixed strings to managed code. Most values are C# constants,
 * which are copied into each calling assembly at compile time, so callers see a changed value only
 * after they are rebuilt. The two report field lists are instead read from the Java class's static
 * arrays through JNI on every access. The class handle and field IDs behind those reads are looked
 * up once and kept in static fields.
 */
using System;
using Android.Runtime;

namespace Org.Acra {

	/// <summary>
	/// <para>Storing program wide read only constants.</para>
	/// </summary>
	/// <java-name>org/acra/ACRAConstants</java-name>
	[global::Android.Runtime.Register ("org/acra/ACRAConstants", DoNotGenerateAcw=true)]
	public sealed class ACRAConstants : global::Java.Lang.Object {
		/// <java-name>DEFAULT_APPLICATION_LOGFILE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_APPLICATION_LOGFILE")]
		public const string DefaultApplicationLogfile = (string) "";
		/// <java-name>DEFAULT_APPLICATION_LOGFILE_LINES</java-name>
		[global::Android.Runtime.Register ("DEFAULT_APPLICATION_LOGFILE_LINES")]
		public const int DefaultApplicationLogfileLines = (int) 100;
		/// <java-name>DEFAULT_BUFFER_SIZE_IN_BYTES</java-name>
		[global::Android.Runtime.Register ("DEFAULT_BUFFER_SIZE_IN_BYTES")]
		public const int DefaultBufferSizeInBytes = (int) 8192;
		/// <java-name>DEFAULT_CONNECTION_TIMEOUT</java-name>
		[global::Android.Runtime.Register ("DEFAULT_CONNECTION_TIMEOUT")]
		public const int DefaultConnectionTimeout = (int) 3000;
		/// <java-name>DEFAULT_DELETE_OLD_UNSENT_REPORTS_ON_APPLICATION_START</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DELETE_OLD_UNSENT_REPORTS_ON_APPLICATION_START")]
		public const bool DefaultDeleteOldUnsentReportsOnApplicationStart = (bool) true;
		/// <java-name>DEFAULT_DELETE_UNAPPROVED_REPORTS_ON_APPLICATION_START</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DELETE_UNAPPROVED_REPORTS_ON_APPLICATION_START")]
		public const bool DefaultDeleteUnapprovedReportsOnApplicationStart = (bool) true;
		/// <java-name>DEFAULT_DIALOG_ICON</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DIALOG_ICON")]
		public const int DefaultDialogIcon = (int) 17301543;
		/// <java-name>DEFAULT_DISABLE_SSL_CERT_VALIDATION</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DISABLE_SSL_CERT_VALIDATION")]
		public const bool DefaultDisableSslCertValidation = (bool) false;
		/// <java-name>DEFAULT_DROPBOX_COLLECTION_MINUTES</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DROPBOX_COLLECTION_MINUTES")]
		public const int DefaultDropboxCollectionMinutes = (int) 5;
		/// <java-name>DEFAULT_FORCE_CLOSE_DIALOG_AFTER_TOAST</java-name>
		[global::Android.Runtime.Register ("DEFAULT_FORCE_CLOSE_DIALOG_AFTER_TOAST")]
		public const bool DefaultForceCloseDialogAfterToast = (bool) false;
		/// <java-name>DEFAULT_GOOGLE_FORM_URL_FORMAT</java-name>
		[global::Android.Runtime.Register ("DEFAULT_GOOGLE_FORM_URL_FORMAT")]
		public const string DefaultGoogleFormUrlFormat = (string) "https://docs.google.com/spreadsheet/formResponse?formkey=%s&ifq";
		/// <java-name>DEFAULT_INCLUDE_DROPBOX_SYSTEM_TAGS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_INCLUDE_DROPBOX_SYSTEM_TAGS")]
		public const bool DefaultIncludeDropboxSystemTags = (bool) false;
		/// <java-name>DEFAULT_LOGCAT_FILTER_BY_PID</java-name>
		[global::Android.Runtime.Register ("DEFAULT_LOGCAT_FILTER_BY_PID")]
		public const bool DefaultLogcatFilterByPid = (bool) false;
		/// <java-name>DEFAULT_LOGCAT_LINES</java-name>
		[global::Android.Runtime.Register ("DEFAULT_LOGCAT_LINES")]
		public const int DefaultLogcatLines = (int) 100;
		/// <summary>
		/// Stored JNI ID of the Java static field behind DefaultMailReportFields; it stays zero
		/// until the getter first runs.
		/// </summary>
		static IntPtr DEFAULT_MAIL_REPORT_FIELDS_jfieldId;

		/// <java-name>DEFAULT_MAIL_REPORT_FIELDS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_MAIL_REPORT_FIELDS")]
		public static global::System.Collections.Generic.IList<global::Org.Acra.ReportField> DefaultMailReportFields {
			get {
				// The field ID is resolved once, and the signature only matches a field that holds
				// a ReportField array.
				if (DEFAULT_MAIL_REPORT_FIELDS_jfieldId == IntPtr.Zero)
					DEFAULT_MAIL_REPORT_FIELDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_MAIL_REPORT_FIELDS", "[Lorg/acra/ReportField;");
				// Each read fetches the Java array as it is now and wraps it in a new list. The
				// local reference is handed to that wrapper, so it needs no separate release here.
				return JavaArray<global::Org.Acra.ReportField>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, DEFAULT_MAIL_REPORT_FIELDS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <java-name>DEFAULT_MAX_NUMBER_OF_REQUEST_RETRIES</java-name>
		[global::Android.Runtime.Register ("DEFAULT_MAX_NUMBER_OF_REQUEST_RETRIES")]
		public const int DefaultMaxNumberOfRequestRetries = (int) 3;
		/// <java-name>DEFAULT_NOTIFICATION_ICON</java-name>
		[global::Android.Runtime.Register ("DEFAULT_NOTIFICATION_ICON")]
		public const int DefaultNotificationIcon = (int) 17301624;

		/// <java-name>DEFAULT_REPORT_FIELDS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_REPORT_FIELDS")]
		public static global::System.Collections.Generic.IList<global::Org.Acra.ReportField> DefaultReportFields {
			get {
				// Uses the same lazy lookup as the mail list, with its own stored ID.
				if (DEFAULT_REPORT_FIELDS_jfieldId == IntPtr.Zero)
					DEFAULT_REPORT_FIELDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_REPORT_FIELDS", "[Lorg/acra/ReportField;");
				// Calling this twice returns two separate wrappers, each over whatever the Java
				// field held at that moment.
				return JavaArray<global::Org.Acra.ReportField>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, DEFAULT_REPORT_FIELDS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Declaring this after its getter works because static fields are zero before any getter
		/// runs.
		/// </summary>
		static IntPtr DEFAULT_REPORT_FIELDS_jfieldId;

		/// <java-name>DEFAULT_RES_VALUE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_RES_VALUE")]
		public const int DefaultResValue = (int) 0;
		/// <java-name>DEFAULT_SEND_REPORTS_IN_DEV_MODE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_SEND_REPORTS_IN_DEV_MODE")]
		public const bool DefaultSendReportsInDevMode = (bool) true;
		/// <java-name>DEFAULT_SHARED_PREFERENCES_MODE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_SHARED_PREFERENCES_MODE")]
		public const int DefaultSharedPreferencesMode = (int) 0;
		/// <java-name>DEFAULT_SOCKET_TIMEOUT</java-name>
		[global::Android.Runtime.Register ("DEFAULT_SOCKET_TIMEOUT")]
		public const int DefaultSocketTimeout = (int) 5000;
		/// <java-name>DEFAULT_STRING_VALUE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_STRING_VALUE")]
		public const string DefaultStringValue = (string) "";
		/// <java-name>EXTRA_FORCE_CANCEL</java-name>
		[global::Android.Runtime.Register ("EXTRA_FORCE_CANCEL")]
		protected const string ExtraForceCancel = (string) "FORCE_CANCEL";
		/// <java-name>EXTRA_REPORT_FILE_NAME</java-name>
		[global::Android.Runtime.Register ("EXTRA_REPORT_FILE_NAME")]
		protected const string ExtraReportFileName = (string) "REPORT_FILE_NAME";
		/// <java-name>NULL_VALUE</java-name>
		[global::Android.Runtime.Register ("NULL_VALUE")]
		public const string NullValue = (string) "ACRA-NULL-STRING";
		/// <java-name>REPORTFILE_EXTENSION</java-name>
		[global::Android.Runtime.Register ("REPORTFILE_EXTENSION")]
		public const string ReportfileExtension = (string) ".stacktrace";

		/// <summary>
		/// Holds the global class handle once FindClass has resolved it; the field lookups and the
		/// constructor both use it.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/acra/ACRAConstants", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime compares these values with the object's actual type to choose between
		/// virtual and nonvirtual Java calls.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ACRAConstants); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists, adopting or sharing
		/// its reference as transfer specifies.
		/// </summary>
		internal ACRAConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Stored JNI ID of the no-argument Java constructor, resolved the first time an instance
		/// is built.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ACRAConstants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, a Java instance exists for this object, so no new one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ACRAConstants)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Looks up the constructor ID once, then allocates the Java object; SetHandle takes
			// over the local reference that comes back.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			// FinishCreateInstance runs the Java constructor on the allocated object, which
			// completes the two-step creation started above.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
