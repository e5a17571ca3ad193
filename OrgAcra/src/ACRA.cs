/*
 * Binds a Java class's static fields, its constructor and its static methods for use from C#
 * through JNI. Each member looks up its JNI field or method ID on first use, caches it in a static
 * IntPtr, and then reads, writes or calls through class_ref. class_ref resolves the class once
 * into java_class_handle. Java objects that come back are wrapped with GetObject or GetString
 * under TransferLocalRef, so the local reference is released by the wrapper. Single arguments are
 * passed in a one-element JValue array on the stack.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;
using Android.App;
using Org.Acra.Log;
namespace Org.Acra {
	[global::Android.Runtime.Register ("org/acra/ACRA", DoNotGenerateAcw=true)]
	public class ACRA : Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='DEV_LOGGING']"
		[Register ("DEV_LOGGING")]
		public const bool DevLogging = false;
		/// <summary>
		/// Caches the JNI ID of the static LOG_TAG field. IntPtr.Zero means it has not been looked
		/// up yet.
		/// </summary>
		static IntPtr LOG_TAG_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]
		public static string LogTag {
			get {
				if (LOG_TAG_jfieldId == IntPtr.Zero)
					LOG_TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOG_TAG", "Ljava/lang/String;");
				// Nothing but the field ID is cached, so each read fetches the Java field again.
				// TransferLocalRef lets GetString release the local reference it was given.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, LOG_TAG_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_ALWAYS_ACCEPT']"
		[Register ("PREF_ALWAYS_ACCEPT")]
		public const string PrefAlwaysAccept = (string) "acra.alwaysaccept";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_DISABLE_ACRA']"
		[Register ("PREF_DISABLE_ACRA")]
		public const string PrefDisableAcra = (string) "acra.disable";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_ENABLE_ACRA']"
		[Register ("PREF_ENABLE_ACRA")]
		public const string PrefEnableAcra = (string) "acra.enable";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_ENABLE_DEVICE_ID']"
		[Register ("PREF_ENABLE_DEVICE_ID")]
		public const string PrefEnableDeviceId = (string) "acra.deviceid.enable";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_ENABLE_SYSTEM_LOGS']"
		[Register ("PREF_ENABLE_SYSTEM_LOGS")]
		public const string PrefEnableSystemLogs = (string) "acra.syslog.enable";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_LAST_VERSION_NR']"
		[Register ("PREF_LAST_VERSION_NR")]
		public const string PrefLastVersionNr = (string) "acra.lastVersionNr";
		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='PREF_USER_EMAIL_ADDRESS']"
		[Register ("PREF_USER_EMAIL_ADDRESS")]
		public const string PrefUserEmailAddress = (string) "acra.user.email";

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/field[@name='log']"
		[Register ("log")]
		public static IACRALog Log {
			get {
				if (log_jfieldId == IntPtr.Zero)
					log_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "log", "Lorg/acra/log/ACRALog;");
				// GetObject either reuses an existing managed peer or creates one for the returned
				// handle. TransferLocalRef hands over the local reference so that it is released.
				return Java.Lang.Object.GetObject<IACRALog> (JNIEnv.GetStaticObjectField (class_ref, log_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set  {
				if (log_jfieldId == IntPtr.Zero)
					log_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "log", "Lorg/acra/log/ACRALog;");
				// A local JNI reference is made for the value only for the length of this call.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, log_jfieldId, local_value);
				} finally {
					// The finally block deletes the local reference even when SetStaticField
					// throws. Otherwise repeated sets would fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// The getter and the setter of Log both fill and reuse this one field ID.
		/// </summary>
		static IntPtr log_jfieldId;

		/// <summary>
		/// Filled by FindClass through its ref parameter. Every member that needs the class reaches
		/// it through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class is resolved only while the cached handle is still zero. Later calls
				// return the cached handle.
				return JNIEnv.FindClass ("org/acra/ACRA", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class and the
		/// managed type that this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ACRA); }
		}

		/// <summary>
		/// Used when a managed wrapper is made for a Java object that already exists. transfer
		/// tells whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected ACRA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/constructor[@name='ACRA' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ACRA () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object already backs this instance, so no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;


			// A managed subclass needs an instance of its own Java type, looked up from GetType()
			// with the "()V" signature, so that its overrides can be reached from Java.
			if (GetType () != typeof (ACRA)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// Only an exact ACRA instance reaches this point. It uses the cached constructor ID of
			// the Java class.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// StartCreateInstance allocates the object and SetHandle ties it to this peer. Only
			// then does FinishCreateInstance run the Java constructor.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getACRASharedPreferences;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='getACRASharedPreferences' and count(parameter)=0]"
		public static ISharedPreferences ACRASharedPreferences {
			[Register ("getACRASharedPreferences", "()Landroid/content/SharedPreferences;", "GetGetACRASharedPreferencesHandler")]
			get {
				if (id_getACRASharedPreferences == IntPtr.Zero)
					id_getACRASharedPreferences = JNIEnv.GetStaticMethodID (class_ref, "getACRASharedPreferences", "()Landroid/content/SharedPreferences;");
				// Each access calls the Java getter again, so it returns whatever object Java
				// holds at that moment. Only the method ID is cached.
				return Java.Lang.Object.GetObject<ISharedPreferences> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getACRASharedPreferences), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getConfig;
		/// <summary>
		/// The getter and the setter of Config each keep their own cached method ID.
		/// </summary>
		static IntPtr id_setConfig_Lorg_acra_ACRAConfiguration_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='getConfig' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='org.acra.ACRAConfiguration']]"
		public unsafe static ACRAConfiguration Config {
			[Register ("getConfig", "()Lorg/acra/ACRAConfiguration;", "GetGetConfigHandler")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetStaticMethodID (class_ref, "getConfig", "()Lorg/acra/ACRAConfiguration;");
				return Java.Lang.Object.GetObject<ACRAConfiguration> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getConfig), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setConfig", "(Lorg/acra/ACRAConfiguration;)V", "GetSetConfig_Lorg_acra_ACRAConfiguration_Handler")]
			set {
				if (id_setConfig_Lorg_acra_ACRAConfiguration_ == IntPtr.Zero)
					id_setConfig_Lorg_acra_ACRAConfiguration_ = JNIEnv.GetStaticMethodID (class_ref, "setConfig", "(Lorg/acra/ACRAConfiguration;)V");
				// stackalloc puts the argument in a single-slot buffer on the stack, so each set
				// makes no heap allocation.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setter returns nothing. Whatever Java does with the configuration is not
				// visible here.
				JNIEnv.CallStaticVoidMethod (class_ref, id_setConfig_Lorg_acra_ACRAConfiguration_, __args);
			}
		}

		static IntPtr id_getErrorReporter;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='getErrorReporter' and count(parameter)=0]"
		public static ErrorReporter ErrorReporter {
			[Register ("getErrorReporter", "()Lorg/acra/ErrorReporter;", "GetGetErrorReporterHandler")]
			get {
				if (id_getErrorReporter == IntPtr.Zero)
					id_getErrorReporter = JNIEnv.GetStaticMethodID (class_ref, "getErrorReporter", "()Lorg/acra/ErrorReporter;");
				return Java.Lang.Object.GetObject<ErrorReporter> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getErrorReporter), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getNewDefaultConfig_Landroid_app_Application_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='getNewDefaultConfig' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("getNewDefaultConfig", "(Landroid/app/Application;)Lorg/acra/ACRAConfiguration;", "")]
		public unsafe static ACRAConfiguration GetNewDefaultConfig (global::Android.App.Application p0)
		{
			// The method ID is resolved only on the first call. Each call after that reuses it.
			if (id_getNewDefaultConfig_Landroid_app_Application_ == IntPtr.Zero)
				id_getNewDefaultConfig_Landroid_app_Application_ = JNIEnv.GetStaticMethodID (class_ref, "getNewDefaultConfig", "(Landroid/app/Application;)Lorg/acra/ACRAConfiguration;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A new managed wrapper is made for the returned configuration object, and the wrapper
			// takes ownership of the local reference.
			return Java.Lang.Object.GetObject<ACRAConfiguration> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNewDefaultConfig_Landroid_app_Application_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_init_Landroid_app_Application_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("init", "(Landroid/app/Application;)V", "")]
		public unsafe static void Init (global::Android.App.Application p0)
		{
			// This wrapper only forwards the application object to the Java static method. It
			// keeps no managed state of its own.
			if (id_init_Landroid_app_Application_ == IntPtr.Zero)
				id_init_Landroid_app_Application_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/app/Application;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_Landroid_app_Application_, __args);
		}

		static IntPtr id_setLog_Lorg_acra_log_ACRALog_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRA']/method[@name='setLog' and count(parameter)=1 and parameter[1][@type='org.acra.log.ACRALog']]"
		[Register ("setLog", "(Lorg/acra/log/ACRALog;)V", "")]
		public unsafe static void SetLog (global::Org.Acra.Log.IACRALog p0)
		{
			if (id_setLog_Lorg_acra_log_ACRALog_ == IntPtr.Zero)
				id_setLog_Lorg_acra_log_ACRALog_ = JNIEnv.GetStaticMethodID (class_ref, "setLog", "(Lorg/acra/log/ACRALog;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Unlike the Log setter, which writes the field directly, this goes through the Java
			// setLog method, so any logic in that method is run.
			JNIEnv.CallStaticVoidMethod (class_ref, id_setLog_Lorg_acra_log_ACRALog_, __args);
		}

	}
}
