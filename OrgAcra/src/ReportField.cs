/*
 * Exposes the Java enum org.acra.ReportField to managed code through JNI: each static property
 * reads one enum constant from the Java class, and ValueOf and Values reach the enum's static
 * lookup methods. All members resolve the Java class through class_ref, which caches its handle in
 * java_class_handle. Each member caches its own JNI field or method ID in a static IntPtr that
 * stays IntPtr.Zero until first use. Returned Java references are wrapped as ReportField objects
 * that take over the local reference. ContainsKeyValuePairs works in both directions: managed
 * callers reach the Java method, and Java calls on a managed subclass come back through
 * n_ContainsKeyValuePairs.
 */
using System;
using Android.Runtime;

namespace Org.Acra {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.acra']/class[@name='ReportField']"
	[global::Android.Runtime.Register ("org/acra/ReportField", DoNotGenerateAcw=true)]
	public class ReportField : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='ANDROID_VERSION']"
		[Register ("ANDROID_VERSION")]
		public static global::Org.Acra.ReportField AndroidVersion {
			// Only the field ID is cached; the constant itself is read through JNI on every get,
			// so each access costs a JNI call.
			get {
				// IntPtr.Zero means the ID is unresolved; with no lock, racing threads may both
				// resolve it and store the same ID.
				if (ANDROID_VERSION_jfieldId == IntPtr.Zero)
					ANDROID_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANDROID_VERSION", "Lorg/acra/ReportField;");
				// TransferLocalRef gives the new wrapper ownership of the local reference from
				// GetStaticObjectField, so nothing here deletes it.
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, ANDROID_VERSION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Written only by the AndroidVersion getter; a JNI field ID stays valid while the class
		/// remains loaded.
		/// </summary>
		static IntPtr ANDROID_VERSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='APPLICATION_LOG']"
		[Register ("APPLICATION_LOG")]
		public static global::Org.Acra.ReportField ApplicationLog {
			// Identical to AndroidVersion apart from the Java constant name APPLICATION_LOG and
			// the static ID it caches.
			get {
				if (APPLICATION_LOG_jfieldId == IntPtr.Zero)
					APPLICATION_LOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APPLICATION_LOG", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, APPLICATION_LOG_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr APPLICATION_LOG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='APP_VERSION_CODE']"
		[Register ("APP_VERSION_CODE")]
		public static global::Org.Acra.ReportField AppVersionCode {
			// The descriptor Lorg/acra/ReportField; must match the Java field's declared type
			// exactly, or GetStaticFieldID reports the field as missing.
			get {
				if (APP_VERSION_CODE_jfieldId == IntPtr.Zero)
					APP_VERSION_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION_CODE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, APP_VERSION_CODE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr APP_VERSION_CODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='APP_VERSION_NAME']"
		[Register ("APP_VERSION_NAME")]
		public static global::Org.Acra.ReportField AppVersionName {
			// If the lookup throws, the assignment never happens and the ID stays IntPtr.Zero, so
			// the next get tries again.
			get {
				if (APP_VERSION_NAME_jfieldId == IntPtr.Zero)
					APP_VERSION_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION_NAME", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, APP_VERSION_NAME_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr APP_VERSION_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='AVAILABLE_MEM_SIZE']"
		[Register ("AVAILABLE_MEM_SIZE")]
		public static global::Org.Acra.ReportField AvailableMemSize {
			// The string passed to GetStaticFieldID, not the C# property name, selects the Java
			// constant; renaming AvailableMemSize alone changes only the managed API.
			get {
				if (AVAILABLE_MEM_SIZE_jfieldId == IntPtr.Zero)
					AVAILABLE_MEM_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AVAILABLE_MEM_SIZE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, AVAILABLE_MEM_SIZE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr AVAILABLE_MEM_SIZE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='BRAND']"
		[Register ("BRAND")]
		public static global::Org.Acra.ReportField Brand {
			// On a first get, class_ref is read twice, once for the lookup and once for the read,
			// and both reads go through the cached class handle.
			get {
				if (BRAND_jfieldId == IntPtr.Zero)
					BRAND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BRAND", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, BRAND_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BRAND_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='BUILD']"
		[Register ("BUILD")]
		public static global::Org.Acra.ReportField Build {
			// Build is the constant BUILD of this Java enum; the getter only reads that constant
			// and touches no other class.
			get {
				if (BUILD_jfieldId == IntPtr.Zero)
					BUILD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUILD", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, BUILD_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr BUILD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='CRASH_CONFIGURATION']"
		[Register ("CRASH_CONFIGURATION")]
		public static global::Org.Acra.ReportField CrashConfiguration {
			// Read-only: the wrapper exposes no setter, which matches Java enum constants, since
			// they cannot be reassigned.
			get {
				if (CRASH_CONFIGURATION_jfieldId == IntPtr.Zero)
					CRASH_CONFIGURATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CRASH_CONFIGURATION", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, CRASH_CONFIGURATION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CRASH_CONFIGURATION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='CUSTOM_DATA']"
		[Register ("CUSTOM_DATA")]
		public static global::Org.Acra.ReportField CustomData {
			// Every getter needs the Java class to be found through class_ref; if FindClass fails,
			// each getter fails the same way.
			get {
				if (CUSTOM_DATA_jfieldId == IntPtr.Zero)
					CUSTOM_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_DATA", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, CUSTOM_DATA_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr CUSTOM_DATA_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='DEVICE_FEATURES']"
		[Register ("DEVICE_FEATURES")]
		public static global::Org.Acra.ReportField DeviceFeatures {
			// The ID cached in DEVICE_FEATURES_jfieldId belongs to this class and is only
			// meaningful together with class_ref.
			get {
				if (DEVICE_FEATURES_jfieldId == IntPtr.Zero)
					DEVICE_FEATURES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_FEATURES", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, DEVICE_FEATURES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DEVICE_FEATURES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='DEVICE_ID']"
		[Register ("DEVICE_ID")]
		public static global::Org.Acra.ReportField DeviceId {
			// No null check on the read value; whatever GetStaticObjectField returns goes straight
			// to GetObject.
			get {
				if (DEVICE_ID_jfieldId == IntPtr.Zero)
					DEVICE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_ID", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, DEVICE_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DEVICE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='DISPLAY']"
		[Register ("DISPLAY")]
		public static global::Org.Acra.ReportField Display {
			// The getters share nothing but class_ref and each keeps its own ID field, so adding a
			// constant means adding a property and its ID field together.
			get {
				if (DISPLAY_jfieldId == IntPtr.Zero)
					DISPLAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISPLAY", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, DISPLAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DISPLAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='DROPBOX']"
		[Register ("DROPBOX")]
		public static global::Org.Acra.ReportField Dropbox {
			get {
				if (DROPBOX_jfieldId == IntPtr.Zero)
					DROPBOX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DROPBOX", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, DROPBOX_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DROPBOX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='DUMPSYS_MEMINFO']"
		[Register ("DUMPSYS_MEMINFO")]
		public static global::Org.Acra.ReportField DumpsysMeminfo {
			// The C# name DumpsysMeminfo only changes casing; the Java side is addressed solely by
			// DUMPSYS_MEMINFO.
			get {
				if (DUMPSYS_MEMINFO_jfieldId == IntPtr.Zero)
					DUMPSYS_MEMINFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DUMPSYS_MEMINFO", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, DUMPSYS_MEMINFO_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr DUMPSYS_MEMINFO_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='ENVIRONMENT']"
		[Register ("ENVIRONMENT")]
		public static global::Org.Acra.ReportField Environment {
			// Inside this class the simple name Environment binds to this property rather than
			// System.Environment, so code here would need the global-qualified name to reach the
			// system type.
			get {
				if (ENVIRONMENT_jfieldId == IntPtr.Zero)
					ENVIRONMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENVIRONMENT", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, ENVIRONMENT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr ENVIRONMENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='EVENTSLOG']"
		[Register ("EVENTSLOG")]
		public static global::Org.Acra.ReportField Eventslog {
			// Eventslog keeps the Java spelling EVENTSLOG as one word; only the lookup string
			// binds it to the Java field.
			get {
				if (EVENTSLOG_jfieldId == IntPtr.Zero)
					EVENTSLOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENTSLOG", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, EVENTSLOG_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr EVENTSLOG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='FILE_PATH']"
		[Register ("FILE_PATH")]
		public static global::Org.Acra.ReportField FilePath {
			// FilePath returns an enum constant wrapper, not a path string.
			get {
				if (FILE_PATH_jfieldId == IntPtr.Zero)
					FILE_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FILE_PATH", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, FILE_PATH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr FILE_PATH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='INITIAL_CONFIGURATION']"
		[Register ("INITIAL_CONFIGURATION")]
		public static global::Org.Acra.ReportField InitialConfiguration {
			// The first get pays for GetStaticFieldID plus the read; every later get performs only
			// the read.
			get {
				if (INITIAL_CONFIGURATION_jfieldId == IntPtr.Zero)
					INITIAL_CONFIGURATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INITIAL_CONFIGURATION", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, INITIAL_CONFIGURATION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr INITIAL_CONFIGURATION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='INSTALLATION_ID']"
		[Register ("INSTALLATION_ID")]
		public static global::Org.Acra.ReportField InstallationId {
			// INSTALLATION_ID_jfieldId is static, so one cached ID serves all callers for the life
			// of the process.
			get {
				if (INSTALLATION_ID_jfieldId == IntPtr.Zero)
					INSTALLATION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTALLATION_ID", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, INSTALLATION_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr INSTALLATION_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='IS_SILENT']"
		[Register ("IS_SILENT")]
		public static global::Org.Acra.ReportField IsSilent {
			// IsSilent returns a ReportField constant, not a bool, despite the Is prefix.
			get {
				if (IS_SILENT_jfieldId == IntPtr.Zero)
					IS_SILENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IS_SILENT", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, IS_SILENT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr IS_SILENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='LOGCAT']"
		[Register ("LOGCAT")]
		public static global::Org.Acra.ReportField Logcat {
			// Each read creates a fresh local reference and hands it at once to the wrapper, so
			// repeated gets do not pile up local references.
			get {
				if (LOGCAT_jfieldId == IntPtr.Zero)
					LOGCAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOGCAT", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, LOGCAT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr LOGCAT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='MEDIA_CODEC_LIST']"
		[Register ("MEDIA_CODEC_LIST")]
		public static global::Org.Acra.ReportField MediaCodecList {
			// The zero check must come before the read, because IntPtr.Zero is not a usable field
			// ID for GetStaticObjectField.
			get {
				if (MEDIA_CODEC_LIST_jfieldId == IntPtr.Zero)
					MEDIA_CODEC_LIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIA_CODEC_LIST", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, MEDIA_CODEC_LIST_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr MEDIA_CODEC_LIST_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='PACKAGE_NAME']"
		[Register ("PACKAGE_NAME")]
		public static global::Org.Acra.ReportField PackageName {
			// PackageName, PhoneModel and Product are independent getters; reading one does not
			// resolve the other getters' IDs.
			get {
				if (PACKAGE_NAME_jfieldId == IntPtr.Zero)
					PACKAGE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PACKAGE_NAME", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, PACKAGE_NAME_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PACKAGE_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='PHONE_MODEL']"
		[Register ("PHONE_MODEL")]
		public static global::Org.Acra.ReportField PhoneModel {
			get {
				if (PHONE_MODEL_jfieldId == IntPtr.Zero)
					PHONE_MODEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PHONE_MODEL", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, PHONE_MODEL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PHONE_MODEL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='PRODUCT']"
		[Register ("PRODUCT")]
		public static global::Org.Acra.ReportField Product {
			get {
				if (PRODUCT_jfieldId == IntPtr.Zero)
					PRODUCT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, PRODUCT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr PRODUCT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='RADIOLOG']"
		[Register ("RADIOLOG")]
		public static global::Org.Acra.ReportField Radiolog {
			// The returned constant can be matched with Equals against elements of Values(), since
			// both come from the same Java enum.
			get {
				if (RADIOLOG_jfieldId == IntPtr.Zero)
					RADIOLOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RADIOLOG", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, RADIOLOG_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr RADIOLOG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='REPORT_ID']"
		[Register ("REPORT_ID")]
		public static global::Org.Acra.ReportField ReportId {
			// ReportId wraps the REPORT_ID constant; it produces no identifier value itself.
			get {
				if (REPORT_ID_jfieldId == IntPtr.Zero)
					REPORT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REPORT_ID", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, REPORT_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr REPORT_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='SETTINGS_GLOBAL']"
		[Register ("SETTINGS_GLOBAL")]
		public static global::Org.Acra.ReportField SettingsGlobal {
			// SettingsGlobal, SettingsSecure and SettingsSystem differ only in the constant name
			// and the cached ID.
			get {
				if (SETTINGS_GLOBAL_jfieldId == IntPtr.Zero)
					SETTINGS_GLOBAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SETTINGS_GLOBAL", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, SETTINGS_GLOBAL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SETTINGS_GLOBAL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='SETTINGS_SECURE']"
		[Register ("SETTINGS_SECURE")]
		public static global::Org.Acra.ReportField SettingsSecure {
			get {
				if (SETTINGS_SECURE_jfieldId == IntPtr.Zero)
					SETTINGS_SECURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SETTINGS_SECURE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, SETTINGS_SECURE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SETTINGS_SECURE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='SETTINGS_SYSTEM']"
		[Register ("SETTINGS_SYSTEM")]
		public static global::Org.Acra.ReportField SettingsSystem {
			get {
				if (SETTINGS_SYSTEM_jfieldId == IntPtr.Zero)
					SETTINGS_SYSTEM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SETTINGS_SYSTEM", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, SETTINGS_SYSTEM_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SETTINGS_SYSTEM_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='SHARED_PREFERENCES']"
		[Register ("SHARED_PREFERENCES")]
		public static global::Org.Acra.ReportField SharedPreferences {
			// SharedPreferences is the constant SHARED_PREFERENCES of this enum; the getter only
			// reads it and calls no preferences API.
			get {
				if (SHARED_PREFERENCES_jfieldId == IntPtr.Zero)
					SHARED_PREFERENCES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHARED_PREFERENCES", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, SHARED_PREFERENCES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr SHARED_PREFERENCES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='STACK_TRACE']"
		[Register ("STACK_TRACE")]
		public static global::Org.Acra.ReportField StackTrace {
			get {
				if (STACK_TRACE_jfieldId == IntPtr.Zero)
					STACK_TRACE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STACK_TRACE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, STACK_TRACE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr STACK_TRACE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='THREAD_DETAILS']"
		[Register ("THREAD_DETAILS")]
		public static global::Org.Acra.ReportField ThreadDetails {
			// ThreadDetails caches its ID in THREAD_DETAILS_jfieldId, declared right after the
			// property, as every getter here does.
			get {
				if (THREAD_DETAILS_jfieldId == IntPtr.Zero)
					THREAD_DETAILS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THREAD_DETAILS", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, THREAD_DETAILS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr THREAD_DETAILS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='TOTAL_MEM_SIZE']"
		[Register ("TOTAL_MEM_SIZE")]
		public static global::Org.Acra.ReportField TotalMemSize {
			get {
				if (TOTAL_MEM_SIZE_jfieldId == IntPtr.Zero)
					TOTAL_MEM_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOTAL_MEM_SIZE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, TOTAL_MEM_SIZE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr TOTAL_MEM_SIZE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='USER_APP_START_DATE']"
		[Register ("USER_APP_START_DATE")]
		public static global::Org.Acra.ReportField UserAppStartDate {
			// UserAppStartDate and UserCrashDate are constants of this enum; neither getter reads
			// a date.
			get {
				if (USER_APP_START_DATE_jfieldId == IntPtr.Zero)
					USER_APP_START_DATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_APP_START_DATE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, USER_APP_START_DATE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USER_APP_START_DATE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='USER_COMMENT']"
		[Register ("USER_COMMENT")]
		public static global::Org.Acra.ReportField UserComment {
			// The getter takes no input beyond its fixed name and descriptor strings, so its
			// behaviour depends only on the loaded Java class.
			get {
				if (USER_COMMENT_jfieldId == IntPtr.Zero)
					USER_COMMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_COMMENT", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, USER_COMMENT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USER_COMMENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='USER_CRASH_DATE']"
		[Register ("USER_CRASH_DATE")]
		public static global::Org.Acra.ReportField UserCrashDate {
			get {
				if (USER_CRASH_DATE_jfieldId == IntPtr.Zero)
					USER_CRASH_DATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_CRASH_DATE", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, USER_CRASH_DATE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USER_CRASH_DATE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='USER_EMAIL']"
		[Register ("USER_EMAIL")]
		public static global::Org.Acra.ReportField UserEmail {
			get {
				if (USER_EMAIL_jfieldId == IntPtr.Zero)
					USER_EMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_EMAIL", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, USER_EMAIL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USER_EMAIL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/field[@name='USER_IP']"
		[Register ("USER_IP")]
		public static global::Org.Acra.ReportField UserIp {
			// UserIp is the last constant property; the members after it handle class resolution,
			// callbacks and the enum's static methods.
			get {
				if (USER_IP_jfieldId == IntPtr.Zero)
					USER_IP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_IP", "Lorg/acra/ReportField;");
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.GetStaticObjectField (class_ref, USER_IP_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr USER_IP_jfieldId;

		/// <summary>
		/// FindClass resolves org/acra/ReportField and stores the handle in java_class_handle
		/// through the ref argument, so later calls reuse it instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/acra/ReportField", ref java_class_handle);
			}
		}

		/// <summary>
		/// This is the Java class whose implementation the nonvirtual call in ContainsKeyValuePairs
		/// targets when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ContainsKeyValuePairs compares this with GetType(); equality means the instance is
		/// exactly ReportField, not a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ReportField); }
		}

		/// <summary>
		/// Starts as IntPtr.Zero and receives the class handle written by FindClass in class_ref;
		/// nothing else in this class assigns it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// The runtime uses this to wrap an existing Java ReportField; transfer says whether the
		/// wrapper takes over javaReference. Because it is protected, other code gets instances
		/// through the static properties, ValueOf or Values.
		/// </summary>
		protected ReportField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate returned by the connector method named in the Register attribute on
		/// ContainsKeyValuePairs.
		/// </summary>
		static Delegate cb_containsKeyValuePairs;
		/// <summary>
		/// The delegate is built on the first call only; CreateDelegate wraps
		/// n_ContainsKeyValuePairs so Java can invoke it.
		/// </summary>
		static Delegate GetContainsKeyValuePairsHandler ()
		{
			if (cb_containsKeyValuePairs == null)
				cb_containsKeyValuePairs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ContainsKeyValuePairs);
			return cb_containsKeyValuePairs;
		}

		/// <summary>
		/// Entry point when Java calls containsKeyValuePairs on an object backed by managed code.
		/// It finds the managed wrapper for native__this and calls the virtual method, so a managed
		/// override runs.
		/// </summary>
		static bool n_ContainsKeyValuePairs (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame, so the
			// wrapper must not release it.
			return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContainsKeyValuePairs ();
		}
		/// <summary>
		/// Method ID for the virtual call path, resolved on first use and reused after that.
		/// </summary>
		static IntPtr id_containsKeyValuePairs;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/method[@name='containsKeyValuePairs' and count(parameter)=0]"
		[Register ("containsKeyValuePairs", "()Z", "GetContainsKeyValuePairsHandler")]
		public virtual bool ContainsKeyValuePairs ()
		{
			// Only this ID is cached; the subclass path below looks up its own ID on
			// ThresholdClass on every call.
			if (id_containsKeyValuePairs == IntPtr.Zero)
				id_containsKeyValuePairs = JNIEnv.GetMethodID (class_ref, "containsKeyValuePairs", "()Z");
			// When the object is exactly ReportField, a normal JNI call lets Java dispatch. For a
			// managed subclass, the nonvirtual call runs the Java base implementation, which keeps
			// Java from routing back into the managed override and recursing.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_containsKeyValuePairs);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsKeyValuePairs", "()Z"));
		}

		/// <summary>
		/// Cached static method ID for valueOf(String), filled on the first ValueOf call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/acra/ReportField;", "")]
		public static unsafe global::Org.Acra.ReportField ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lorg/acra/ReportField;");
			// Creates a Java string as a local reference that nothing else owns, so the finally
			// block must delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue on the stack holds the single argument; stackalloc is why the method
				// is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The name must match a Java constant exactly: ValueOf("LOGCAT") resolves the same
				// constant the Logcat property reads, while "logcat" makes Java valueOf throw
				// IllegalArgumentException, which reaches the managed caller as an exception.
				return Java.Lang.Object.GetObject<global::Org.Acra.ReportField> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs on success and on exception, so the argument string's local reference
				// is released either way.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the static values() call, cached like the other IDs.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ReportField']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/acra/ReportField;", "")]
		public static global::Org.Acra.ReportField[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lorg/acra/ReportField;");
			// Java values() returns a new array in declaration order on each call. GetArray turns
			// it into a managed ReportField[], and TransferLocalRef releases the Java array's
			// local reference. Changing the returned array does not affect later calls.
			return (global::Org.Acra.ReportField[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Acra.ReportField));
		}

	}
}
