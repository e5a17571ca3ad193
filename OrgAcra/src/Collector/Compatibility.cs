/*
 * Exposes the Java class org/acra/collector/Compatibility to .NET and forwards its static APILevel
 * and DropBoxServiceName getters to it over JNI. Each member resolves the class through class_ref.
 * It looks up its method ID on first use and keeps it in a static field, so later calls skip the
 * lookup.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Acra.Collector
{
    [global::Android.Runtime.RegisterAttribute("org/acra/collector/Compatibility", DoNotGenerateAcw = true)]
    public sealed class Compatibility : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference that class_ref fills in through FindClass; it stays zero
        /// until the first lookup.
        /// </summary>
        internal static nint java_class_handle;


		internal static nint class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("org/acra/collector/Compatibility", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Compatibility); }
		}

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        internal Compatibility(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
            static nint id_ctor;

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Compatibility () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java object is already attached, so a second instance is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				if (((object) this).GetType () != typeof (Compatibility)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

					if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle takes the new local reference before FinishCreateInstance runs the
				// Java constructor, so the managed wrapper is bound first.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

        static nint id_getAPILevel;
		public static int APILevel {
			[global::Android.Runtime.RegisterAttribute ("getAPILevel", "()I", "GetGetAPILevelHandler")]
			get {
				// Resolved once by name and the signature "()I"; the int result comes back from
				// Java as is.
				if (id_getAPILevel == IntPtr.Zero)
					id_getAPILevel = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "getAPILevel", "()I");
				try {
					var __rm = global::Android.Runtime.JNIEnv.CallStaticIntMethod  (class_ref, id_getAPILevel);
					return __rm;
				} finally {
				}
			}
		}

        static nint id_getDropBoxServiceName;
		public static string? DropBoxServiceName {
			[global::Android.Runtime.RegisterAttribute ("getDropBoxServiceName", "()Ljava/lang/String;", "GetGetDropBoxServiceNameHandler")]
			get {
				if (id_getDropBoxServiceName == IntPtr.Zero)
					id_getDropBoxServiceName = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "getDropBoxServiceName", "()Ljava/lang/String;");
				try {
					return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_getDropBoxServiceName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

    }
}
