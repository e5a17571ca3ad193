/*
 * Wraps the Java class org/acra/collector/CrashReportData, a subclass of java.util.EnumMap, so
 * .NET code can create one and read it. GetProperty and ToJSON are instance calls made on the
 * wrapped Java object through Handle, so they need a live Java peer. Method IDs are looked up on
 * first use and cached in static fields shared by all instances.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Org.Acra.Collector
{
    [global::Android.Runtime.RegisterAttribute("org/acra/collector/CrashReportData", DoNotGenerateAcw = true)]
    public sealed class CrashReportData : global::Java.Util.EnumMap
    {
        internal static nint java_class_handle;


		internal static nint class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("org/acra/collector/CrashReportData", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CrashReportData); }
		}

        internal CrashReportData(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
            /// <summary>
            /// Constructor method ID for "()V", shared by all instances and filled in on the first
            /// construction that reaches the lookup.
            /// </summary>
            static nint id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe CrashReportData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				if (((object) this).GetType () != typeof (CrashReportData)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

					// Normal path: look up the no-argument constructor once, then allocate and
					// construct the Java object in two steps.
					if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

        static nint id_getProperty_Lorg_acra_ReportField_;
		[global::Android.Runtime.RegisterAttribute ("getProperty", "(Lorg/acra/ReportField;)Ljava/lang/String;", "")]
		public unsafe string? GetProperty (global::Org.Acra.ReportField p0)
		{
			if (id_getProperty_Lorg_acra_ReportField_ == IntPtr.Zero)
				id_getProperty_Lorg_acra_ReportField_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getProperty", "(Lorg/acra/ReportField;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The ReportField is passed as a Java object reference, matching the
			// Lorg/acra/ReportField; parameter.
			__args [0] = new global::Android.Runtime.JValue (p0);
			try {
				// Called on Handle rather than class_ref because getProperty is an instance
				// method.
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getProperty_Lorg_acra_ReportField_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

        static nint id_toJSON;
		[global::Android.Runtime.RegisterAttribute ("toJSON", "()Lorg/json/JSONObject;", "")]
		public global::Org.Json.JSONObject? ToJSON ()
		{
			if (id_toJSON == IntPtr.Zero)
				id_toJSON = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "toJSON", "()Lorg/json/JSONObject;");
			try {
				// GetObject wraps the returned local reference as a JSONObject and takes ownership
				// of it because of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_toJSON), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

    }
}
