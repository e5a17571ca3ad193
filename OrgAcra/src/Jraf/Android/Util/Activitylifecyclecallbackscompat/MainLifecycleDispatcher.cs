/*
 * Binds the Java class MainLifecycleDispatcher, which implements
 * IActivityLifecycleCallbacksCompat, and carries its seven activity lifecycle callbacks in both
 * directions. Calls from .NET enter the public virtual On... methods, which invoke the Java method
 * over JNI. Calls from Java arrive at the static n_ methods, whose delegates come from the
 * Get...Handler methods named in each RegisterAttribute. Those methods wrap the raw handles and
 * call the same virtual methods, so a .NET subclass can override them. ThresholdType and
 * ThresholdClass decide whether a .NET-side call uses virtual or nonvirtual Java dispatch, and Get
 * returns the instance from Java's static get.
 */
using System;

namespace Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat
{
    [global::Android.Runtime.RegisterAttribute("org/acra/jraf/android/util/activitylifecyclecallbackscompat/MainLifecycleDispatcher", DoNotGenerateAcw = true)]
    public class MainLifecycleDispatcher : global::Java.Lang.Object, IActivityLifecycleCallbacksCompat
    {
        /// <summary>
        /// Java class reference for this type, kept here by class_ref after the first FindClass.
        /// </summary>
        internal static nint java_class_handle;


		internal static nint class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("org/acra/jraf/android/util/activitylifecyclecallbackscompat/MainLifecycleDispatcher", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class used for nonvirtual calls from subclasses; this override returns this
		/// class's own reference.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with the runtime type in each On... method; only an exact match takes the plain
		/// virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MainLifecycleDispatcher); }
		}

        /// <summary>
        /// Protected: wraps an existing Java object for this class and its subclasses, with
        /// transfer saying whether the wrapper takes over the reference.
        /// </summary>
        protected MainLifecycleDispatcher(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

		static nint id_get;
		[global::Android.Runtime.RegisterAttribute ("get", "()Lorg/acra/jraf/android/util/activitylifecyclecallbackscompat/MainLifecycleDispatcher;", "")]
		public static global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? Get ()
		{
			// The static method ID is looked up once and reused for every Get call.
			if (id_get == IntPtr.Zero)
				id_get = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "get", "()Lorg/acra/jraf/android/util/activitylifecyclecallbackscompat/MainLifecycleDispatcher;");
			try {
				// Wraps the returned reference as a MainLifecycleDispatcher and takes over the
				// local reference; the result is declared nullable.
				return global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_get), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

              /// <summary>
              /// Cached delegate for the Java-to-.NET onActivityCreated callback; being static, it
              /// stays reachable for as long as Java may call it.
              /// </summary>
              private static global::System.Delegate? cb_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in OnActivityCreated's RegisterAttribute; it builds the delegate on
		/// first request and returns the same one afterwards.
		/// </summary>
		static global::System.Delegate GetOnActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_Handler ()
		{
			if (cb_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_ == null)
				cb_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint, nint>) n_OnActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_);
			return cb_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry point when Java calls onActivityCreated: jnienv is the JNI environment,
		/// native__this the Java object, and native_p0 and native_p1 the activity and bundle.
		/// DoNotTransfer means the wrappers do not take ownership of these references, which Java
		/// still holds.
		/// </summary>
		static void n_OnActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			// The ! on this wrapper and on the activity marks them as expected non-null; the
			// bundle has none, so a null saved state passes through to OnActivityCreated.
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so an override in a .NET subclass runs instead of the Java
			// implementation.
			__this.OnActivityCreated (p0, p1);
		}
		#pragma warning restore 0169

		static nint id_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_;
		[global::Android.Runtime.RegisterAttribute ("onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "GetOnActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnActivityCreated (global::Android.App.Activity? p0, global::Android.OS.Bundle? p1)
		{
			// Looked up once on class_ref; the nonvirtual branch below does its own lookup on
			// ThresholdClass on every call.
			if (id_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V");
			// Two slots in the order of the Java signature: activity first, then bundle.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new global::Android.Runtime.JValue (p0);
			__args [1] = new global::Android.Runtime.JValue (p1);
			// For the exact type, the call goes through Java's virtual dispatch. For a subclass,
			// the Java implementation is called nonvirtually, so an override that calls base does
			// not bounce back into itself through Java. For example, a subclass overriding
			// OnActivityCreated and calling base lands in the else branch.
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityCreated_Landroid_app_Activity_Landroid_os_Bundle_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityCreated", "(Landroid/app/Activity;Landroid/os/Bundle;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the onActivityDestroyed callback from Java, built on first request
		/// by the handler below.
		/// </summary>
		private static global::System.Delegate? cb_onActivityDestroyed_Landroid_app_Activity_;
		#pragma warning disable 0169
		/// <summary>
		/// Named in OnActivityDestroyed's RegisterAttribute; the Action takes three handles because
		/// the Java method has a single activity parameter.
		/// </summary>
		static global::System.Delegate GetOnActivityDestroyed_Landroid_app_Activity_Handler ()
		{
			if (cb_onActivityDestroyed_Landroid_app_Activity_ == null)
				cb_onActivityDestroyed_Landroid_app_Activity_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_OnActivityDestroyed_Landroid_app_Activity_);
			return cb_onActivityDestroyed_Landroid_app_Activity_;
		}

		/// <summary>
		/// Receives Java's onActivityDestroyed, wraps the receiver and the activity without taking
		/// their references, and forwards to the virtual method.
		/// </summary>
		static void n_OnActivityDestroyed_Landroid_app_Activity_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityDestroyed (p0);
		}
		#pragma warning restore 0169

		static nint id_onActivityDestroyed_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute ("onActivityDestroyed", "(Landroid/app/Activity;)V", "GetOnActivityDestroyed_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnActivityDestroyed (global::Android.App.Activity? p0)
		{
			// The method ID is cached only for the exact-type path; a subclass resolves it again
			// on ThresholdClass on each call.
			if (id_onActivityDestroyed_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityDestroyed_Landroid_app_Activity_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityDestroyed", "(Landroid/app/Activity;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// Same dispatch choice as in OnActivityCreated: virtual for this exact type,
			// nonvirtual on the Java class for subclasses.
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityDestroyed_Landroid_app_Activity_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityDestroyed", "(Landroid/app/Activity;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for onActivityPaused, filled in once by
		/// GetOnActivityPaused_Landroid_app_Activity_Handler.
		/// </summary>
		private static global::System.Delegate? cb_onActivityPaused_Landroid_app_Activity_;
		#pragma warning disable 0169
		static global::System.Delegate GetOnActivityPaused_Landroid_app_Activity_Handler ()
		{
			if (cb_onActivityPaused_Landroid_app_Activity_ == null)
				cb_onActivityPaused_Landroid_app_Activity_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_OnActivityPaused_Landroid_app_Activity_);
			return cb_onActivityPaused_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-side entry for onActivityPaused; the activity is marked non-null with !, and the
		/// call lands in OnActivityPaused or in a subclass override.
		/// </summary>
		static void n_OnActivityPaused_Landroid_app_Activity_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityPaused (p0);
		}
		#pragma warning restore 0169

		static nint id_onActivityPaused_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute ("onActivityPaused", "(Landroid/app/Activity;)V", "GetOnActivityPaused_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnActivityPaused (global::Android.App.Activity? p0)
		{
			if (id_onActivityPaused_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityPaused_Landroid_app_Activity_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityPaused", "(Landroid/app/Activity;)V");
			// One argument slot for the activity, matching (Landroid/app/Activity;)V.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// A subclass instance takes the else branch, so the Java implementation runs instead
			// of coming back into the .NET override.
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityPaused_Landroid_app_Activity_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityPaused", "(Landroid/app/Activity;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for onActivityResumed; it stays null until the runtime asks the handler
		/// for it.
		/// </summary>
		private static global::System.Delegate? cb_onActivityResumed_Landroid_app_Activity_;
		#pragma warning disable 0169
		static global::System.Delegate GetOnActivityResumed_Landroid_app_Activity_Handler ()
		{
			if (cb_onActivityResumed_Landroid_app_Activity_ == null)
				cb_onActivityResumed_Landroid_app_Activity_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_OnActivityResumed_Landroid_app_Activity_);
			return cb_onActivityResumed_Landroid_app_Activity_;
		}

		/// <summary>
		/// Handles Java's onActivityResumed by turning the two object handles into wrappers without
		/// ownership and calling OnActivityResumed.
		/// </summary>
		static void n_OnActivityResumed_Landroid_app_Activity_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityResumed (p0);
		}
		#pragma warning restore 0169

		static nint id_onActivityResumed_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute ("onActivityResumed", "(Landroid/app/Activity;)V", "GetOnActivityResumed_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnActivityResumed (global::Android.App.Activity? p0)
		{
			// Lazily resolved method ID shared by every instance of this class.
			if (id_onActivityResumed_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityResumed_Landroid_app_Activity_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityResumed", "(Landroid/app/Activity;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityResumed_Landroid_app_Activity_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityResumed", "(Landroid/app/Activity;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for onActivitySaveInstanceState, the second callback here that takes both
		/// an activity and a bundle.
		/// </summary>
		private static global::System.Delegate? cb_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the four-handle delegate once: environment, receiver, activity and bundle.
		/// </summary>
		static global::System.Delegate GetOnActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_Handler ()
		{
			if (cb_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_ == null)
				cb_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint, nint>) n_OnActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_);
			return cb_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Entry from Java; the arguments follow the signature order, with native_p0 the activity
		/// and native_p1 the bundle.
		/// </summary>
		static void n_OnActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnActivitySaveInstanceState (p0, p1);
		}
		#pragma warning restore 0169

		static nint id_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_;
		[global::Android.Runtime.RegisterAttribute ("onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V", "GetOnActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnActivitySaveInstanceState (global::Android.App.Activity? p0, global::Android.OS.Bundle? p1)
		{
			if (id_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
			__args [0] = new global::Android.Runtime.JValue (p0);
			__args [1] = new global::Android.Runtime.JValue (p1);
			// For an exact MainLifecycleDispatcher the call uses the ID cached above; otherwise
			// the ID is looked up on ThresholdClass each time.
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivitySaveInstanceState_Landroid_app_Activity_Landroid_os_Bundle_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivitySaveInstanceState", "(Landroid/app/Activity;Landroid/os/Bundle;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for onActivityStarted, kept static so the delegate handed to Java stays
		/// reachable.
		/// </summary>
		private static global::System.Delegate? cb_onActivityStarted_Landroid_app_Activity_;
		#pragma warning disable 0169
		static global::System.Delegate GetOnActivityStarted_Landroid_app_Activity_Handler ()
		{
			if (cb_onActivityStarted_Landroid_app_Activity_ == null)
				cb_onActivityStarted_Landroid_app_Activity_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_OnActivityStarted_Landroid_app_Activity_);
			return cb_onActivityStarted_Landroid_app_Activity_;
		}

		/// <summary>
		/// Receives onActivityStarted from Java and forwards the wrapped activity to
		/// OnActivityStarted, so overrides see it.
		/// </summary>
		static void n_OnActivityStarted_Landroid_app_Activity_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityStarted (p0);
		}
		#pragma warning restore 0169

		static nint id_onActivityStarted_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute ("onActivityStarted", "(Landroid/app/Activity;)V", "GetOnActivityStarted_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnActivityStarted (global::Android.App.Activity? p0)
		{
			if (id_onActivityStarted_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityStarted_Landroid_app_Activity_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityStarted", "(Landroid/app/Activity;)V");
			// The single activity argument is packed into a one-element JValue buffer on the
			// stack.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityStarted_Landroid_app_Activity_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityStarted", "(Landroid/app/Activity;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for onActivityStopped, the last of the seven callbacks.
		/// </summary>
		private static global::System.Delegate? cb_onActivityStopped_Landroid_app_Activity_;
		#pragma warning disable 0169
		/// <summary>
		/// Handler named in OnActivityStopped's RegisterAttribute; it returns the cached delegate
		/// after the first call.
		/// </summary>
		static global::System.Delegate GetOnActivityStopped_Landroid_app_Activity_Handler ()
		{
			if (cb_onActivityStopped_Landroid_app_Activity_ == null)
				cb_onActivityStopped_Landroid_app_Activity_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<nint, nint, nint>) n_OnActivityStopped_Landroid_app_Activity_);
			return cb_onActivityStopped_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-side entry for onActivityStopped; neither wrapper takes ownership of the references
		/// Java passed in.
		/// </summary>
		static void n_OnActivityStopped_Landroid_app_Activity_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher? __this = global::Java.Lang.Object.GetObject<global::Org.Acra.Jraf.Android.Util.Activitylifecyclecallbackscompat.MainLifecycleDispatcher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityStopped (p0);
		}
		#pragma warning restore 0169

		static nint id_onActivityStopped_Landroid_app_Activity_;
		[global::Android.Runtime.RegisterAttribute ("onActivityStopped", "(Landroid/app/Activity;)V", "GetOnActivityStopped_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnActivityStopped (global::Android.App.Activity? p0)
		{
			if (id_onActivityStopped_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityStopped_Landroid_app_Activity_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onActivityStopped", "(Landroid/app/Activity;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// Virtual call for the exact type and nonvirtual call on ThresholdClass for
			// subclasses, as in the other six methods.
			if (((object) this).GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onActivityStopped_Landroid_app_Activity_, __args);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID (ThresholdClass, "onActivityStopped", "(Landroid/app/Activity;)V"), __args);
		}

    }
}
