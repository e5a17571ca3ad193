/*
 * Exposes a Java class of hit-type names to .NET through the Android JNI binding layer. The names
 * are C# compile-time string constants, so reading them never calls into Java. The Java class
 * handle is looked up by name on first use and cached in a static field, and the threshold
 * properties report that handle and this managed type to the Java.Lang.Object base.
 */
namespace Google.Analytics.Tracking {
	/// <summary>
	/// Register ties this type to the Java class name, and DoNotGenerateAcw=true tells the build
	/// not to generate an Android callable wrapper for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/HitTypes", DoNotGenerateAcw=true)]
	public class HitTypes : global::Java.Lang.Object {

		/// <summary>
		/// Starts as IntPtr.Zero and is filled in by FindClass through the ref argument, so later
		/// reads reuse the stored handle.
		/// </summary>
		internal static global::System.IntPtr java_class_handle;
		internal static global::System.IntPtr class_ref {
			get {
				// Passing the cache by ref lets FindClass store the handle it resolves there
				// instead of the caller storing it.
				return global::Android.Runtime.JNIEnv.FindClass ("com/google/analytics/tracking/android/HitTypes", ref java_class_handle);
			}
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HitTypes); }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer states whether this
		/// wrapper takes ownership of the JNI reference it is given.
		/// </summary>
		protected HitTypes (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='APP_VIEW']"
		[global::Android.Runtime.Register ("APP_VIEW")]
		public const string AppView = "appview";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='EVENT']"
		[global::Android.Runtime.Register ("EVENT")]
		public const string Event = "event";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='EXCEPTION']"
		[global::Android.Runtime.Register ("EXCEPTION")]
		public const string Exception = "exception";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='ITEM']"
		[global::Android.Runtime.Register ("ITEM")]
		public const string Item = "item";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='SOCIAL']"
		[global::Android.Runtime.Register ("SOCIAL")]
		public const string Social = "social";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='TIMING']"
		[global::Android.Runtime.Register ("TIMING")]
		public const string Timing = "timing";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='HitTypes']/field[@name='TRANSACTION']"
		[global::Android.Runtime.Register ("TRANSACTION")]
		public const string Transaction = "transaction";
	}
}
