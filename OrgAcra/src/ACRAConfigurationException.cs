/*
 * Wraps a Java exception class so managed code can build one from a message string or receive one
 * created on the Java side. Construction goes through JNI, and the class handle and constructor ID
 * are looked up once and kept in static fields.
 */
using System;
using Android.Runtime;

namespace Org.Acra {

	/// <summary>
	/// <para>Is thrown when ACRA is not correctly configured (mail report sender, static fields...)</para>
	/// </summary>
	/// <java-name>org/acra/ACRAConfigurationException</java-name>
	[global::Android.Runtime.Register ("org/acra/ACRAConfigurationException", DoNotGenerateAcw=true)]
	public class ACRAConfigurationException : global::Java.Lang.Exception {
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns the stored handle
				// after that.
				return JNIEnv.FindClass ("org/acra/ACRAConfigurationException", ref java_class_handle);
			}
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ACRAConfigurationException); }
		}

		protected ACRAConfigurationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ACRAConfigurationException (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java instance is already bound, so one is never created twice.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			// A managed subclass must create an instance of its own Java type, which is found from
			// GetType().
			if (GetType () != typeof (ACRAConfigurationException)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// The local reference to the message string is released even if construction
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
