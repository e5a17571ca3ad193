/*
 * Forwards two static helpers of the Java class org/acra/collector/ConfigurationCollector over
 * JNI. CollectConfiguration takes an Android Context and ToString takes a Configuration, and both
 * return the Java string converted to a .NET string. Each call resolves the class through
 * class_ref and looks up its static method ID once, keeping it in a per-method static field. It
 * then packs its single argument into a one-slot stack buffer and releases the returned local
 * reference while converting it.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Org.Acra.Collector
{
    [global::Android.Runtime.RegisterAttribute("org/acra/collector/ConfigurationCollector", DoNotGenerateAcw = true)]
    public sealed class ConfigurationCollector : global::Java.Lang.Object
    {
        internal static nint java_class_handle;


		internal static nint class_ref {
			get {
				// Passing java_class_handle by reference lets FindClass keep the looked-up class
				// there for later calls.
				return global::Android.Runtime.JNIEnv.FindClass ("org/acra/collector/ConfigurationCollector", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConfigurationCollector); }
		}

        internal ConfigurationCollector(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
            static nint id_ctor;


		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ConfigurationCollector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Taken only when the runtime type differs from this class; it then creates the
				// Java class registered for that runtime type instead of this one.
				if (((object) this).GetType () != typeof (ConfigurationCollector)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

					if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

        static nint id_collectConfiguration_Landroid_content_Context_;
		[global::Android.Runtime.RegisterAttribute ("collectConfiguration", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? CollectConfiguration (global::Android.Content.Context? p0)
		{
			if (id_collectConfiguration_Landroid_content_Context_ == IntPtr.Zero)
				id_collectConfiguration_Landroid_content_Context_ = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "collectConfiguration", "(Landroid/content/Context;)Ljava/lang/String;");
			// One slot, matching the single parameter in the Java signature; the buffer lives only
			// for this call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			try {
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_collectConfiguration_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

        static nint id_toString_Landroid_content_res_Configuration_;
		/// <summary>
		/// Static and taking one parameter, so it is a separate overload and does not replace the
		/// instance ToString inherited from Object.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("toString", "(Landroid/content/res/Configuration;)Ljava/lang/String;", "")]
		public static unsafe string? ToString (global::Android.Content.Res.Configuration? p0)
		{
			if (id_toString_Landroid_content_res_Configuration_ == IntPtr.Zero)
				id_toString_Landroid_content_res_Configuration_ = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "toString", "(Landroid/content/res/Configuration;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			try {
				// GetString turns the Java string into a .NET string and, because of
				// TransferLocalRef, releases the local reference afterwards.
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_toString_Landroid_content_res_Configuration_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

    }
}
