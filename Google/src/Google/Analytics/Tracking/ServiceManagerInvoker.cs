/*
 * Forwards three ServiceManager calls from C# to a Java object over JNI. Each method looks up its
 * Java method ID on first use, caches it in a static field shared by every instance, and then
 * invokes it on this object's Handle. No state other than these cached IDs is kept, and the
 * methods can be called in any order.
 */
using System;
using Android.Runtime;

namespace Google.Analytics.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']"
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
	internal class ServiceManagerInvoker : global::Google.Analytics.Tracking.ServiceManager {
		/// <summary>
		/// Cached JNI method IDs, where IntPtr.Zero means the lookup has not happened yet.
		/// </summary>
		static IntPtr id_dispatchLocalHits;
		static IntPtr id_setForceLocalDispatch;
		static IntPtr id_setLocalDispatchPeriod_I;
		/// <summary>
		/// Wraps an existing Java reference, and transfer tells the base constructor how to treat
		/// ownership of that handle.
		/// </summary>
		public ServiceManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (ServiceManagerInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='dispatchLocalHits' and count(parameter)=0]"
		[Register ("dispatchLocalHits", "()V", "GetDispatchLocalHitsHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void DispatchLocalHits ()
		{
			// Resolves the ID against class_ref only on the first call, so later calls skip the
			// lookup.
			if (id_dispatchLocalHits == IntPtr.Zero)
				id_dispatchLocalHits = JNIEnv.GetMethodID (class_ref, "dispatchLocalHits", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_dispatchLocalHits);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='setForceLocalDispatch' and count(parameter)=0]"
		[Register ("setForceLocalDispatch", "()V", "GetSetForceLocalDispatchHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void SetForceLocalDispatch ()
		{
			if (id_setForceLocalDispatch == IntPtr.Zero)
				id_setForceLocalDispatch = JNIEnv.GetMethodID (class_ref, "setForceLocalDispatch", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_setForceLocalDispatch);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='setLocalDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLocalDispatchPeriod", "(I)V", "GetSetLocalDispatchPeriod_IHandler")]
		[Obsolete ("deprecated")]
		public override unsafe void SetLocalDispatchPeriod (int dispatchPeriodInSeconds)
		{
			// The "(I)V" signature must match a Java method that takes one int and returns void,
			// or the lookup finds no method.
			if (id_setLocalDispatchPeriod_I == IntPtr.Zero)
				id_setLocalDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setLocalDispatchPeriod", "(I)V");
			try {
				// Packs the single int argument into a one-element JValue array on the stack, so
				// passing 30 hands Java the int 30.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (dispatchPeriodInSeconds);
				JNIEnv.CallVoidMethod  (Handle, id_setLocalDispatchPeriod_I, __args);
			} finally {
			}
		}

	}

}
