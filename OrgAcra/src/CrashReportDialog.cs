/*
 * Lets managed code drive and extend the Java activity behind the crash report dialog, which also
 * listens for its dialog's clicks and dismissal. Each of the three bound Java methods has a
 * managed method that calls into Java. Each also has a static native callback that finds the
 * managed peer and calls the virtual method, so a managed override handles the Java call. The
 * class handle, method IDs and callback delegates are each looked up or built once and kept in
 * static fields.
 */
using System;
using Android.Runtime;

namespace Org.Acra {

	/// <summary>
	/// <para>Alerts the user that a crash has occurred and asks whether he wants to send a report to the application developers.</para>
	/// </summary>
	/// <java-name>org/acra/CrashReportDialog</java-name>
	[global::Android.Runtime.Register ("org/acra/CrashReportDialog", DoNotGenerateAcw=true)]
	public class CrashReportDialog : global::Android.App.Activity, global::Android.Content.IDialogInterfaceOnClickListener, global::Android.Content.IDialogInterfaceOnDismissListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {
		internal new static IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/acra/CrashReportDialog", ref java_class_handle);
			}
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CrashReportDialog); }
		}

		protected CrashReportDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CrashReportDialog ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound to this object.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets an instance of its own Java type rather than the base
			// activity.
			if (GetType () != typeof (CrashReportDialog)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}


		/// <summary>
		/// Delegate built once and reused every time the cancelNotification callback is registered.
		/// </summary>
		static Delegate cb_cancelNotification;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute below, so the runtime calls it when
		/// binding a subclass that overrides CancelNotification.
		/// </summary>
		static Delegate GetCancelNotificationHandler ()
		{
			if (cb_cancelNotification == null)
				cb_cancelNotification = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelNotification);
			return cb_cancelNotification;
		}

		static void n_CancelNotification (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by JNI, which frees it when the
			// native call returns.
			global::Org.Acra.CrashReportDialog __this = global::Java.Lang.Object.GetObject<global::Org.Acra.CrashReportDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelNotification ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelNotification;
		[global::Android.Runtime.Register ("cancelNotification", "()V", "GetCancelNotificationHandler")]
		protected virtual void CancelNotification ()
		{
			if (id_cancelNotification == IntPtr.Zero)
				id_cancelNotification = JNIEnv.GetMethodID (class_ref, "cancelNotification", "()V");
			// Uses virtual dispatch when this object is the bound type. For a managed subclass,
			// the nonvirtual call reaches the Java implementation directly, so an override that
			// calls base does not loop back into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelNotification);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelNotification", "()V"));
		}

		static Delegate cb_onClick_Landroid_content_DialogInterface_I;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_content_DialogInterface_IHandler ()
		{
			if (cb_onClick_Landroid_content_DialogInterface_I == null)
				cb_onClick_Landroid_content_DialogInterface_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnClick_Landroid_content_DialogInterface_I);
			return cb_onClick_Landroid_content_DialogInterface_I;
		}

		static void n_OnClick_Landroid_content_DialogInterface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Org.Acra.CrashReportDialog __this = global::Java.Lang.Object.GetObject<global::Org.Acra.CrashReportDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The dialog argument is wrapped the same way, and p1 passes through as a plain int.
			global::Android.Content.IDialogInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_onClick_Landroid_content_DialogInterface_I;
		[global::Android.Runtime.Register ("onClick", "(Landroid/content/DialogInterface;I)V", "GetOnClick_Landroid_content_DialogInterface_IHandler")]
		public virtual unsafe void OnClick (global::Android.Content.IDialogInterface p0, int p1)
		{
			if (id_onClick_Landroid_content_DialogInterface_I == IntPtr.Zero)
				id_onClick_Landroid_content_DialogInterface_I = JNIEnv.GetMethodID (class_ref, "onClick", "(Landroid/content/DialogInterface;I)V");
			// The arguments live on the stack and are valid only for the JNI call made below.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Follows the same dispatch rule as CancelNotification; the subclass path looks up the
			// method ID again on every call instead of storing it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onClick_Landroid_content_DialogInterface_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClick", "(Landroid/content/DialogInterface;I)V"), __args);
		}

		/// <summary>
		/// Stored delegate for the onDismiss callback, created on first request.
		/// </summary>
		static Delegate cb_onDismiss_Landroid_content_DialogInterface_;
#pragma warning disable 0169
		static Delegate GetOnDismiss_Landroid_content_DialogInterface_Handler ()
		{
			if (cb_onDismiss_Landroid_content_DialogInterface_ == null)
				cb_onDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDismiss_Landroid_content_DialogInterface_);
			return cb_onDismiss_Landroid_content_DialogInterface_;
		}

		static void n_OnDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.CrashReportDialog __this = global::Java.Lang.Object.GetObject<global::Org.Acra.CrashReportDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapped dialog to the virtual OnDismiss, so a managed override handles
			// the Java call.
			__this.OnDismiss (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onDismiss_Landroid_content_DialogInterface_;
		[global::Android.Runtime.Register ("onDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDismiss_Landroid_content_DialogInterface_Handler")]
		public virtual unsafe void OnDismiss (global::Android.Content.IDialogInterface p0)
		{
			// The method ID is stored after the first call, and the signature must match the Java
			// method exactly or the lookup fails.
			if (id_onDismiss_Landroid_content_DialogInterface_ == IntPtr.Zero)
				id_onDismiss_Landroid_content_DialogInterface_ = JNIEnv.GetMethodID (class_ref, "onDismiss", "(Landroid/content/DialogInterface;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onDismiss_Landroid_content_DialogInterface_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDismiss", "(Landroid/content/DialogInterface;)V"), __args);
		}

	}
}
