/*
 * Binds a Java uncaught-exception handler class to .NET over JNI, so managed code can create it,
 * read or replace its exception parser, and pass uncaught exceptions to it. Each Java method has a
 * method ID that is looked up once on first use and kept in a static field. Each one also has a
 * callback delegate, built lazily, that runs when Java calls a method that a managed subclass
 * overrides. Managed calls go through Handle and use virtual dispatch only when the runtime type
 * is exactly this class; otherwise they call the Java class's method nonvirtually.
 */
using System;
using Android.Runtime;

namespace Google.Analytics.Tracking {
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/ExceptionReporter", DoNotGenerateAcw=true)]
	public class ExceptionReporter : global::Java.Lang.Object, global::Java.Lang.Thread.IUncaughtExceptionHandler {
		/// <summary>
		/// Filled by FindClass through the ref argument on first access; after that it is reused,
		/// so the class lookup runs only while it is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionReporter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this decides dispatch in every member below: for a managed
		/// subclass the Java base method is called nonvirtually, so it does not dispatch back to
		/// the subclass's own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionReporter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// given reference.
		/// </summary>
		protected ExceptionReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the four-argument Java constructor, resolved on first use of the plain
		/// class path.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_;

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", "")]
		public unsafe ExceptionReporter (global::Google.Analytics.Tracking.Tracker p0, global::Google.Analytics.Tracking.ServiceManager p1, global::Java.Lang.Thread.IUncaughtExceptionHandler p2, global::Android.Content.Context p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already bound to this object, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments go in the same order as the constructor signature: tracker, service
				// manager, previous handler, context.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A managed subclass needs a Java instance of its own generated type, so the
				// constructor is found by signature on GetType() and not through the cached ID.
				if (GetType () != typeof (ExceptionReporter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation happens in two steps, allocation and then the constructor call,
					// with Handle set in between so the managed peer is bound before Java code
					// runs.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", __args);
					return;
				}

				// Used only when the exact type is this class; the cached ID belongs to the base
				// Java class.
				if (id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V");
				// TransferLocalRef hands the new local reference to this wrapper, which then
				// manages it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_, __args);
			} finally {
			}
		}

		static IntPtr id_getExceptionParser;

		static Delegate cb_getExceptionParser;
		/// <summary>
		/// Entry point when Java calls getExceptionParser on a managed subclass: finds the managed
		/// peer without taking ownership and returns a new local reference to the result of the
		/// ExceptionParser property.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			ExceptionReporter __this = global::Java.Lang.Object.GetObject<ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}

		/// <summary>
		/// Named in the getter's Register attribute; builds the wrapped delegate once and returns
		/// the same instance after that.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Entry point when Java calls setExceptionParser: turns both raw handles into managed
		/// wrappers, without taking ownership, and assigns them through the property.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exceptionParser)
		{
			ExceptionReporter __this = global::Java.Lang.Object.GetObject<ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Google.Analytics.Tracking.IExceptionParser exceptionParser = global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.IExceptionParser> (native_exceptionParser, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = exceptionParser;
		}

		/// <summary>
		/// Named in the setter's Register attribute; creates its delegate lazily, the same way as
		/// the getter handler.
		/// </summary>
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Both accessors call straight into Java; no parser is stored on the managed side.
		/// </summary>
		public virtual unsafe global::Google.Analytics.Tracking.IExceptionParser ExceptionParser {
			[global::Android.Runtime.RegisterAttribute ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				try {
					// For example, a managed subclass overriding this property and calling base
					// would go to the else branch and call the Java getExceptionParser
					// nonvirtually, looking up its ID on each call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.IExceptionParser> (JNIEnv.CallObjectMethod  (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Google.Analytics.Tracking.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.RegisterAttribute ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				try {
					// One slot for the new parser; a null value goes to Java as a null reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI ID for uncaughtException, filled on the first managed call.
		/// </summary>
		static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;

		static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;

		/// <summary>
		/// Entry point when Java reports an uncaught exception: wraps the thread and throwable
		/// without taking ownership, then calls the virtual UncaughtException so a subclass
		/// override runs.
		/// </summary>
		static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_e)
		{
			ExceptionReporter __this = global::Java.Lang.Object.GetObject<ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Thread t = global::Java.Lang.Object.GetObject<Java.Lang.Thread> (native_t, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (t, e);
		}

		/// <summary>
		/// Named in the Register attribute on UncaughtException; creates the callback delegate
		/// once.
		/// </summary>
		static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		[global::Android.Runtime.RegisterAttribute ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void UncaughtException (global::Java.Lang.Thread t, global::Java.Lang.Throwable e)
		{
			if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");
			try {
				// Thread first, then throwable, in the order of the Java signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (t);
				__args [1] = new JValue (e);
				// Same dispatch rule as the property: virtual for this exact type, nonvirtual
				// against ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V"), __args);
			} finally {
			}
		}

	}
}
