/*
 * Binds the Java StandardExceptionParser class to managed code over JNI, so .NET code can create
 * it and call its methods, and Java can call back into managed overrides. Each bound method caches
 * its JNI method ID in a static field on first use. It turns managed arguments into JNI values,
 * calls the Java method and frees any local references it created. Each overridable method also
 * has a static n_ callback and a handler getter that builds a delegate for it. The Register
 * attribute names that getter, so Java calls to the method are routed into the managed virtual,
 * where a subclass override runs.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace Google.Analytics.Tracking
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/StandardExceptionParser", DoNotGenerateAcw=true)]
	public class StandardExceptionParser : global::Java.Lang.Object, global::Google.Analytics.Tracking.IExceptionParser {
		/// <summary>
		/// Cached class handle. FindClass fills it on the first read of class_ref and returns it on
		/// later reads, so the JNI class lookup is not repeated.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/StandardExceptionParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that owns the bound implementation. It is the target of nonvirtual calls
		/// when the managed instance is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each call compares this with GetType(). Equal means a plain instance, so an ordinary
		/// virtual JNI call is enough; anything else is a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StandardExceptionParser); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected StandardExceptionParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/constructor[@name='StandardExceptionParser' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/Collection;)V", "")]
		public unsafe StandardExceptionParser (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and the runtime
			// is activating its managed peer. In that case a second Java instance must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed collection into a new local JNI reference. The finally block
			// deletes it after the constructor call, whether or not the call throws.
			IntPtr native_p1 = JavaCollection<string>.ToLocalJniHandle (p1);
			try {
				// The argument array lives on the stack only for this call. Its order must match
				// the (Context, Collection) constructor signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// For a managed subclass, the instance is created from the subclass's own Java
				// type, so Java sees the subclass and routes overridden methods back to managed
				// code. On this path the constructor is found by signature on every call rather
				// than through the cached ID.
				if (GetType () != typeof (StandardExceptionParser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/Collection;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/Collection;)V", __args);
					return;
				}
				// The constructor ID for the plain type is resolved on first use and reused
				// afterwards.
				if (id_ctor_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/Collection;)V");
				// StartCreateInstance produces the object and SetHandle takes over its local
				// reference. FinishCreateInstance then runs the Java constructor, so the managed
				// peer is bound to the handle before the constructor body runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_Collection_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_Collection_, __args);
			} finally {
				// Runs on the early return in the subclass branch too, so the collection reference
				// is freed on every path.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Stays zero until the first construction of a plain StandardExceptionParser.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_Collection_;

		/// <summary>
		/// Delegate for Java-to-managed calls of getBestStackTraceElement. The handler getter below
		/// builds it once.
		/// </summary>
		static Delegate cb_getBestStackTraceElement_Ljava_lang_Throwable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetBestStackTraceElement, so the runtime calls it
		/// when it registers native methods for a subclass. Later calls return the same delegate.
		/// </summary>
		static Delegate GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getBestStackTraceElement_Ljava_lang_Throwable_ == null)
				cb_getBestStackTraceElement_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBestStackTraceElement_Ljava_lang_Throwable_);
			return cb_getBestStackTraceElement_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls getBestStackTraceElement on an object that has a managed
		/// peer. It looks up managed wrappers for the receiver and the argument without taking
		/// ownership of the JNI references. It then calls the virtual method, so any managed
		/// override runs, and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetBestStackTraceElement_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Google.Analytics.Tracking.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBestStackTraceElement (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getBestStackTraceElement_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getBestStackTraceElement' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;", "GetGetBestStackTraceElement_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.StackTraceElement GetBestStackTraceElement (global::Java.Lang.Throwable p0)
		{
			// The method ID is resolved against the bound Java class on the first call and cached.
			if (id_getBestStackTraceElement_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getBestStackTraceElement_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A plain instance makes a virtual call through the cached ID. A subclass makes a
				// nonvirtual call on ThresholdClass, so a managed override that calls base reaches
				// the Java code instead of dispatching back to itself. That branch looks up the
				// method ID on every call. TransferLocalRef lets the returned wrapper own and
				// release the result reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Lang.StackTraceElement>(JNIEnv.CallObjectMethod  (Handle, id_getBestStackTraceElement_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Lang.StackTraceElement>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBestStackTraceElement", "(Ljava/lang/Throwable;)Ljava/lang/StackTraceElement;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getCause, built and used the same way as the one for
		/// getBestStackTraceElement.
		/// </summary>
		static Delegate cb_getCause_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetGetCause_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getCause_Ljava_lang_Throwable_ == null)
				cb_getCause_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCause_Ljava_lang_Throwable_);
			return cb_getCause_Ljava_lang_Throwable_;
		}

		static IntPtr n_GetCause_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Google.Analytics.Tracking.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCause (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for getCause; zero until the first call.
		/// </summary>
		static IntPtr id_getCause_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getCause' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;", "GetGetCause_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe global::Java.Lang.Throwable GetCause (global::Java.Lang.Throwable p0)
		{
			if (id_getCause_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getCause_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Makes the same virtual-or-nonvirtual choice as GetBestStackTraceElement.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Lang.Throwable>(JNIEnv.CallObjectMethod  (Handle, id_getCause_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Lang.Throwable>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the two-argument getDescription, the method that also implements
		/// IExceptionParser.GetDescription.
		/// </summary>
		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Copies the Java thread name into a managed string without freeing Java's reference. The
		/// managed result goes back to Java as a new string.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_threadName, IntPtr native_t)
		{
			global::Google.Analytics.Tracking.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string threadName = JNIEnv.GetString (native_threadName, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (threadName, t));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe string GetDescription (string threadName, global::Java.Lang.Throwable t)
		{
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			// The thread name becomes a new local Java string, which the finally block deletes.
			// The returned Java string is read into a managed string, and TransferLocalRef
			// releases its reference.
			IntPtr native_threadName = JNIEnv.NewString (threadName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_threadName);
				__args [1] = new JValue (t);
				// Makes the same virtual-or-nonvirtual choice as the other bound methods.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_threadName);
			}
		}

		/// <summary>
		/// Callback delegate for the protected three-argument getDescription overload.
		/// </summary>
		static Delegate cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler ()
		{
			if (cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == null)
				cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_);
			return cb_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the throwable and the stack element, and copies the string, all without taking
		/// ownership of the JNI references. It then returns the managed override's result as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Google.Analytics.Tracking.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.StackTraceElement p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.StackTraceElement> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='getDescription' and count(parameter)=3 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.StackTraceElement'] and parameter[3][@type='java.lang.String']]"
		[Register ("getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_Handler")]
		protected virtual unsafe string GetDescription (global::Java.Lang.Throwable p0, global::Java.Lang.StackTraceElement p1, string p2)
		{
			if (id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;");
			// Only the string argument needs a local reference created here. The Throwable and
			// StackTraceElement are passed through their existing handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_Throwable_Ljava_lang_StackTraceElement_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescription", "(Ljava/lang/Throwable;Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string reference even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Callback delegate for setIncludedPackages. The Java signature returns void, so it is an
		/// Action with no result to convert.
		/// </summary>
		static Delegate cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler ()
		{
			if (cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == null)
				cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_);
			return cb_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		}

		static void n_SetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Google.Analytics.Tracking.StandardExceptionParser __this = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.StandardExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Presents the Java collection as a managed ICollection<string> without taking
			// ownership of the reference.
			global::System.Collections.Generic.ICollection<string> p1 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludedPackages (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='StandardExceptionParser']/method[@name='setIncludedPackages' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[Register ("setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V", "GetSetIncludedPackages_Landroid_content_Context_Ljava_util_Collection_Handler")]
		public virtual unsafe void SetIncludedPackages (global::Android.Content.Context p0, global::System.Collections.Generic.ICollection<string> p1)
		{
			if (id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ == IntPtr.Zero)
				id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V");
			// Converts and frees the collection the same way as the constructor does.
			IntPtr native_p1 = JavaCollection<string>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Makes the same virtual-or-nonvirtual choice as the other methods, with no return
				// value to convert.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIncludedPackages_Landroid_content_Context_Ljava_util_Collection_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIncludedPackages", "(Landroid/content/Context;Ljava/util/Collection;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
