/*
 * Exposes the Java class org/acra/ACRAConfiguration to .NET through JNI, with one managed member
 * for each Java getter or setter and one property for the header map. A managed call looks up a
 * JNI method ID once and caches it in a static id_ field. It then invokes the Java method on
 * Handle, using a virtual call when the runtime type is exactly this class and a nonvirtual call
 * on ThresholdClass for managed subclasses. Calls from Java go the other way: each cb_ delegate is
 * built lazily by its Get...Handler method and wraps an n_ method, which finds the managed peer,
 * converts the arguments, runs the virtual managed member and converts the result back. Every
 * lookup resolves against the shared class_ref.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Acra {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']"
	[global::Android.Runtime.Register ("org/acra/ACRAConfiguration", DoNotGenerateAcw=true)]
	public class ACRAConfiguration : global::Java.Lang.Object, global::Org.Acra.Annotation.IReportsCrashes, global::Java.Lang.Annotation.IAnnotation {
		/// <summary>
		/// Holds the JNI class reference that FindClass stores on the first read of class_ref;
		/// IntPtr.Zero means the class has not been looked up yet, and every later read reuses the
		/// stored value.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The Java class that the constructor ID and every instance method ID in this type are
		/// resolved against. Passing java_class_handle by ref lets FindClass cache its result, so
		/// the lookup by name only happens while the cache is still empty.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/acra/ACRAConfiguration", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for nonvirtual calls when the runtime type is a managed subclass;
		/// returning class_ref makes those calls run ACRAConfiguration's own Java implementation
		/// rather than a subclass's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance member. Equal means the object is exactly this
		/// type, so a plain virtual JNI call is made. Any subclass takes the nonvirtual path
		/// instead, so a managed override that calls its base is not routed back through Java into
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ACRAConfiguration); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected ACRAConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached JNI ID of the Java constructor that takes a ReportsCrashes argument; only the
		/// exact-type path of the public constructor fills and uses it.
		/// </summary>
		static IntPtr id_ctor_Lorg_acra_annotation_ReportsCrashes_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/constructor[@name='ACRAConfiguration' and count(parameter)=1 and parameter[1][@type='org.acra.annotation.ReportsCrashes']]"
		[Register (".ctor", "(Lorg/acra/annotation/ReportsCrashes;)V", "")]
		public unsafe ACRAConfiguration (global::Org.Acra.Annotation.IReportsCrashes p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this managed peer is only
			// being attached to it, so no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// One JValue slot per Java constructor parameter, held on the stack for the rest of
			// this constructor, which covers both create calls below.
			JValue* __args = stackalloc JValue [1];
			// p0 is passed as its Java reference, so the Java constructor receives the same
			// ReportsCrashes object the caller holds.
			__args [0] = new JValue (p0);
			// A managed subclass has its own Java class, so the object is created from GetType()
			// with the signature string rather than from class_ref. Using class_ref here would
			// build a plain ACRAConfiguration whose Java side knows nothing of the subclass's
			// overrides.
			if (GetType () != typeof (ACRAConfiguration)) {
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// peer with TransferLocalRef, so the wrapper owns that local reference from here
				// on.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/acra/annotation/ReportsCrashes;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after the handle is bound, so any call the
				// constructor makes into overridden members already finds this managed peer.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/acra/annotation/ReportsCrashes;)V", __args);
				// Returning here keeps the exact-type path below from creating a second Java
				// object.
				return;
			}

			// The constructor is looked up by the JNI name <init> and its signature on first use,
			// and later instances of the exact type reuse the cached ID.
			if (id_ctor_Lorg_acra_annotation_ReportsCrashes_ == IntPtr.Zero)
				id_ctor_Lorg_acra_annotation_ReportsCrashes_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/acra/annotation/ReportsCrashes;)V");
			// Same two-step creation as the subclass path, but against class_ref with the cached
			// constructor ID.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_acra_annotation_ReportsCrashes_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same stack argument buffer, which is still valid
			// because this method has not returned yet.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_acra_annotation_ReportsCrashes_, __args);
		}

		/// <summary>
		/// Delegate handed to Java so that Java calls to getHttpHeaders can reach a managed
		/// override. It stays null until GetGetHttpHeadersHandler first runs, then all instances
		/// share it.
		/// </summary>
		static Delegate cb_getHttpHeaders;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the HttpHeaders getter, so it
		/// is found by that name rather than called from this code; the two names must stay equal.
		/// </summary>
		static Delegate GetGetHttpHeadersHandler ()
		{
			// CreateDelegate wraps n_GetHttpHeaders for calls from Java. The Func shape (env,
			// this) to IntPtr matches the ()Ljava/util/Map; signature after the two leading JNI
			// arguments.
			if (cb_getHttpHeaders == null)
				cb_getHttpHeaders = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHttpHeaders);
			return cb_getHttpHeaders;
		}

		/// <summary>
		/// Entry point from Java: native__this is the Java object whose getHttpHeaders was called,
		/// and the result is a new local reference to a Java map.
		/// </summary>
		static IntPtr n_GetHttpHeaders (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller; GetObject only
			// finds or creates the managed peer for it.
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual HttpHeaders property, so a managed override is used, then copies
			// the dictionary into a Java map whose local reference becomes the Java return value.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.HttpHeaders);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached delegate for Java calls to setHttpHeaders, built on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_setHttpHeaders_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the HttpHeaders setter; it creates the
		/// delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetSetHttpHeaders_Ljava_util_Map_Handler ()
		{
			// The Action shape (env, this, map) matches (Ljava/util/Map;)V: one reference argument
			// and no result.
			if (cb_setHttpHeaders_Ljava_util_Map_ == null)
				cb_setHttpHeaders_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHttpHeaders_Ljava_util_Map_);
			return cb_setHttpHeaders_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed entry for setHttpHeaders; native_p0 refers to the caller's Java map and
		/// still belongs to the caller.
		/// </summary>
		static void n_SetHttpHeaders_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the Java map without taking its reference;
			// the cast gives the IDictionary<string,string> type that the property setter expects.
			global::System.Collections.Generic.IDictionary<string, string> p0 = (global::System.Collections.Generic.IDictionary<string, string>) JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property so that a managed override of the setter runs.
			__this.HttpHeaders = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java getter; IntPtr.Zero until the first exact-type read resolves it.
		/// </summary>
		static IntPtr id_getHttpHeaders;
		/// <summary>
		/// Method ID of the Java setter, cached the same way as the getter's but in its own field.
		/// </summary>
		static IntPtr id_setHttpHeaders_Ljava_util_Map_;
		/// <summary>
		/// Maps the Java getHttpHeaders and setHttpHeaders pair onto one property. The Register
		/// attribute on each accessor ties it to its Java method and to the handler Java uses to
		/// reach a managed override.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> HttpHeaders {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='getHttpHeaders' and count(parameter)=0]"
			[Register ("getHttpHeaders", "()Ljava/util/Map;", "GetGetHttpHeadersHandler")]
			get {
				// The ID is resolved against class_ref even when the runtime type is a subclass,
				// but only the exact-type branch below uses it.
				if (id_getHttpHeaders == IntPtr.Zero)
					id_getHttpHeaders = JNIEnv.GetMethodID (class_ref, "getHttpHeaders", "()Ljava/util/Map;");
				// Exact type: virtual call with the cached ID. Subclass: nonvirtual call on
				// ThresholdClass with a freshly looked-up ID, so ACRAConfiguration's Java body
				// runs. Either way TransferLocalRef gives the returned map reference to
				// FromJniHandle.
				if (GetType () == ThresholdType)
					return (global::System.Collections.Generic.IDictionary<string, string>) JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getHttpHeaders), JniHandleOwnership.TransferLocalRef);
				else
					return (global::System.Collections.Generic.IDictionary<string, string>) JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpHeaders", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Java overrides of setHttpHeaders reach managed code through the handler named in
			// this attribute.
			[Register ("setHttpHeaders", "(Ljava/util/Map;)V", "GetSetHttpHeaders_Ljava_util_Map_Handler")]
			set {
				// Resolves the setter ID once; later sets reuse it on the exact-type path.
				if (id_setHttpHeaders_Ljava_util_Map_ == IntPtr.Zero)
					id_setHttpHeaders_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setHttpHeaders", "(Ljava/util/Map;)V");
				// Copies value into a new Java map and returns a local reference owned by this
				// method; the finally block deletes it whatever the call does.
				IntPtr native_value = JavaDictionary<string, string>.ToLocalJniHandle (value);
				try {
					// One argument slot holding the map reference.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same exact-type versus subclass split as the getter; the subclass branch
					// looks up the setter ID again on every call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHttpHeaders_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHttpHeaders", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Deleting in finally releases the map's local reference even when the Java
					// call throws, so repeated sets do not keep local references alive.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to additionalDropBoxTags, created on first request and then
		/// shared by all instances.
		/// </summary>
		static Delegate cb_additionalDropBoxTags;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of AdditionalDropBoxTags; it is looked up by
		/// that name, so the two strings must match.
		/// </summary>
		static Delegate GetAdditionalDropBoxTagsHandler ()
		{
			// The Func shape (env, this) to IntPtr fits ()[Ljava/lang/String;, whose array result
			// crosses JNI as a reference.
			if (cb_additionalDropBoxTags == null)
				cb_additionalDropBoxTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AdditionalDropBoxTags);
			return cb_additionalDropBoxTags;
		}

		/// <summary>
		/// Java-to-managed entry that runs the virtual AdditionalDropBoxTags, so a subclass
		/// override supplies the tags.
		/// </summary>
		static IntPtr n_AdditionalDropBoxTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed string array into a new Java String[] and returns its
			// local reference as the Java result.
			return JNIEnv.NewArray (__this.AdditionalDropBoxTags ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of additionalDropBoxTags; zero until the first exact-type call resolves it.
		/// </summary>
		static IntPtr id_additionalDropBoxTags;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='additionalDropBoxTags' and count(parameter)=0]"
		[Register ("additionalDropBoxTags", "()[Ljava/lang/String;", "GetAdditionalDropBoxTagsHandler")]
		public virtual unsafe string[] AdditionalDropBoxTags ()
		{
			if (id_additionalDropBoxTags == IntPtr.Zero)
				id_additionalDropBoxTags = JNIEnv.GetMethodID (class_ref, "additionalDropBoxTags", "()[Ljava/lang/String;");
			// TransferLocalRef gives GetArray ownership of the returned array reference while it
			// copies the elements into a new string[].
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_additionalDropBoxTags), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "additionalDropBoxTags", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Holds the delegate that lets Java reach managed overrides of
		/// additionalSharedPreferences; null until its handler first runs.
		/// </summary>
		static Delegate cb_additionalSharedPreferences;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on its first call and returns the cached instance on every later
		/// call.
		/// </summary>
		static Delegate GetAdditionalSharedPreferencesHandler ()
		{
			if (cb_additionalSharedPreferences == null)
				cb_additionalSharedPreferences = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AdditionalSharedPreferences);
			return cb_additionalSharedPreferences;
		}

		/// <summary>
		/// Resolves the managed peer of the calling Java object, then turns its string[] result
		/// into a Java String[].
		/// </summary>
		static IntPtr n_AdditionalSharedPreferences (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The array returned to Java is a fresh local reference created by NewArray.
			return JNIEnv.NewArray (__this.AdditionalSharedPreferences ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of additionalSharedPreferences; the subclass branch below looks up its own ID
		/// on each call instead of using this one.
		/// </summary>
		static IntPtr id_additionalSharedPreferences;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='additionalSharedPreferences' and count(parameter)=0]"
		[Register ("additionalSharedPreferences", "()[Ljava/lang/String;", "GetAdditionalSharedPreferencesHandler")]
		public virtual unsafe string[] AdditionalSharedPreferences ()
		{
			if (id_additionalSharedPreferences == IntPtr.Zero)
				id_additionalSharedPreferences = JNIEnv.GetMethodID (class_ref, "additionalSharedPreferences", "()[Ljava/lang/String;");
			// A virtual call happens only when the object is exactly ACRAConfiguration; otherwise
			// the nonvirtual call keeps a subclass override that calls base from looping back into
			// itself.
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_additionalSharedPreferences), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "additionalSharedPreferences", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate for Java calls to annotationType, created lazily by the handler below.
		/// </summary>
		static Delegate cb_annotationType;
#pragma warning disable 0169
		/// <summary>
		/// Connector for AnnotationType, named in its Register attribute; it caches the delegate on
		/// first use.
		/// </summary>
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		/// <summary>
		/// Java-to-managed entry for annotationType; it returns a reference to the Class object
		/// that the managed member reports.
		/// </summary>
		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference to the Java Class behind the
			// returned wrapper, and Java receives that reference as the result.
			return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of annotationType, cached on first use.
		/// </summary>
		static IntPtr id_annotationType;
		// Metadata.xml XPath interface reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='annotationType' and count(parameter)=0]"
		[Register ("annotationType", "()Ljava/lang/Class;", "GetAnnotationTypeHandler")]
		public virtual unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// GetObject takes the returned local reference with TransferLocalRef and yields the
			// managed Class peer for it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "annotationType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to applicationLogFile, created on first request.
		/// </summary>
		static Delegate cb_applicationLogFile;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ApplicationLogFile; the Register attribute names it, so renaming it breaks
		/// the route from Java.
		/// </summary>
		static Delegate GetApplicationLogFileHandler ()
		{
			if (cb_applicationLogFile == null)
				cb_applicationLogFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ApplicationLogFile);
			return cb_applicationLogFile;
		}

		/// <summary>
		/// Java-to-managed entry for applicationLogFile; the managed string is turned into a new
		/// Java string for the caller.
		/// </summary>
		static IntPtr n_ApplicationLogFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the java.lang.String local reference returned to Java.
			return JNIEnv.NewString (__this.ApplicationLogFile ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of applicationLogFile, resolved once on the exact-type path.
		/// </summary>
		static IntPtr id_applicationLogFile;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='applicationLogFile' and count(parameter)=0]"
		[Register ("applicationLogFile", "()Ljava/lang/String;", "GetApplicationLogFileHandler")]
		public virtual unsafe string ApplicationLogFile ()
		{
			if (id_applicationLogFile == IntPtr.Zero)
				id_applicationLogFile = JNIEnv.GetMethodID (class_ref, "applicationLogFile", "()Ljava/lang/String;");
			// GetString with TransferLocalRef converts the returned java.lang.String and takes its
			// local reference, so this method needs no separate delete.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_applicationLogFile), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applicationLogFile", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to applicationLogFileLines; its type returns int because the
		/// Java method returns int.
		/// </summary>
		static Delegate cb_applicationLogFileLines;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape (env, this) to int matches ()I; primitives cross JNI by value.
		/// </summary>
		static Delegate GetApplicationLogFileLinesHandler ()
		{
			if (cb_applicationLogFileLines == null)
				cb_applicationLogFileLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ApplicationLogFileLines);
			return cb_applicationLogFileLines;
		}

		/// <summary>
		/// Returns the managed value straight to Java; no JNI reference is created for a primitive.
		/// </summary>
		static int n_ApplicationLogFileLines (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ApplicationLogFileLines ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of applicationLogFileLines, cached on first use.
		/// </summary>
		static IntPtr id_applicationLogFileLines;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='applicationLogFileLines' and count(parameter)=0]"
		[Register ("applicationLogFileLines", "()I", "GetApplicationLogFileLinesHandler")]
		public virtual unsafe int ApplicationLogFileLines ()
		{
			if (id_applicationLogFileLines == IntPtr.Zero)
				id_applicationLogFileLines = JNIEnv.GetMethodID (class_ref, "applicationLogFileLines", "()I");
			// Exact type uses the cached ID; a subclass gets a nonvirtual call with an ID looked
			// up again on each call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_applicationLogFileLines);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applicationLogFileLines", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to connectionTimeout, created lazily.
		/// </summary>
		static Delegate cb_connectionTimeout;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of ConnectionTimeout.
		/// </summary>
		static Delegate GetConnectionTimeoutHandler ()
		{
			if (cb_connectionTimeout == null)
				cb_connectionTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ConnectionTimeout);
			return cb_connectionTimeout;
		}

		/// <summary>
		/// Java-to-managed entry; the managed int is passed back by value.
		/// </summary>
		static int n_ConnectionTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionTimeout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of connectionTimeout, cached on first use.
		/// </summary>
		static IntPtr id_connectionTimeout;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='connectionTimeout' and count(parameter)=0]"
		[Register ("connectionTimeout", "()I", "GetConnectionTimeoutHandler")]
		public virtual unsafe int ConnectionTimeout ()
		{
			if (id_connectionTimeout == IntPtr.Zero)
				id_connectionTimeout = JNIEnv.GetMethodID (class_ref, "connectionTimeout", "()I");
			// Virtual or nonvirtual dispatch is picked by the runtime type, as in every instance
			// member.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_connectionTimeout);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "connectionTimeout", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to customReportContent, built on first request.
		/// </summary>
		static Delegate cb_customReportContent;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CustomReportContent; the delegate returns a reference to an array.
		/// </summary>
		static Delegate GetCustomReportContentHandler ()
		{
			if (cb_customReportContent == null)
				cb_customReportContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CustomReportContent);
			return cb_customReportContent;
		}

		/// <summary>
		/// Java-to-managed entry; it turns the managed ReportField[] into a Java array for the
		/// caller.
		/// </summary>
		static IntPtr n_CustomReportContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The generic NewArray<ReportField> builds a Java array of org.acra.ReportField from
			// the Java objects behind the managed elements.
			return JNIEnv.NewArray<global::Org.Acra.ReportField> (__this.CustomReportContent ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of customReportContent, cached on first use.
		/// </summary>
		static IntPtr id_customReportContent;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='customReportContent' and count(parameter)=0]"
		[Register ("customReportContent", "()[Lorg/acra/ReportField;", "GetCustomReportContentHandler")]
		public virtual unsafe global::Org.Acra.ReportField[] CustomReportContent ()
		{
			if (id_customReportContent == IntPtr.Zero)
				id_customReportContent = JNIEnv.GetMethodID (class_ref, "customReportContent", "()[Lorg/acra/ReportField;");
			// Passing typeof(ReportField) tells GetArray which managed element type to create for
			// each Java element.
			if (GetType () == ThresholdType)
				return (global::Org.Acra.ReportField[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_customReportContent), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Acra.ReportField));
			else
				return (global::Org.Acra.ReportField[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "customReportContent", "()[Lorg/acra/ReportField;")), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Acra.ReportField));
		}

		/// <summary>
		/// Delegate for Java calls to deleteOldUnsentReportsOnApplicationStart, created lazily.
		/// </summary>
		static Delegate cb_deleteOldUnsentReportsOnApplicationStart;
#pragma warning disable 0169
		/// <summary>
		/// The Func shape ending in bool matches the ()Z signature.
		/// </summary>
		static Delegate GetDeleteOldUnsentReportsOnApplicationStartHandler ()
		{
			if (cb_deleteOldUnsentReportsOnApplicationStart == null)
				cb_deleteOldUnsentReportsOnApplicationStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeleteOldUnsentReportsOnApplicationStart);
			return cb_deleteOldUnsentReportsOnApplicationStart;
		}

		/// <summary>
		/// Java-to-managed entry; the bool result goes back to Java by value.
		/// </summary>
		static bool n_DeleteOldUnsentReportsOnApplicationStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteOldUnsentReportsOnApplicationStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of deleteOldUnsentReportsOnApplicationStart, cached on first use.
		/// </summary>
		static IntPtr id_deleteOldUnsentReportsOnApplicationStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='deleteOldUnsentReportsOnApplicationStart' and count(parameter)=0]"
		[Register ("deleteOldUnsentReportsOnApplicationStart", "()Z", "GetDeleteOldUnsentReportsOnApplicationStartHandler")]
		public virtual unsafe bool DeleteOldUnsentReportsOnApplicationStart ()
		{
			if (id_deleteOldUnsentReportsOnApplicationStart == IntPtr.Zero)
				id_deleteOldUnsentReportsOnApplicationStart = JNIEnv.GetMethodID (class_ref, "deleteOldUnsentReportsOnApplicationStart", "()Z");
			// CallBooleanMethod converts the Java boolean result to a .NET bool.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deleteOldUnsentReportsOnApplicationStart);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteOldUnsentReportsOnApplicationStart", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to deleteUnapprovedReportsOnApplicationStart, created on first
		/// request.
		/// </summary>
		static Delegate cb_deleteUnapprovedReportsOnApplicationStart;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of DeleteUnapprovedReportsOnApplicationStart.
		/// </summary>
		static Delegate GetDeleteUnapprovedReportsOnApplicationStartHandler ()
		{
			if (cb_deleteUnapprovedReportsOnApplicationStart == null)
				cb_deleteUnapprovedReportsOnApplicationStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeleteUnapprovedReportsOnApplicationStart);
			return cb_deleteUnapprovedReportsOnApplicationStart;
		}

		/// <summary>
		/// Java-to-managed entry; it runs the virtual member so a subclass override decides the
		/// value.
		/// </summary>
		static bool n_DeleteUnapprovedReportsOnApplicationStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteUnapprovedReportsOnApplicationStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of deleteUnapprovedReportsOnApplicationStart, cached on first use.
		/// </summary>
		static IntPtr id_deleteUnapprovedReportsOnApplicationStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='deleteUnapprovedReportsOnApplicationStart' and count(parameter)=0]"
		[Register ("deleteUnapprovedReportsOnApplicationStart", "()Z", "GetDeleteUnapprovedReportsOnApplicationStartHandler")]
		public virtual unsafe bool DeleteUnapprovedReportsOnApplicationStart ()
		{
			if (id_deleteUnapprovedReportsOnApplicationStart == IntPtr.Zero)
				id_deleteUnapprovedReportsOnApplicationStart = JNIEnv.GetMethodID (class_ref, "deleteUnapprovedReportsOnApplicationStart", "()Z");
			// Exact type calls virtually with the cached ID; a subclass calls ACRAConfiguration's
			// Java body nonvirtually.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_deleteUnapprovedReportsOnApplicationStart);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteUnapprovedReportsOnApplicationStart", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to disableSSLCertValidation, created lazily.
		/// </summary>
		static Delegate cb_disableSSLCertValidation;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DisableSSLCertValidation, named in its Register attribute.
		/// </summary>
		static Delegate GetDisableSSLCertValidationHandler ()
		{
			if (cb_disableSSLCertValidation == null)
				cb_disableSSLCertValidation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DisableSSLCertValidation);
			return cb_disableSSLCertValidation;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed bool by value.
		/// </summary>
		static bool n_DisableSSLCertValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DisableSSLCertValidation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of disableSSLCertValidation, cached on first use.
		/// </summary>
		static IntPtr id_disableSSLCertValidation;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='disableSSLCertValidation' and count(parameter)=0]"
		[Register ("disableSSLCertValidation", "()Z", "GetDisableSSLCertValidationHandler")]
		public virtual unsafe bool DisableSSLCertValidation ()
		{
			if (id_disableSSLCertValidation == IntPtr.Zero)
				id_disableSSLCertValidation = JNIEnv.GetMethodID (class_ref, "disableSSLCertValidation", "()Z");
			// CallBooleanMethod on the exact type, CallNonvirtualBooleanMethod on ThresholdClass
			// for a subclass.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_disableSSLCertValidation);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disableSSLCertValidation", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to dropboxCollectionMinutes, built on first request.
		/// </summary>
		static Delegate cb_dropboxCollectionMinutes;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DropboxCollectionMinutes; the int-returning Func matches ()I.
		/// </summary>
		static Delegate GetDropboxCollectionMinutesHandler ()
		{
			if (cb_dropboxCollectionMinutes == null)
				cb_dropboxCollectionMinutes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DropboxCollectionMinutes);
			return cb_dropboxCollectionMinutes;
		}

		/// <summary>
		/// Java-to-managed entry; the int result needs no JNI reference.
		/// </summary>
		static int n_DropboxCollectionMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DropboxCollectionMinutes ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of dropboxCollectionMinutes, cached on first use.
		/// </summary>
		static IntPtr id_dropboxCollectionMinutes;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='dropboxCollectionMinutes' and count(parameter)=0]"
		[Register ("dropboxCollectionMinutes", "()I", "GetDropboxCollectionMinutesHandler")]
		public virtual unsafe int DropboxCollectionMinutes ()
		{
			if (id_dropboxCollectionMinutes == IntPtr.Zero)
				id_dropboxCollectionMinutes = JNIEnv.GetMethodID (class_ref, "dropboxCollectionMinutes", "()I");
			// The subclass branch resolves the method ID on ThresholdClass again on every call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_dropboxCollectionMinutes);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dropboxCollectionMinutes", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to excludeMatchingSettingsKeys, created lazily.
		/// </summary>
		static Delegate cb_excludeMatchingSettingsKeys;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ExcludeMatchingSettingsKeys.
		/// </summary>
		static Delegate GetExcludeMatchingSettingsKeysHandler ()
		{
			if (cb_excludeMatchingSettingsKeys == null)
				cb_excludeMatchingSettingsKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExcludeMatchingSettingsKeys);
			return cb_excludeMatchingSettingsKeys;
		}

		/// <summary>
		/// Java-to-managed entry that turns the managed string[] into a Java String[].
		/// </summary>
		static IntPtr n_ExcludeMatchingSettingsKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray allocates the Java array and returns its local reference as the Java
			// result.
			return JNIEnv.NewArray (__this.ExcludeMatchingSettingsKeys ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of excludeMatchingSettingsKeys, cached on first use.
		/// </summary>
		static IntPtr id_excludeMatchingSettingsKeys;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='excludeMatchingSettingsKeys' and count(parameter)=0]"
		[Register ("excludeMatchingSettingsKeys", "()[Ljava/lang/String;", "GetExcludeMatchingSettingsKeysHandler")]
		public virtual unsafe string[] ExcludeMatchingSettingsKeys ()
		{
			if (id_excludeMatchingSettingsKeys == IntPtr.Zero)
				id_excludeMatchingSettingsKeys = JNIEnv.GetMethodID (class_ref, "excludeMatchingSettingsKeys", "()[Ljava/lang/String;");
			// TransferLocalRef hands the array reference to GetArray, which copies each element
			// into the new string[].
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_excludeMatchingSettingsKeys), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "excludeMatchingSettingsKeys", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate for Java calls to excludeMatchingSharedPreferencesKeys, built on first request.
		/// </summary>
		static Delegate cb_excludeMatchingSharedPreferencesKeys;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ExcludeMatchingSharedPreferencesKeys; the delegate returns an array
		/// reference.
		/// </summary>
		static Delegate GetExcludeMatchingSharedPreferencesKeysHandler ()
		{
			if (cb_excludeMatchingSharedPreferencesKeys == null)
				cb_excludeMatchingSharedPreferencesKeys = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExcludeMatchingSharedPreferencesKeys);
			return cb_excludeMatchingSharedPreferencesKeys;
		}

		/// <summary>
		/// Java-to-managed entry; runs the virtual member and converts its string[] for Java.
		/// </summary>
		static IntPtr n_ExcludeMatchingSharedPreferencesKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The String[] local reference created here is what the Java caller receives.
			return JNIEnv.NewArray (__this.ExcludeMatchingSharedPreferencesKeys ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of excludeMatchingSharedPreferencesKeys, cached on first use.
		/// </summary>
		static IntPtr id_excludeMatchingSharedPreferencesKeys;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='excludeMatchingSharedPreferencesKeys' and count(parameter)=0]"
		[Register ("excludeMatchingSharedPreferencesKeys", "()[Ljava/lang/String;", "GetExcludeMatchingSharedPreferencesKeysHandler")]
		public virtual unsafe string[] ExcludeMatchingSharedPreferencesKeys ()
		{
			if (id_excludeMatchingSharedPreferencesKeys == IntPtr.Zero)
				id_excludeMatchingSharedPreferencesKeys = JNIEnv.GetMethodID (class_ref, "excludeMatchingSharedPreferencesKeys", "()[Ljava/lang/String;");
			// Exact type uses the cached ID; a subclass uses a nonvirtual call with a fresh
			// lookup.
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_excludeMatchingSharedPreferencesKeys), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "excludeMatchingSharedPreferencesKeys", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate for Java calls to forceCloseDialogAfterToast, created lazily.
		/// </summary>
		static Delegate cb_forceCloseDialogAfterToast;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of ForceCloseDialogAfterToast.
		/// </summary>
		static Delegate GetForceCloseDialogAfterToastHandler ()
		{
			if (cb_forceCloseDialogAfterToast == null)
				cb_forceCloseDialogAfterToast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ForceCloseDialogAfterToast);
			return cb_forceCloseDialogAfterToast;
		}

		/// <summary>
		/// Java-to-managed entry; the bool goes back by value.
		/// </summary>
		static bool n_ForceCloseDialogAfterToast (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForceCloseDialogAfterToast ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of forceCloseDialogAfterToast, cached on first use.
		/// </summary>
		static IntPtr id_forceCloseDialogAfterToast;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='forceCloseDialogAfterToast' and count(parameter)=0]"
		[Register ("forceCloseDialogAfterToast", "()Z", "GetForceCloseDialogAfterToastHandler")]
		public virtual unsafe bool ForceCloseDialogAfterToast ()
		{
			if (id_forceCloseDialogAfterToast == IntPtr.Zero)
				id_forceCloseDialogAfterToast = JNIEnv.GetMethodID (class_ref, "forceCloseDialogAfterToast", "()Z");
			// Dispatch follows the exact-type versus subclass rule shared by all instance members.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_forceCloseDialogAfterToast);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "forceCloseDialogAfterToast", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to formKey, created on first request.
		/// </summary>
		static Delegate cb_formKey;
#pragma warning disable 0169
		/// <summary>
		/// Connector for FormKey, named in its Register attribute.
		/// </summary>
		static Delegate GetFormKeyHandler ()
		{
			if (cb_formKey == null)
				cb_formKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormKey);
			return cb_formKey;
		}

		/// <summary>
		/// Java-to-managed entry that converts the managed string into a new Java string.
		/// </summary>
		static IntPtr n_FormKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The java.lang.String local reference from NewString is the value returned to Java.
			return JNIEnv.NewString (__this.FormKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of formKey, cached on first use.
		/// </summary>
		static IntPtr id_formKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='formKey' and count(parameter)=0]"
		[Register ("formKey", "()Ljava/lang/String;", "GetFormKeyHandler")]
		public virtual unsafe string FormKey ()
		{
			if (id_formKey == IntPtr.Zero)
				id_formKey = JNIEnv.GetMethodID (class_ref, "formKey", "()Ljava/lang/String;");
			// GetString takes the returned local reference with TransferLocalRef while converting
			// it.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formKey), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to formUri, built lazily.
		/// </summary>
		static Delegate cb_formUri;
#pragma warning disable 0169
		/// <summary>
		/// Connector for FormUri; the Register attribute on FormUri names it.
		/// </summary>
		static Delegate GetFormUriHandler ()
		{
			if (cb_formUri == null)
				cb_formUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUri);
			return cb_formUri;
		}

		/// <summary>
		/// Java-to-managed entry for formUri; it returns a new Java string built from the managed
		/// value.
		/// </summary>
		static IntPtr n_FormUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the local reference handed back to Java.
			return JNIEnv.NewString (__this.FormUri ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of formUri, cached on first use.
		/// </summary>
		static IntPtr id_formUri;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='formUri' and count(parameter)=0]"
		[Register ("formUri", "()Ljava/lang/String;", "GetFormUriHandler")]
		public virtual unsafe string FormUri ()
		{
			if (id_formUri == IntPtr.Zero)
				id_formUri = JNIEnv.GetMethodID (class_ref, "formUri", "()Ljava/lang/String;");
			// Exact type: virtual call with the cached ID; subclass: nonvirtual call with a fresh
			// lookup on ThresholdClass.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUri), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formUri", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to formUriBasicAuthLogin, created on first request.
		/// </summary>
		static Delegate cb_formUriBasicAuthLogin;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of FormUriBasicAuthLogin.
		/// </summary>
		static Delegate GetFormUriBasicAuthLoginHandler ()
		{
			if (cb_formUriBasicAuthLogin == null)
				cb_formUriBasicAuthLogin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUriBasicAuthLogin);
			return cb_formUriBasicAuthLogin;
		}

		/// <summary>
		/// Java-to-managed entry returning a new Java string for the login value.
		/// </summary>
		static IntPtr n_FormUriBasicAuthLogin (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string crosses back to Java as a fresh local reference from NewString.
			return JNIEnv.NewString (__this.FormUriBasicAuthLogin ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of formUriBasicAuthLogin, cached on first use.
		/// </summary>
		static IntPtr id_formUriBasicAuthLogin;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='formUriBasicAuthLogin' and count(parameter)=0]"
		[Register ("formUriBasicAuthLogin", "()Ljava/lang/String;", "GetFormUriBasicAuthLoginHandler")]
		public virtual unsafe string FormUriBasicAuthLogin ()
		{
			if (id_formUriBasicAuthLogin == IntPtr.Zero)
				id_formUriBasicAuthLogin = JNIEnv.GetMethodID (class_ref, "formUriBasicAuthLogin", "()Ljava/lang/String;");
			// The returned reference is transferred to GetString, so it is not deleted separately
			// here.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUriBasicAuthLogin), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formUriBasicAuthLogin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to formUriBasicAuthPassword, built lazily.
		/// </summary>
		static Delegate cb_formUriBasicAuthPassword;
#pragma warning disable 0169
		/// <summary>
		/// Connector for FormUriBasicAuthPassword, named in its Register attribute.
		/// </summary>
		static Delegate GetFormUriBasicAuthPasswordHandler ()
		{
			if (cb_formUriBasicAuthPassword == null)
				cb_formUriBasicAuthPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormUriBasicAuthPassword);
			return cb_formUriBasicAuthPassword;
		}

		/// <summary>
		/// Java-to-managed entry; the managed string becomes a new Java string for the caller.
		/// </summary>
		static IntPtr n_FormUriBasicAuthPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString allocates the java.lang.String returned to Java.
			return JNIEnv.NewString (__this.FormUriBasicAuthPassword ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of formUriBasicAuthPassword, cached on first use.
		/// </summary>
		static IntPtr id_formUriBasicAuthPassword;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='formUriBasicAuthPassword' and count(parameter)=0]"
		[Register ("formUriBasicAuthPassword", "()Ljava/lang/String;", "GetFormUriBasicAuthPasswordHandler")]
		public virtual unsafe string FormUriBasicAuthPassword ()
		{
			if (id_formUriBasicAuthPassword == IntPtr.Zero)
				id_formUriBasicAuthPassword = JNIEnv.GetMethodID (class_ref, "formUriBasicAuthPassword", "()Ljava/lang/String;");
			// Virtual or nonvirtual dispatch depends on whether the runtime type is exactly
			// ACRAConfiguration.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_formUriBasicAuthPassword), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formUriBasicAuthPassword", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to googleFormUrlFormat, created on first request.
		/// </summary>
		static Delegate cb_googleFormUrlFormat;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GoogleFormUrlFormat; the Register attribute on that method names it.
		/// </summary>
		static Delegate GetGoogleFormUrlFormatHandler ()
		{
			if (cb_googleFormUrlFormat == null)
				cb_googleFormUrlFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GoogleFormUrlFormat);
			return cb_googleFormUrlFormat;
		}

		/// <summary>
		/// Java-to-managed entry returning a new Java string.
		/// </summary>
		static IntPtr n_GoogleFormUrlFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted with NewString before it returns to Java.
			return JNIEnv.NewString (__this.GoogleFormUrlFormat ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of googleFormUrlFormat, cached on first use.
		/// </summary>
		static IntPtr id_googleFormUrlFormat;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='googleFormUrlFormat' and count(parameter)=0]"
		[Register ("googleFormUrlFormat", "()Ljava/lang/String;", "GetGoogleFormUrlFormatHandler")]
		public virtual unsafe string GoogleFormUrlFormat ()
		{
			if (id_googleFormUrlFormat == IntPtr.Zero)
				id_googleFormUrlFormat = JNIEnv.GetMethodID (class_ref, "googleFormUrlFormat", "()Ljava/lang/String;");
			// GetString with TransferLocalRef takes over the returned reference during conversion.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_googleFormUrlFormat), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "googleFormUrlFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to httpMethod, built lazily.
		/// </summary>
		static Delegate cb_httpMethod;
#pragma warning disable 0169
		/// <summary>
		/// Connector for HttpMethod, named in its Register attribute; the result is an object
		/// reference.
		/// </summary>
		static Delegate GetHttpMethodHandler ()
		{
			if (cb_httpMethod == null)
				cb_httpMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_HttpMethod);
			return cb_httpMethod;
		}

		/// <summary>
		/// Java-to-managed entry that returns a reference to the Java HttpSender$Method behind the
		/// managed result.
		/// </summary>
		static IntPtr n_HttpMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned object's Java
			// side.
			return JNIEnv.ToLocalJniHandle (__this.HttpMethod ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of httpMethod, cached on first use.
		/// </summary>
		static IntPtr id_httpMethod;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='httpMethod' and count(parameter)=0]"
		[Register ("httpMethod", "()Lorg/acra/sender/HttpSender$Method;", "GetHttpMethodHandler")]
		public virtual unsafe global::Org.Acra.Sender.HttpSender.Method HttpMethod ()
		{
			if (id_httpMethod == IntPtr.Zero)
				id_httpMethod = JNIEnv.GetMethodID (class_ref, "httpMethod", "()Lorg/acra/sender/HttpSender$Method;");
			// GetObject takes the returned reference with TransferLocalRef and yields the managed
			// peer of type HttpSender.Method.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Method> (JNIEnv.CallObjectMethod  (Handle, id_httpMethod), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Method> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "httpMethod", "()Lorg/acra/sender/HttpSender$Method;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to includeDropBoxSystemTags, created on first request.
		/// </summary>
		static Delegate cb_includeDropBoxSystemTags;
#pragma warning disable 0169
		/// <summary>
		/// Connector for IncludeDropBoxSystemTags; the bool result matches ()Z.
		/// </summary>
		static Delegate GetIncludeDropBoxSystemTagsHandler ()
		{
			if (cb_includeDropBoxSystemTags == null)
				cb_includeDropBoxSystemTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IncludeDropBoxSystemTags);
			return cb_includeDropBoxSystemTags;
		}

		/// <summary>
		/// Java-to-managed entry; the bool goes back by value.
		/// </summary>
		static bool n_IncludeDropBoxSystemTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IncludeDropBoxSystemTags ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of includeDropBoxSystemTags, cached on first use.
		/// </summary>
		static IntPtr id_includeDropBoxSystemTags;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='includeDropBoxSystemTags' and count(parameter)=0]"
		[Register ("includeDropBoxSystemTags", "()Z", "GetIncludeDropBoxSystemTagsHandler")]
		public virtual unsafe bool IncludeDropBoxSystemTags ()
		{
			if (id_includeDropBoxSystemTags == IntPtr.Zero)
				id_includeDropBoxSystemTags = JNIEnv.GetMethodID (class_ref, "includeDropBoxSystemTags", "()Z");
			// Exact type calls virtually; a subclass calls the ACRAConfiguration Java body
			// nonvirtually.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_includeDropBoxSystemTags);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "includeDropBoxSystemTags", "()Z"));
		}

		/// <summary>
		/// Static method ID of isNull, resolved once against class_ref.
		/// </summary>
		static IntPtr id_isNull_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='isNull' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isNull", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsNull (string p0)
		{
			if (id_isNull_Ljava_lang_String_ == IntPtr.Zero)
				id_isNull_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isNull", "(Ljava/lang/String;)Z");
			// Creates a Java string local reference for p0; the finally block deletes it whether
			// the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The single argument slot holds the string reference.
				__args [0] = new JValue (native_p0);
				// The result is stored before the finally block runs DeleteLocalRef, so the
				// deletion happens after the call has finished.
				bool __result = JNIEnv.CallStaticBooleanMethod (class_ref, id_isNull_Ljava_lang_String_, __args);
				return __result;
			} finally {
				// Releases the argument's local reference; without this each call would leave one
				// behind until the current JNI frame ended.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to logcatArguments, created lazily.
		/// </summary>
		static Delegate cb_logcatArguments;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of LogcatArguments.
		/// </summary>
		static Delegate GetLogcatArgumentsHandler ()
		{
			if (cb_logcatArguments == null)
				cb_logcatArguments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LogcatArguments);
			return cb_logcatArguments;
		}

		/// <summary>
		/// Java-to-managed entry converting the managed string[] into a Java String[].
		/// </summary>
		static IntPtr n_LogcatArguments (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray produces the array reference returned to Java.
			return JNIEnv.NewArray (__this.LogcatArguments ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of logcatArguments, cached on first use.
		/// </summary>
		static IntPtr id_logcatArguments;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='logcatArguments' and count(parameter)=0]"
		[Register ("logcatArguments", "()[Ljava/lang/String;", "GetLogcatArgumentsHandler")]
		public virtual unsafe string[] LogcatArguments ()
		{
			if (id_logcatArguments == IntPtr.Zero)
				id_logcatArguments = JNIEnv.GetMethodID (class_ref, "logcatArguments", "()[Ljava/lang/String;");
			// TransferLocalRef gives GetArray the returned array reference while it copies the
			// elements.
			if (GetType () == ThresholdType)
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_logcatArguments), JniHandleOwnership.TransferLocalRef, typeof (string));
			else
				return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logcatArguments", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate for Java calls to logcatFilterByPid, built on first request.
		/// </summary>
		static Delegate cb_logcatFilterByPid;
#pragma warning disable 0169
		/// <summary>
		/// Connector for LogcatFilterByPid, named in its Register attribute.
		/// </summary>
		static Delegate GetLogcatFilterByPidHandler ()
		{
			if (cb_logcatFilterByPid == null)
				cb_logcatFilterByPid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_LogcatFilterByPid);
			return cb_logcatFilterByPid;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed bool by value.
		/// </summary>
		static bool n_LogcatFilterByPid (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogcatFilterByPid ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of logcatFilterByPid, cached on first use.
		/// </summary>
		static IntPtr id_logcatFilterByPid;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='logcatFilterByPid' and count(parameter)=0]"
		[Register ("logcatFilterByPid", "()Z", "GetLogcatFilterByPidHandler")]
		public virtual unsafe bool LogcatFilterByPid ()
		{
			if (id_logcatFilterByPid == IntPtr.Zero)
				id_logcatFilterByPid = JNIEnv.GetMethodID (class_ref, "logcatFilterByPid", "()Z");
			// Same exact-type versus subclass dispatch as the other members.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_logcatFilterByPid);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logcatFilterByPid", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to mailTo, created lazily.
		/// </summary>
		static Delegate cb_mailTo;
#pragma warning disable 0169
		/// <summary>
		/// Connector for MailTo; the Register attribute of MailTo names it.
		/// </summary>
		static Delegate GetMailToHandler ()
		{
			if (cb_mailTo == null)
				cb_mailTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MailTo);
			return cb_mailTo;
		}

		/// <summary>
		/// Java-to-managed entry; it converts the managed string for Java.
		/// </summary>
		static IntPtr n_MailTo (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the java.lang.String reference the Java caller receives.
			return JNIEnv.NewString (__this.MailTo ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of mailTo, cached on first use.
		/// </summary>
		static IntPtr id_mailTo;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='mailTo' and count(parameter)=0]"
		[Register ("mailTo", "()Ljava/lang/String;", "GetMailToHandler")]
		public virtual unsafe string MailTo ()
		{
			if (id_mailTo == IntPtr.Zero)
				id_mailTo = JNIEnv.GetMethodID (class_ref, "mailTo", "()Ljava/lang/String;");
			// GetString converts the returned Java string and takes its local reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_mailTo), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mailTo", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to maxNumberOfRequestRetries, built on first request.
		/// </summary>
		static Delegate cb_maxNumberOfRequestRetries;
#pragma warning disable 0169
		/// <summary>
		/// Connector for MaxNumberOfRequestRetries; the int-returning Func matches ()I.
		/// </summary>
		static Delegate GetMaxNumberOfRequestRetriesHandler ()
		{
			if (cb_maxNumberOfRequestRetries == null)
				cb_maxNumberOfRequestRetries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_MaxNumberOfRequestRetries);
			return cb_maxNumberOfRequestRetries;
		}

		/// <summary>
		/// Java-to-managed entry; the int crosses back by value.
		/// </summary>
		static int n_MaxNumberOfRequestRetries (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxNumberOfRequestRetries ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of maxNumberOfRequestRetries, cached on first use.
		/// </summary>
		static IntPtr id_maxNumberOfRequestRetries;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='maxNumberOfRequestRetries' and count(parameter)=0]"
		[Register ("maxNumberOfRequestRetries", "()I", "GetMaxNumberOfRequestRetriesHandler")]
		public virtual unsafe int MaxNumberOfRequestRetries ()
		{
			if (id_maxNumberOfRequestRetries == IntPtr.Zero)
				id_maxNumberOfRequestRetries = JNIEnv.GetMethodID (class_ref, "maxNumberOfRequestRetries", "()I");
			// Exact type uses the cached ID; a subclass looks the ID up again on ThresholdClass.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_maxNumberOfRequestRetries);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "maxNumberOfRequestRetries", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to mode, created lazily.
		/// </summary>
		static Delegate cb_mode;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Mode, named in its Register attribute.
		/// </summary>
		static Delegate GetModeHandler ()
		{
			if (cb_mode == null)
				cb_mode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Mode);
			return cb_mode;
		}

		/// <summary>
		/// Java-to-managed entry returning a reference to the Java ReportingInteractionMode behind
		/// the managed result.
		/// </summary>
		static IntPtr n_Mode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates the local reference that Java receives.
			return JNIEnv.ToLocalJniHandle (__this.Mode ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of mode, cached on first use.
		/// </summary>
		static IntPtr id_mode;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='mode' and count(parameter)=0]"
		[Register ("mode", "()Lorg/acra/ReportingInteractionMode;", "GetModeHandler")]
		public virtual unsafe global::Org.Acra.ReportingInteractionMode Mode ()
		{
			if (id_mode == IntPtr.Zero)
				id_mode = JNIEnv.GetMethodID (class_ref, "mode", "()Lorg/acra/ReportingInteractionMode;");
			// GetObject takes the returned reference with TransferLocalRef and finds or creates
			// the managed wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Org.Acra.ReportingInteractionMode> (JNIEnv.CallObjectMethod  (Handle, id_mode), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Org.Acra.ReportingInteractionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mode", "()Lorg/acra/ReportingInteractionMode;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to reportType, built on first request.
		/// </summary>
		static Delegate cb_reportType;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ReportType.
		/// </summary>
		static Delegate GetReportTypeHandler ()
		{
			if (cb_reportType == null)
				cb_reportType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReportType);
			return cb_reportType;
		}

		/// <summary>
		/// Java-to-managed entry returning a reference to the Java HttpSender$Type object.
		/// </summary>
		static IntPtr n_ReportType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference with ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.ReportType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of reportType, cached on first use.
		/// </summary>
		static IntPtr id_reportType;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='reportType' and count(parameter)=0]"
		[Register ("reportType", "()Lorg/acra/sender/HttpSender$Type;", "GetReportTypeHandler")]
		public virtual unsafe global::Org.Acra.Sender.HttpSender.Type ReportType ()
		{
			if (id_reportType == IntPtr.Zero)
				id_reportType = JNIEnv.GetMethodID (class_ref, "reportType", "()Lorg/acra/sender/HttpSender$Type;");
			// GetObject with TransferLocalRef takes over the returned reference while wrapping it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Type> (JNIEnv.CallObjectMethod  (Handle, id_reportType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Type> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportType", "()Lorg/acra/sender/HttpSender$Type;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to resDialogCommentPrompt, created lazily.
		/// </summary>
		static Delegate cb_resDialogCommentPrompt;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResDialogCommentPrompt; the int-returning delegate matches ()I.
		/// </summary>
		static Delegate GetResDialogCommentPromptHandler ()
		{
			if (cb_resDialogCommentPrompt == null)
				cb_resDialogCommentPrompt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogCommentPrompt);
			return cb_resDialogCommentPrompt;
		}

		/// <summary>
		/// Java-to-managed entry; the int result goes back by value.
		/// </summary>
		static int n_ResDialogCommentPrompt (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogCommentPrompt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogCommentPrompt, cached on first use.
		/// </summary>
		static IntPtr id_resDialogCommentPrompt;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogCommentPrompt' and count(parameter)=0]"
		[Register ("resDialogCommentPrompt", "()I", "GetResDialogCommentPromptHandler")]
		public virtual unsafe int ResDialogCommentPrompt ()
		{
			if (id_resDialogCommentPrompt == IntPtr.Zero)
				id_resDialogCommentPrompt = JNIEnv.GetMethodID (class_ref, "resDialogCommentPrompt", "()I");
			// Dispatch is virtual for the exact type and nonvirtual on ThresholdClass for
			// subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogCommentPrompt);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogCommentPrompt", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resDialogEmailPrompt, built on first request.
		/// </summary>
		static Delegate cb_resDialogEmailPrompt;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of ResDialogEmailPrompt.
		/// </summary>
		static Delegate GetResDialogEmailPromptHandler ()
		{
			if (cb_resDialogEmailPrompt == null)
				cb_resDialogEmailPrompt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogEmailPrompt);
			return cb_resDialogEmailPrompt;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int.
		/// </summary>
		static int n_ResDialogEmailPrompt (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogEmailPrompt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogEmailPrompt, cached on first use.
		/// </summary>
		static IntPtr id_resDialogEmailPrompt;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogEmailPrompt' and count(parameter)=0]"
		[Register ("resDialogEmailPrompt", "()I", "GetResDialogEmailPromptHandler")]
		public virtual unsafe int ResDialogEmailPrompt ()
		{
			if (id_resDialogEmailPrompt == IntPtr.Zero)
				id_resDialogEmailPrompt = JNIEnv.GetMethodID (class_ref, "resDialogEmailPrompt", "()I");
			// A subclass looks up the method ID again on each call instead of using the cached
			// one.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogEmailPrompt);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogEmailPrompt", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resDialogIcon, created lazily.
		/// </summary>
		static Delegate cb_resDialogIcon;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResDialogIcon, named in its Register attribute.
		/// </summary>
		static Delegate GetResDialogIconHandler ()
		{
			if (cb_resDialogIcon == null)
				cb_resDialogIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogIcon);
			return cb_resDialogIcon;
		}

		/// <summary>
		/// Java-to-managed entry; no JNI reference is needed for the int result.
		/// </summary>
		static int n_ResDialogIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogIcon ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogIcon, cached on first use.
		/// </summary>
		static IntPtr id_resDialogIcon;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogIcon' and count(parameter)=0]"
		[Register ("resDialogIcon", "()I", "GetResDialogIconHandler")]
		public virtual unsafe int ResDialogIcon ()
		{
			if (id_resDialogIcon == IntPtr.Zero)
				id_resDialogIcon = JNIEnv.GetMethodID (class_ref, "resDialogIcon", "()I");
			// Same exact-type versus subclass split as every instance member.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogIcon);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogIcon", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resDialogOkToast, built on first request.
		/// </summary>
		static Delegate cb_resDialogOkToast;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResDialogOkToast; the Register attribute names it.
		/// </summary>
		static Delegate GetResDialogOkToastHandler ()
		{
			if (cb_resDialogOkToast == null)
				cb_resDialogOkToast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogOkToast);
			return cb_resDialogOkToast;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int by value.
		/// </summary>
		static int n_ResDialogOkToast (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogOkToast ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogOkToast, cached on first use.
		/// </summary>
		static IntPtr id_resDialogOkToast;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogOkToast' and count(parameter)=0]"
		[Register ("resDialogOkToast", "()I", "GetResDialogOkToastHandler")]
		public virtual unsafe int ResDialogOkToast ()
		{
			if (id_resDialogOkToast == IntPtr.Zero)
				id_resDialogOkToast = JNIEnv.GetMethodID (class_ref, "resDialogOkToast", "()I");
			// Exact type uses the cached ID with a virtual call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogOkToast);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogOkToast", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resDialogText, created lazily.
		/// </summary>
		static Delegate cb_resDialogText;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResDialogText, named in its Register attribute.
		/// </summary>
		static Delegate GetResDialogTextHandler ()
		{
			if (cb_resDialogText == null)
				cb_resDialogText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogText);
			return cb_resDialogText;
		}

		/// <summary>
		/// Java-to-managed entry; runs the virtual member so a subclass can supply the value.
		/// </summary>
		static int n_ResDialogText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogText ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogText, cached on first use.
		/// </summary>
		static IntPtr id_resDialogText;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogText' and count(parameter)=0]"
		[Register ("resDialogText", "()I", "GetResDialogTextHandler")]
		public virtual unsafe int ResDialogText ()
		{
			if (id_resDialogText == IntPtr.Zero)
				id_resDialogText = JNIEnv.GetMethodID (class_ref, "resDialogText", "()I");
			// The subclass branch calls ACRAConfiguration's Java body nonvirtually.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogText);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogText", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resDialogTitle, built on first request.
		/// </summary>
		static Delegate cb_resDialogTitle;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of ResDialogTitle.
		/// </summary>
		static Delegate GetResDialogTitleHandler ()
		{
			if (cb_resDialogTitle == null)
				cb_resDialogTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResDialogTitle);
			return cb_resDialogTitle;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int.
		/// </summary>
		static int n_ResDialogTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResDialogTitle ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resDialogTitle, cached on first use.
		/// </summary>
		static IntPtr id_resDialogTitle;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resDialogTitle' and count(parameter)=0]"
		[Register ("resDialogTitle", "()I", "GetResDialogTitleHandler")]
		public virtual unsafe int ResDialogTitle ()
		{
			if (id_resDialogTitle == IntPtr.Zero)
				id_resDialogTitle = JNIEnv.GetMethodID (class_ref, "resDialogTitle", "()I");
			// Virtual dispatch for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resDialogTitle);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resDialogTitle", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resNotifIcon, created lazily.
		/// </summary>
		static Delegate cb_resNotifIcon;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResNotifIcon; the int-returning Func matches ()I.
		/// </summary>
		static Delegate GetResNotifIconHandler ()
		{
			if (cb_resNotifIcon == null)
				cb_resNotifIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifIcon);
			return cb_resNotifIcon;
		}

		/// <summary>
		/// Java-to-managed entry; the int crosses back by value.
		/// </summary>
		static int n_ResNotifIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifIcon ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resNotifIcon, cached on first use.
		/// </summary>
		static IntPtr id_resNotifIcon;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resNotifIcon' and count(parameter)=0]"
		[Register ("resNotifIcon", "()I", "GetResNotifIconHandler")]
		public virtual unsafe int ResNotifIcon ()
		{
			if (id_resNotifIcon == IntPtr.Zero)
				id_resNotifIcon = JNIEnv.GetMethodID (class_ref, "resNotifIcon", "()I");
			// A subclass resolves the method ID on ThresholdClass each time.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resNotifIcon);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resNotifIcon", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resNotifText, built on first request.
		/// </summary>
		static Delegate cb_resNotifText;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResNotifText, named in its Register attribute.
		/// </summary>
		static Delegate GetResNotifTextHandler ()
		{
			if (cb_resNotifText == null)
				cb_resNotifText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifText);
			return cb_resNotifText;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int.
		/// </summary>
		static int n_ResNotifText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifText ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resNotifText, cached on first use.
		/// </summary>
		static IntPtr id_resNotifText;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resNotifText' and count(parameter)=0]"
		[Register ("resNotifText", "()I", "GetResNotifTextHandler")]
		public virtual unsafe int ResNotifText ()
		{
			if (id_resNotifText == IntPtr.Zero)
				id_resNotifText = JNIEnv.GetMethodID (class_ref, "resNotifText", "()I");
			// Exact type: cached ID and a virtual call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resNotifText);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resNotifText", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resNotifTickerText, created lazily.
		/// </summary>
		static Delegate cb_resNotifTickerText;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResNotifTickerText; the Register attribute names it.
		/// </summary>
		static Delegate GetResNotifTickerTextHandler ()
		{
			if (cb_resNotifTickerText == null)
				cb_resNotifTickerText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifTickerText);
			return cb_resNotifTickerText;
		}

		/// <summary>
		/// Java-to-managed entry; the int needs no JNI reference.
		/// </summary>
		static int n_ResNotifTickerText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifTickerText ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resNotifTickerText, cached on first use.
		/// </summary>
		static IntPtr id_resNotifTickerText;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resNotifTickerText' and count(parameter)=0]"
		[Register ("resNotifTickerText", "()I", "GetResNotifTickerTextHandler")]
		public virtual unsafe int ResNotifTickerText ()
		{
			if (id_resNotifTickerText == IntPtr.Zero)
				id_resNotifTickerText = JNIEnv.GetMethodID (class_ref, "resNotifTickerText", "()I");
			// Subclass calls are nonvirtual so that a managed override calling base does not
			// recurse through Java.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resNotifTickerText);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resNotifTickerText", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resNotifTitle, built on first request.
		/// </summary>
		static Delegate cb_resNotifTitle;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of ResNotifTitle.
		/// </summary>
		static Delegate GetResNotifTitleHandler ()
		{
			if (cb_resNotifTitle == null)
				cb_resNotifTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResNotifTitle);
			return cb_resNotifTitle;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int by value.
		/// </summary>
		static int n_ResNotifTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResNotifTitle ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resNotifTitle, cached on first use.
		/// </summary>
		static IntPtr id_resNotifTitle;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resNotifTitle' and count(parameter)=0]"
		[Register ("resNotifTitle", "()I", "GetResNotifTitleHandler")]
		public virtual unsafe int ResNotifTitle ()
		{
			if (id_resNotifTitle == IntPtr.Zero)
				id_resNotifTitle = JNIEnv.GetMethodID (class_ref, "resNotifTitle", "()I");
			// Same exact-type versus subclass dispatch as the other getters.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resNotifTitle);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resNotifTitle", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to resToastText, created lazily.
		/// </summary>
		static Delegate cb_resToastText;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ResToastText, named in its Register attribute.
		/// </summary>
		static Delegate GetResToastTextHandler ()
		{
			if (cb_resToastText == null)
				cb_resToastText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ResToastText);
			return cb_resToastText;
		}

		/// <summary>
		/// Java-to-managed entry; runs the virtual ResToastText and returns its int.
		/// </summary>
		static int n_ResToastText (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResToastText ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of resToastText, cached on first use.
		/// </summary>
		static IntPtr id_resToastText;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='resToastText' and count(parameter)=0]"
		[Register ("resToastText", "()I", "GetResToastTextHandler")]
		public virtual unsafe int ResToastText ()
		{
			if (id_resToastText == IntPtr.Zero)
				id_resToastText = JNIEnv.GetMethodID (class_ref, "resToastText", "()I");
			// Virtual call for the exact type; nonvirtual call on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resToastText);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resToastText", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to sendReportsInDevMode, built on first request.
		/// </summary>
		static Delegate cb_sendReportsInDevMode;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SendReportsInDevMode; the bool-returning Func matches ()Z.
		/// </summary>
		static Delegate GetSendReportsInDevModeHandler ()
		{
			if (cb_sendReportsInDevMode == null)
				cb_sendReportsInDevMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SendReportsInDevMode);
			return cb_sendReportsInDevMode;
		}

		/// <summary>
		/// Java-to-managed entry; the bool goes back by value.
		/// </summary>
		static bool n_SendReportsInDevMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SendReportsInDevMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of sendReportsInDevMode, cached on first use.
		/// </summary>
		static IntPtr id_sendReportsInDevMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='sendReportsInDevMode' and count(parameter)=0]"
		[Register ("sendReportsInDevMode", "()Z", "GetSendReportsInDevModeHandler")]
		public virtual unsafe bool SendReportsInDevMode ()
		{
			if (id_sendReportsInDevMode == IntPtr.Zero)
				id_sendReportsInDevMode = JNIEnv.GetMethodID (class_ref, "sendReportsInDevMode", "()Z");
			// CallBooleanMethod or its nonvirtual form, chosen by the runtime type.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_sendReportsInDevMode);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendReportsInDevMode", "()Z"));
		}

		/// <summary>
		/// Delegate for Java calls to setAdditionalDropboxTags; built once by the handler and
		/// reused after that.
		/// </summary>
		static Delegate cb_setAdditionalDropboxTags_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The name must stay equal to the handler string in the Register attribute of
		/// SetAdditionalDropboxTags, because Java's route into managed overrides finds it by that
		/// name.
		/// </summary>
		static Delegate GetSetAdditionalDropboxTags_arrayLjava_lang_String_Handler ()
		{
			// The Action shape (env, this, array) matches ([Ljava/lang/String;)V: one array
			// reference and no result.
			if (cb_setAdditionalDropboxTags_arrayLjava_lang_String_ == null)
				cb_setAdditionalDropboxTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdditionalDropboxTags_arrayLjava_lang_String_);
			return cb_setAdditionalDropboxTags_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry: copies the Java String[] argument into a managed array, runs the
		/// managed setter, then copies the array back.
		/// </summary>
		static void n_SetAdditionalDropboxTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with DoNotTransfer copies the elements into a new string[] and leaves the
			// caller's array reference alone.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// A virtual call, so an override in a managed subclass receives the array.
			__this.SetAdditionalDropboxTags (p0);
			// Writes the managed elements back into the caller's Java array, so element changes
			// made by the override are visible to the Java caller; the copy is skipped when the
			// argument was null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setAdditionalDropboxTags, cached on first use.
		/// </summary>
		static IntPtr id_setAdditionalDropboxTags_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setAdditionalDropboxTags' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setAdditionalDropboxTags", "([Ljava/lang/String;)V", "GetSetAdditionalDropboxTags_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetAdditionalDropboxTags (string[] p0)
		{
			if (id_setAdditionalDropboxTags_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setAdditionalDropboxTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdditionalDropboxTags", "([Ljava/lang/String;)V");
			// NewArray copies p0 into a new Java String[] and returns a local reference owned by
			// this method.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact type uses the cached ID; a subclass calls ACRAConfiguration's setter
				// nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdditionalDropboxTags_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdditionalDropboxTags", "([Ljava/lang/String;)V"), __args);
			} finally {
				// Only a non-null p0 gets the copy-back and the DeleteLocalRef. For example, if
				// the Java setter replaced element 0 of a two-element array, p0[0] holds the new
				// string afterwards.
				if (p0 != null) {
					// Copies from the Java array into p0 before the reference is deleted, because
					// once it is deleted the array can no longer be read through it.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the array's local reference after the copy-back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setAdditionalSharedPreferences, created lazily.
		/// </summary>
		static Delegate cb_setAdditionalSharedPreferences_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetAdditionalSharedPreferences.
		/// </summary>
		static Delegate GetSetAdditionalSharedPreferences_arrayLjava_lang_String_Handler ()
		{
			if (cb_setAdditionalSharedPreferences_arrayLjava_lang_String_ == null)
				cb_setAdditionalSharedPreferences_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdditionalSharedPreferences_arrayLjava_lang_String_);
			return cb_setAdditionalSharedPreferences_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry following the same copy-in, call, copy-back pattern as the drop
		/// box tag setter.
		/// </summary>
		static void n_SetAdditionalSharedPreferences_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed string[] from the caller's Java array without taking its reference.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Runs the virtual setter so a subclass override sees the values.
			__this.SetAdditionalSharedPreferences (p0);
			// Mirrors element changes back into the Java argument when it was not null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setAdditionalSharedPreferences, cached on first use.
		/// </summary>
		static IntPtr id_setAdditionalSharedPreferences_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setAdditionalSharedPreferences' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setAdditionalSharedPreferences", "([Ljava/lang/String;)V", "GetSetAdditionalSharedPreferences_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetAdditionalSharedPreferences (string[] p0)
		{
			if (id_setAdditionalSharedPreferences_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setAdditionalSharedPreferences_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdditionalSharedPreferences", "([Ljava/lang/String;)V");
			// The new Java String[] is owned here and released in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Dispatch is virtual only when the runtime type is exactly ACRAConfiguration.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdditionalSharedPreferences_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdditionalSharedPreferences", "([Ljava/lang/String;)V"), __args);
			} finally {
				// The copy-back and the delete both sit inside the null check, so for a null p0
				// neither runs.
				if (p0 != null) {
					// Copies the Java array elements back into p0.
					JNIEnv.CopyArray (native_p0, p0);
					// Deletes the array's local reference once p0 has been refreshed.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setApplicationLogFile, built on first request.
		/// </summary>
		static Delegate cb_setApplicationLogFile_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetApplicationLogFile, named in its Register attribute.
		/// </summary>
		static Delegate GetSetApplicationLogFile_Ljava_lang_String_Handler ()
		{
			if (cb_setApplicationLogFile_Ljava_lang_String_ == null)
				cb_setApplicationLogFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetApplicationLogFile_Ljava_lang_String_);
			return cb_setApplicationLogFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry; converts the Java string argument and passes it to the managed
		/// setter.
		/// </summary>
		static void n_SetApplicationLogFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer reads the string but leaves the caller's reference
			// alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override receives the converted string.
			__this.SetApplicationLogFile (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setApplicationLogFile, cached on first use.
		/// </summary>
		static IntPtr id_setApplicationLogFile_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setApplicationLogFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setApplicationLogFile", "(Ljava/lang/String;)V", "GetSetApplicationLogFile_Ljava_lang_String_Handler")]
		public virtual unsafe void SetApplicationLogFile (string p0)
		{
			if (id_setApplicationLogFile_Ljava_lang_String_ == IntPtr.Zero)
				id_setApplicationLogFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setApplicationLogFile", "(Ljava/lang/String;)V");
			// NewString creates a local reference that the finally block always deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact type: cached ID and a virtual call; subclass: nonvirtual call on
				// ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setApplicationLogFile_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApplicationLogFile", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string's local reference whether the Java call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setApplicationLogFileLines, created lazily.
		/// </summary>
		static Delegate cb_setApplicationLogFileLines_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetApplicationLogFileLines; the Action takes an int to match (I)V.
		/// </summary>
		static Delegate GetSetApplicationLogFileLines_IHandler ()
		{
			if (cb_setApplicationLogFileLines_I == null)
				cb_setApplicationLogFileLines_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetApplicationLogFileLines_I);
			return cb_setApplicationLogFileLines_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int argument arrives by value and needs no conversion.
		/// </summary>
		static void n_SetApplicationLogFileLines_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual setter so a subclass can intercept the value.
			__this.SetApplicationLogFileLines (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setApplicationLogFileLines, cached on first use.
		/// </summary>
		static IntPtr id_setApplicationLogFileLines_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setApplicationLogFileLines' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setApplicationLogFileLines", "(I)V", "GetSetApplicationLogFileLines_IHandler")]
		public virtual unsafe void SetApplicationLogFileLines (int p0)
		{
			if (id_setApplicationLogFileLines_I == IntPtr.Zero)
				id_setApplicationLogFileLines_I = JNIEnv.GetMethodID (class_ref, "setApplicationLogFileLines", "(I)V");
			// One argument slot holding the int by value.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type, as in the other setters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setApplicationLogFileLines_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setApplicationLogFileLines", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setConnectionTimeout, built on first request.
		/// </summary>
		static Delegate cb_setConnectionTimeout_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetConnectionTimeout; the argument is an
		/// object reference.
		/// </summary>
		static Delegate GetSetConnectionTimeout_Ljava_lang_Integer_Handler ()
		{
			if (cb_setConnectionTimeout_Ljava_lang_Integer_ == null)
				cb_setConnectionTimeout_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnectionTimeout_Ljava_lang_Integer_);
			return cb_setConnectionTimeout_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed entry that wraps the incoming java.lang.Integer before calling the
		/// managed setter.
		/// </summary>
		static void n_SetConnectionTimeout_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject with DoNotTransfer wraps the argument without taking ownership of the
			// caller's reference.
			global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call so an override receives the boxed value.
			__this.SetConnectionTimeout (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setConnectionTimeout, cached on first use.
		/// </summary>
		static IntPtr id_setConnectionTimeout_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setConnectionTimeout' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setConnectionTimeout", "(Ljava/lang/Integer;)V", "GetSetConnectionTimeout_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetConnectionTimeout (global::Java.Lang.Integer p0)
		{
			if (id_setConnectionTimeout_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setConnectionTimeout_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setConnectionTimeout", "(Ljava/lang/Integer;)V");
			// One argument slot for the Integer reference.
			JValue* __args = stackalloc JValue [1];
			// JValue takes the handle of the existing Java Integer, so no new reference is created
			// and nothing is deleted afterwards, unlike in the string and array setters.
			__args [0] = new JValue (p0);
			// Exact type uses the cached ID; a subclass uses a nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setConnectionTimeout_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectionTimeout", "(Ljava/lang/Integer;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setCustomReportContent, created lazily.
		/// </summary>
		static Delegate cb_setCustomReportContent_arrayLorg_acra_ReportField_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetCustomReportContent, named in its Register attribute.
		/// </summary>
		static Delegate GetSetCustomReportContent_arrayLorg_acra_ReportField_Handler ()
		{
			if (cb_setCustomReportContent_arrayLorg_acra_ReportField_ == null)
				cb_setCustomReportContent_arrayLorg_acra_ReportField_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomReportContent_arrayLorg_acra_ReportField_);
			return cb_setCustomReportContent_arrayLorg_acra_ReportField_;
		}

		/// <summary>
		/// Java-to-managed entry: copies the Java ReportField array in, runs the managed setter,
		/// then copies it back out.
		/// </summary>
		static void n_SetCustomReportContent_arrayLorg_acra_ReportField_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray with typeof(ReportField) builds managed peers for each element without
			// taking the array reference.
			global::Org.Acra.ReportField[] p0 = (global::Org.Acra.ReportField[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Acra.ReportField));
			// Runs the virtual setter with the managed array.
			__this.SetCustomReportContent (p0);
			// Writes the managed elements back into the Java argument when it was not null.
			if (p0 != null)
				JNIEnv.CopyArray<global::Org.Acra.ReportField> (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setCustomReportContent, cached on first use.
		/// </summary>
		static IntPtr id_setCustomReportContent_arrayLorg_acra_ReportField_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setCustomReportContent' and count(parameter)=1 and parameter[1][@type='org.acra.ReportField[]']]"
		[Register ("setCustomReportContent", "([Lorg/acra/ReportField;)V", "GetSetCustomReportContent_arrayLorg_acra_ReportField_Handler")]
		public virtual unsafe void SetCustomReportContent (global::Org.Acra.ReportField[] p0)
		{
			if (id_setCustomReportContent_arrayLorg_acra_ReportField_ == IntPtr.Zero)
				id_setCustomReportContent_arrayLorg_acra_ReportField_ = JNIEnv.GetMethodID (class_ref, "setCustomReportContent", "([Lorg/acra/ReportField;)V");
			// The generic NewArray<ReportField> builds the Java array from the elements' Java
			// objects; this method owns its local reference.
			IntPtr native_p0 = JNIEnv.NewArray<global::Org.Acra.ReportField> (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual or nonvirtual call chosen by the runtime type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomReportContent_arrayLorg_acra_ReportField_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomReportContent", "([Lorg/acra/ReportField;)V"), __args);
			} finally {
				// The copy-back and the delete run only when p0 is not null.
				if (p0 != null) {
					// Refreshes p0 from the Java array in case the setter changed any element.
					JNIEnv.CopyArray<global::Org.Acra.ReportField> (native_p0, p0);
					// Deletes the array's local reference after the copy-back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setDeleteOldUnsentReportsOnApplicationStart, built on first
		/// request.
		/// </summary>
		static Delegate cb_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of
		/// SetDeleteOldUnsentReportsOnApplicationStart.
		/// </summary>
		static Delegate GetSetDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_ == null)
				cb_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_);
			return cb_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry that wraps the java.lang.Boolean argument and runs the managed
		/// setter.
		/// </summary>
		static void n_SetDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject leaves the caller's reference in place because of DoNotTransfer.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeleteOldUnsentReportsOnApplicationStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setDeleteOldUnsentReportsOnApplicationStart, cached on first use.
		/// </summary>
		static IntPtr id_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setDeleteOldUnsentReportsOnApplicationStart' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setDeleteOldUnsentReportsOnApplicationStart", "(Ljava/lang/Boolean;)V", "GetSetDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetDeleteOldUnsentReportsOnApplicationStart (global::Java.Lang.Boolean p0)
		{
			if (id_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setDeleteOldUnsentReportsOnApplicationStart", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The Boolean's own handle is passed, so there is no local reference to release.
			__args [0] = new JValue (p0);
			// Exact type uses the cached ID; a subclass calls nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDeleteOldUnsentReportsOnApplicationStart_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeleteOldUnsentReportsOnApplicationStart", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setDeleteUnapprovedReportsOnApplicationStart, created lazily.
		/// </summary>
		static Delegate cb_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetDeleteUnapprovedReportsOnApplicationStart, named in its Register
		/// attribute.
		/// </summary>
		static Delegate GetSetDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_ == null)
				cb_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_);
			return cb_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry: wraps the boxed Boolean argument, then makes a virtual call to
		/// the setter.
		/// </summary>
		static void n_SetDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking ownership of it.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeleteUnapprovedReportsOnApplicationStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setDeleteUnapprovedReportsOnApplicationStart, cached on first use.
		/// </summary>
		static IntPtr id_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setDeleteUnapprovedReportsOnApplicationStart' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setDeleteUnapprovedReportsOnApplicationStart", "(Ljava/lang/Boolean;)V", "GetSetDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetDeleteUnapprovedReportsOnApplicationStart (global::Java.Lang.Boolean p0)
		{
			if (id_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setDeleteUnapprovedReportsOnApplicationStart", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument slot holds the existing Java reference, so nothing is created here.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDeleteUnapprovedReportsOnApplicationStart_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeleteUnapprovedReportsOnApplicationStart", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setDisableSSLCertValidation, built on first request.
		/// </summary>
		static Delegate cb_setDisableSSLCertValidation_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetDisableSSLCertValidation; the Action takes a bool to match (Z)V.
		/// </summary>
		static Delegate GetSetDisableSSLCertValidation_ZHandler ()
		{
			if (cb_setDisableSSLCertValidation_Z == null)
				cb_setDisableSSLCertValidation_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDisableSSLCertValidation_Z);
			return cb_setDisableSSLCertValidation_Z;
		}

		/// <summary>
		/// Java-to-managed entry; the bool argument arrives by value.
		/// </summary>
		static void n_SetDisableSSLCertValidation_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual setter so a subclass override gets the value.
			__this.SetDisableSSLCertValidation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setDisableSSLCertValidation, cached on first use.
		/// </summary>
		static IntPtr id_setDisableSSLCertValidation_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setDisableSSLCertValidation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDisableSSLCertValidation", "(Z)V", "GetSetDisableSSLCertValidation_ZHandler")]
		public virtual unsafe void SetDisableSSLCertValidation (bool p0)
		{
			if (id_setDisableSSLCertValidation_Z == IntPtr.Zero)
				id_setDisableSSLCertValidation_Z = JNIEnv.GetMethodID (class_ref, "setDisableSSLCertValidation", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is stored directly in the JValue; no JNI reference is involved.
			__args [0] = new JValue (p0);
			// Exact type uses the cached ID; a subclass uses a nonvirtual call on ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDisableSSLCertValidation_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisableSSLCertValidation", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setDropboxCollectionMinutes, created lazily.
		/// </summary>
		static Delegate cb_setDropboxCollectionMinutes_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetDropboxCollectionMinutes.
		/// </summary>
		static Delegate GetSetDropboxCollectionMinutes_Ljava_lang_Integer_Handler ()
		{
			if (cb_setDropboxCollectionMinutes_Ljava_lang_Integer_ == null)
				cb_setDropboxCollectionMinutes_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDropboxCollectionMinutes_Ljava_lang_Integer_);
			return cb_setDropboxCollectionMinutes_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed entry that wraps the java.lang.Integer argument and runs the managed
		/// setter.
		/// </summary>
		static void n_SetDropboxCollectionMinutes_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject with DoNotTransfer leaves ownership of the argument with Java.
			global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDropboxCollectionMinutes (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setDropboxCollectionMinutes, cached on first use.
		/// </summary>
		static IntPtr id_setDropboxCollectionMinutes_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setDropboxCollectionMinutes' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setDropboxCollectionMinutes", "(Ljava/lang/Integer;)V", "GetSetDropboxCollectionMinutes_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetDropboxCollectionMinutes (global::Java.Lang.Integer p0)
		{
			if (id_setDropboxCollectionMinutes_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setDropboxCollectionMinutes_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setDropboxCollectionMinutes", "(Ljava/lang/Integer;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the Integer's existing handle, so there is nothing to delete afterwards.
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDropboxCollectionMinutes_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDropboxCollectionMinutes", "(Ljava/lang/Integer;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setExcludeMatchingSettingsKeys, built on first request.
		/// </summary>
		static Delegate cb_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetExcludeMatchingSettingsKeys, named in its Register attribute.
		/// </summary>
		static Delegate GetSetExcludeMatchingSettingsKeys_arrayLjava_lang_String_Handler ()
		{
			if (cb_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_ == null)
				cb_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExcludeMatchingSettingsKeys_arrayLjava_lang_String_);
			return cb_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry: copies the String[] in, runs the setter, then copies the array
		/// back.
		/// </summary>
		static void n_SetExcludeMatchingSettingsKeys_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the caller's array without taking its reference.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// A virtual call so a managed override sees the keys.
			__this.SetExcludeMatchingSettingsKeys (p0);
			// Mirrors element changes back to the Java argument when it is not null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setExcludeMatchingSettingsKeys, cached on first use.
		/// </summary>
		static IntPtr id_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setExcludeMatchingSettingsKeys' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setExcludeMatchingSettingsKeys", "([Ljava/lang/String;)V", "GetSetExcludeMatchingSettingsKeys_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetExcludeMatchingSettingsKeys (string[] p0)
		{
			if (id_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExcludeMatchingSettingsKeys", "([Ljava/lang/String;)V");
			// The Java String[] made here is released in the finally block when p0 is not null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Dispatch chosen by comparing GetType() with ThresholdType.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExcludeMatchingSettingsKeys_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExcludeMatchingSettingsKeys", "([Ljava/lang/String;)V"), __args);
			} finally {
				// The copy-back and the delete both depend on p0 being non-null.
				if (p0 != null) {
					// Copies any element changes made by the Java setter back into p0.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the array's local reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setExcludeMatchingSharedPreferencesKeys, created lazily.
		/// </summary>
		static Delegate cb_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetExcludeMatchingSharedPreferencesKeys.
		/// </summary>
		static Delegate GetSetExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_Handler ()
		{
			if (cb_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_ == null)
				cb_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_);
			return cb_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry using the same copy-in, call, copy-back sequence as the other
		/// array setters.
		/// </summary>
		static void n_SetExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java array into a new string[] without owning its reference.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Runs the virtual setter.
			__this.SetExcludeMatchingSharedPreferencesKeys (p0);
			// Pushes the managed elements back into the Java array when it was given.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setExcludeMatchingSharedPreferencesKeys, cached on first use.
		/// </summary>
		static IntPtr id_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setExcludeMatchingSharedPreferencesKeys' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setExcludeMatchingSharedPreferencesKeys", "([Ljava/lang/String;)V", "GetSetExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetExcludeMatchingSharedPreferencesKeys (string[] p0)
		{
			if (id_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExcludeMatchingSharedPreferencesKeys", "([Ljava/lang/String;)V");
			// Allocates the Java String[] whose local reference this method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The exact type uses the cached ID; a subclass looks it up again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setExcludeMatchingSharedPreferencesKeys_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExcludeMatchingSharedPreferencesKeys", "([Ljava/lang/String;)V"), __args);
			} finally {
				// Only a non-null p0 is refreshed and its Java copy deleted.
				if (p0 != null) {
					// Refreshes p0 from the Java array.
					JNIEnv.CopyArray (native_p0, p0);
					// Deletes the Java array's local reference after the copy-back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setForceCloseDialogAfterToast, built on first request.
		/// </summary>
		static Delegate cb_setForceCloseDialogAfterToast_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetForceCloseDialogAfterToast, named in its Register attribute.
		/// </summary>
		static Delegate GetSetForceCloseDialogAfterToast_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setForceCloseDialogAfterToast_Ljava_lang_Boolean_ == null)
				cb_setForceCloseDialogAfterToast_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetForceCloseDialogAfterToast_Ljava_lang_Boolean_);
			return cb_setForceCloseDialogAfterToast_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry: wraps the Boolean argument and calls the managed setter.
		/// </summary>
		static void n_SetForceCloseDialogAfterToast_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming reference without taking ownership.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetForceCloseDialogAfterToast (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setForceCloseDialogAfterToast, cached on first use.
		/// </summary>
		static IntPtr id_setForceCloseDialogAfterToast_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setForceCloseDialogAfterToast' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setForceCloseDialogAfterToast", "(Ljava/lang/Boolean;)V", "GetSetForceCloseDialogAfterToast_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetForceCloseDialogAfterToast (global::Java.Lang.Boolean p0)
		{
			if (id_setForceCloseDialogAfterToast_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setForceCloseDialogAfterToast_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setForceCloseDialogAfterToast", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The Boolean's handle goes straight into the argument slot.
			__args [0] = new JValue (p0);
			// Dispatch depends on whether the runtime type is exactly ACRAConfiguration.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setForceCloseDialogAfterToast_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForceCloseDialogAfterToast", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setFormKey, created lazily.
		/// </summary>
		static Delegate cb_setFormKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetFormKey.
		/// </summary>
		static Delegate GetSetFormKey_Ljava_lang_String_Handler ()
		{
			if (cb_setFormKey_Ljava_lang_String_ == null)
				cb_setFormKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFormKey_Ljava_lang_String_);
			return cb_setFormKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry that converts the Java string argument and passes it on.
		/// </summary>
		static void n_SetFormKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call so a subclass override receives the value.
			__this.SetFormKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setFormKey, cached on first use.
		/// </summary>
		static IntPtr id_setFormKey_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setFormKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFormKey", "(Ljava/lang/String;)V", "GetSetFormKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SetFormKey (string p0)
		{
			if (id_setFormKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setFormKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFormKey", "(Ljava/lang/String;)V");
			// NewString creates the local reference deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact type: virtual call; subclass: nonvirtual call on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFormKey_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormKey", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deletes the string reference whether or not the Java call threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setFormUri, built on first request.
		/// </summary>
		static Delegate cb_setFormUri_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetFormUri, named in its Register attribute.
		/// </summary>
		static Delegate GetSetFormUri_Ljava_lang_String_Handler ()
		{
			if (cb_setFormUri_Ljava_lang_String_ == null)
				cb_setFormUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFormUri_Ljava_lang_String_);
			return cb_setFormUri_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry converting the string argument for the managed setter.
		/// </summary>
		static void n_SetFormUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer leaves the caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFormUri (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setFormUri, cached on first use.
		/// </summary>
		static IntPtr id_setFormUri_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setFormUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFormUri", "(Ljava/lang/String;)V", "GetSetFormUri_Ljava_lang_String_Handler")]
		public virtual unsafe void SetFormUri (string p0)
		{
			if (id_setFormUri_Ljava_lang_String_ == IntPtr.Zero)
				id_setFormUri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFormUri", "(Ljava/lang/String;)V");
			// Creates the Java string this method owns until the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Dispatch follows the runtime type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFormUri_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormUri", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string's local reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setFormUriBasicAuthLogin, created lazily.
		/// </summary>
		static Delegate cb_setFormUriBasicAuthLogin_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetFormUriBasicAuthLogin.
		/// </summary>
		static Delegate GetSetFormUriBasicAuthLogin_Ljava_lang_String_Handler ()
		{
			if (cb_setFormUriBasicAuthLogin_Ljava_lang_String_ == null)
				cb_setFormUriBasicAuthLogin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFormUriBasicAuthLogin_Ljava_lang_String_);
			return cb_setFormUriBasicAuthLogin_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry converting the string argument.
		/// </summary>
		static void n_SetFormUriBasicAuthLogin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFormUriBasicAuthLogin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setFormUriBasicAuthLogin, cached on first use.
		/// </summary>
		static IntPtr id_setFormUriBasicAuthLogin_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setFormUriBasicAuthLogin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFormUriBasicAuthLogin", "(Ljava/lang/String;)V", "GetSetFormUriBasicAuthLogin_Ljava_lang_String_Handler")]
		public virtual unsafe void SetFormUriBasicAuthLogin (string p0)
		{
			if (id_setFormUriBasicAuthLogin_Ljava_lang_String_ == IntPtr.Zero)
				id_setFormUriBasicAuthLogin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFormUriBasicAuthLogin", "(Ljava/lang/String;)V");
			// The Java string created here is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The exact type uses the cached ID; a subclass does a fresh lookup on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFormUriBasicAuthLogin_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormUriBasicAuthLogin", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deletes the local reference even on an exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setFormUriBasicAuthPassword, built on first request.
		/// </summary>
		static Delegate cb_setFormUriBasicAuthPassword_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetFormUriBasicAuthPassword, named in its Register attribute.
		/// </summary>
		static Delegate GetSetFormUriBasicAuthPassword_Ljava_lang_String_Handler ()
		{
			if (cb_setFormUriBasicAuthPassword_Ljava_lang_String_ == null)
				cb_setFormUriBasicAuthPassword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFormUriBasicAuthPassword_Ljava_lang_String_);
			return cb_setFormUriBasicAuthPassword_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry; converts the string argument and runs the managed setter.
		/// </summary>
		static void n_SetFormUriBasicAuthPassword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming Java string without taking its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFormUriBasicAuthPassword (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setFormUriBasicAuthPassword, cached on first use.
		/// </summary>
		static IntPtr id_setFormUriBasicAuthPassword_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setFormUriBasicAuthPassword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFormUriBasicAuthPassword", "(Ljava/lang/String;)V", "GetSetFormUriBasicAuthPassword_Ljava_lang_String_Handler")]
		public virtual unsafe void SetFormUriBasicAuthPassword (string p0)
		{
			if (id_setFormUriBasicAuthPassword_Ljava_lang_String_ == IntPtr.Zero)
				id_setFormUriBasicAuthPassword_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFormUriBasicAuthPassword", "(Ljava/lang/String;)V");
			// Allocates the Java string argument owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Dispatch chosen by comparing GetType() with ThresholdType.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFormUriBasicAuthPassword_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormUriBasicAuthPassword", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the Java string after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setHttpMethod, created lazily.
		/// </summary>
		static Delegate cb_setHttpMethod_Lorg_acra_sender_HttpSender_Method_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetHttpMethod.
		/// </summary>
		static Delegate GetSetHttpMethod_Lorg_acra_sender_HttpSender_Method_Handler ()
		{
			if (cb_setHttpMethod_Lorg_acra_sender_HttpSender_Method_ == null)
				cb_setHttpMethod_Lorg_acra_sender_HttpSender_Method_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHttpMethod_Lorg_acra_sender_HttpSender_Method_);
			return cb_setHttpMethod_Lorg_acra_sender_HttpSender_Method_;
		}

		/// <summary>
		/// Java-to-managed entry that wraps the HttpSender$Method argument and runs the managed
		/// setter.
		/// </summary>
		static void n_SetHttpMethod_Lorg_acra_sender_HttpSender_Method_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates the managed HttpSender.Method peer without taking the
			// caller's reference.
			global::Org.Acra.Sender.HttpSender.Method p0 = global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Method> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetHttpMethod (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setHttpMethod, cached on first use.
		/// </summary>
		static IntPtr id_setHttpMethod_Lorg_acra_sender_HttpSender_Method_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setHttpMethod' and count(parameter)=1 and parameter[1][@type='org.acra.sender.HttpSender.Method']]"
		[Register ("setHttpMethod", "(Lorg/acra/sender/HttpSender$Method;)V", "GetSetHttpMethod_Lorg_acra_sender_HttpSender_Method_Handler")]
		public virtual unsafe void SetHttpMethod (global::Org.Acra.Sender.HttpSender.Method p0)
		{
			if (id_setHttpMethod_Lorg_acra_sender_HttpSender_Method_ == IntPtr.Zero)
				id_setHttpMethod_Lorg_acra_sender_HttpSender_Method_ = JNIEnv.GetMethodID (class_ref, "setHttpMethod", "(Lorg/acra/sender/HttpSender$Method;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue holds p0's existing handle, so nothing needs deleting.
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setHttpMethod_Lorg_acra_sender_HttpSender_Method_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHttpMethod", "(Lorg/acra/sender/HttpSender$Method;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setIncludeDropboxSystemTags, built on first request.
		/// </summary>
		static Delegate cb_setIncludeDropboxSystemTags_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetIncludeDropboxSystemTags, named in its Register attribute.
		/// </summary>
		static Delegate GetSetIncludeDropboxSystemTags_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setIncludeDropboxSystemTags_Ljava_lang_Boolean_ == null)
				cb_setIncludeDropboxSystemTags_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludeDropboxSystemTags_Ljava_lang_Boolean_);
			return cb_setIncludeDropboxSystemTags_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the Boolean argument.
		/// </summary>
		static void n_SetIncludeDropboxSystemTags_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without ownership.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludeDropboxSystemTags (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setIncludeDropboxSystemTags, cached on first use.
		/// </summary>
		static IntPtr id_setIncludeDropboxSystemTags_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setIncludeDropboxSystemTags' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setIncludeDropboxSystemTags", "(Ljava/lang/Boolean;)V", "GetSetIncludeDropboxSystemTags_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetIncludeDropboxSystemTags (global::Java.Lang.Boolean p0)
		{
			if (id_setIncludeDropboxSystemTags_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setIncludeDropboxSystemTags_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setIncludeDropboxSystemTags", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The Boolean's handle is passed through as is.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setIncludeDropboxSystemTags_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIncludeDropboxSystemTags", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setLogcatArguments, created lazily.
		/// </summary>
		static Delegate cb_setLogcatArguments_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetLogcatArguments.
		/// </summary>
		static Delegate GetSetLogcatArguments_arrayLjava_lang_String_Handler ()
		{
			if (cb_setLogcatArguments_arrayLjava_lang_String_ == null)
				cb_setLogcatArguments_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogcatArguments_arrayLjava_lang_String_);
			return cb_setLogcatArguments_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry: copies the String[] in, runs the setter, copies the array back.
		/// </summary>
		static void n_SetLogcatArguments_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the Java argument array.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Runs the virtual setter.
			__this.SetLogcatArguments (p0);
			// Writes managed element changes back into the caller's array when it is not null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setLogcatArguments, cached on first use.
		/// </summary>
		static IntPtr id_setLogcatArguments_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setLogcatArguments' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setLogcatArguments", "([Ljava/lang/String;)V", "GetSetLogcatArguments_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetLogcatArguments (string[] p0)
		{
			if (id_setLogcatArguments_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setLogcatArguments_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLogcatArguments", "([Ljava/lang/String;)V");
			// NewArray allocates the Java copy whose local reference this method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The exact type uses the cached ID; subclasses use a nonvirtual call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLogcatArguments_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogcatArguments", "([Ljava/lang/String;)V"), __args);
			} finally {
				// The copy-back and the delete run only for a non-null p0.
				if (p0 != null) {
					// Refreshes p0 from the Java array.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the array's local reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to setLogcatFilterByPid, built on first request.
		/// </summary>
		static Delegate cb_setLogcatFilterByPid_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetLogcatFilterByPid, named in its Register attribute.
		/// </summary>
		static Delegate GetSetLogcatFilterByPid_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setLogcatFilterByPid_Ljava_lang_Boolean_ == null)
				cb_setLogcatFilterByPid_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogcatFilterByPid_Ljava_lang_Boolean_);
			return cb_setLogcatFilterByPid_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the Boolean argument.
		/// </summary>
		static void n_SetLogcatFilterByPid_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking its reference.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLogcatFilterByPid (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setLogcatFilterByPid, cached on first use.
		/// </summary>
		static IntPtr id_setLogcatFilterByPid_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setLogcatFilterByPid' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setLogcatFilterByPid", "(Ljava/lang/Boolean;)V", "GetSetLogcatFilterByPid_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetLogcatFilterByPid (global::Java.Lang.Boolean p0)
		{
			if (id_setLogcatFilterByPid_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setLogcatFilterByPid_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setLogcatFilterByPid", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the Boolean's existing handle.
			__args [0] = new JValue (p0);
			// Virtual or nonvirtual dispatch by runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLogcatFilterByPid_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogcatFilterByPid", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setMailTo, created lazily.
		/// </summary>
		static Delegate cb_setMailTo_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetMailTo.
		/// </summary>
		static Delegate GetSetMailTo_Ljava_lang_String_Handler ()
		{
			if (cb_setMailTo_Ljava_lang_String_ == null)
				cb_setMailTo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMailTo_Ljava_lang_String_);
			return cb_setMailTo_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry converting the string argument.
		/// </summary>
		static void n_SetMailTo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMailTo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setMailTo, cached on first use.
		/// </summary>
		static IntPtr id_setMailTo_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setMailTo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMailTo", "(Ljava/lang/String;)V", "GetSetMailTo_Ljava_lang_String_Handler")]
		public virtual unsafe void SetMailTo (string p0)
		{
			if (id_setMailTo_Ljava_lang_String_ == IntPtr.Zero)
				id_setMailTo_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMailTo", "(Ljava/lang/String;)V");
			// Creates the Java string argument, deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Exact type: cached ID; subclass: fresh lookup and a nonvirtual call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMailTo_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMailTo", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string reference whatever the call does.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setMaxNumberOfRequestRetries, built on first request.
		/// </summary>
		static Delegate cb_setMaxNumberOfRequestRetries_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetMaxNumberOfRequestRetries, named in its Register attribute.
		/// </summary>
		static Delegate GetSetMaxNumberOfRequestRetries_Ljava_lang_Integer_Handler ()
		{
			if (cb_setMaxNumberOfRequestRetries_Ljava_lang_Integer_ == null)
				cb_setMaxNumberOfRequestRetries_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxNumberOfRequestRetries_Ljava_lang_Integer_);
			return cb_setMaxNumberOfRequestRetries_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the java.lang.Integer argument.
		/// </summary>
		static void n_SetMaxNumberOfRequestRetries_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking ownership.
			global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxNumberOfRequestRetries (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setMaxNumberOfRequestRetries, cached on first use.
		/// </summary>
		static IntPtr id_setMaxNumberOfRequestRetries_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setMaxNumberOfRequestRetries' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setMaxNumberOfRequestRetries", "(Ljava/lang/Integer;)V", "GetSetMaxNumberOfRequestRetries_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetMaxNumberOfRequestRetries (global::Java.Lang.Integer p0)
		{
			if (id_setMaxNumberOfRequestRetries_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setMaxNumberOfRequestRetries_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setMaxNumberOfRequestRetries", "(Ljava/lang/Integer;)V");
			JValue* __args = stackalloc JValue [1];
			// The Integer's handle is passed directly, so there is nothing to delete.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxNumberOfRequestRetries_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxNumberOfRequestRetries", "(Ljava/lang/Integer;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setMode, created lazily.
		/// </summary>
		static Delegate cb_setMode_Lorg_acra_ReportingInteractionMode_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetMode.
		/// </summary>
		static Delegate GetSetMode_Lorg_acra_ReportingInteractionMode_Handler ()
		{
			if (cb_setMode_Lorg_acra_ReportingInteractionMode_ == null)
				cb_setMode_Lorg_acra_ReportingInteractionMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMode_Lorg_acra_ReportingInteractionMode_);
			return cb_setMode_Lorg_acra_ReportingInteractionMode_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the ReportingInteractionMode argument.
		/// </summary>
		static void n_SetMode_Lorg_acra_ReportingInteractionMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject yields the managed ReportingInteractionMode peer without owning the
			// reference.
			global::Org.Acra.ReportingInteractionMode p0 = global::Java.Lang.Object.GetObject<global::Org.Acra.ReportingInteractionMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setMode, cached on first use.
		/// </summary>
		static IntPtr id_setMode_Lorg_acra_ReportingInteractionMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='org.acra.ReportingInteractionMode']]"
		[Register ("setMode", "(Lorg/acra/ReportingInteractionMode;)V", "GetSetMode_Lorg_acra_ReportingInteractionMode_Handler")]
		public virtual unsafe void SetMode (global::Org.Acra.ReportingInteractionMode p0)
		{
			if (id_setMode_Lorg_acra_ReportingInteractionMode_ == IntPtr.Zero)
				id_setMode_Lorg_acra_ReportingInteractionMode_ = JNIEnv.GetMethodID (class_ref, "setMode", "(Lorg/acra/ReportingInteractionMode;)V");
			JValue* __args = stackalloc JValue [1];
			// Uses p0's existing handle as the argument.
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMode_Lorg_acra_ReportingInteractionMode_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMode", "(Lorg/acra/ReportingInteractionMode;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setReportType, built on first request.
		/// </summary>
		static Delegate cb_setReportType_Lorg_acra_sender_HttpSender_Type_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetReportType, named in its Register attribute.
		/// </summary>
		static Delegate GetSetReportType_Lorg_acra_sender_HttpSender_Type_Handler ()
		{
			if (cb_setReportType_Lorg_acra_sender_HttpSender_Type_ == null)
				cb_setReportType_Lorg_acra_sender_HttpSender_Type_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReportType_Lorg_acra_sender_HttpSender_Type_);
			return cb_setReportType_Lorg_acra_sender_HttpSender_Type_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the HttpSender$Type argument.
		/// </summary>
		static void n_SetReportType_Lorg_acra_sender_HttpSender_Type_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed HttpSender.Type peer for the argument.
			global::Org.Acra.Sender.HttpSender.Type p0 = global::Java.Lang.Object.GetObject<global::Org.Acra.Sender.HttpSender.Type> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReportType (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setReportType, cached on first use.
		/// </summary>
		static IntPtr id_setReportType_Lorg_acra_sender_HttpSender_Type_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setReportType' and count(parameter)=1 and parameter[1][@type='org.acra.sender.HttpSender.Type']]"
		[Register ("setReportType", "(Lorg/acra/sender/HttpSender$Type;)V", "GetSetReportType_Lorg_acra_sender_HttpSender_Type_Handler")]
		public virtual unsafe void SetReportType (global::Org.Acra.Sender.HttpSender.Type p0)
		{
			if (id_setReportType_Lorg_acra_sender_HttpSender_Type_ == IntPtr.Zero)
				id_setReportType_Lorg_acra_sender_HttpSender_Type_ = JNIEnv.GetMethodID (class_ref, "setReportType", "(Lorg/acra/sender/HttpSender$Type;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument slot holds p0's handle; nothing is allocated.
			__args [0] = new JValue (p0);
			// Dispatch chosen by the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setReportType_Lorg_acra_sender_HttpSender_Type_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportType", "(Lorg/acra/sender/HttpSender$Type;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogCommentPrompt, created lazily.
		/// </summary>
		static Delegate cb_setResDialogCommentPrompt_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResDialogCommentPrompt; the Action takes an int for (I)V.
		/// </summary>
		static Delegate GetSetResDialogCommentPrompt_IHandler ()
		{
			if (cb_setResDialogCommentPrompt_I == null)
				cb_setResDialogCommentPrompt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogCommentPrompt_I);
			return cb_setResDialogCommentPrompt_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int arrives by value.
		/// </summary>
		static void n_SetResDialogCommentPrompt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual setter.
			__this.SetResDialogCommentPrompt (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogCommentPrompt, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogCommentPrompt_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogCommentPrompt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogCommentPrompt", "(I)V", "GetSetResDialogCommentPrompt_IHandler")]
		public virtual unsafe void SetResDialogCommentPrompt (int p0)
		{
			if (id_setResDialogCommentPrompt_I == IntPtr.Zero)
				id_setResDialogCommentPrompt_I = JNIEnv.GetMethodID (class_ref, "setResDialogCommentPrompt", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int directly in the JValue.
			__args [0] = new JValue (p0);
			// Exact type: cached ID; subclass: nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogCommentPrompt_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogCommentPrompt", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogEmailPrompt, built on first request.
		/// </summary>
		static Delegate cb_setResDialogEmailPrompt_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetResDialogEmailPrompt.
		/// </summary>
		static Delegate GetSetResDialogEmailPrompt_IHandler ()
		{
			if (cb_setResDialogEmailPrompt_I == null)
				cb_setResDialogEmailPrompt_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogEmailPrompt_I);
			return cb_setResDialogEmailPrompt_I;
		}

		/// <summary>
		/// Java-to-managed entry passing the int straight to the managed setter.
		/// </summary>
		static void n_SetResDialogEmailPrompt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResDialogEmailPrompt (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogEmailPrompt, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogEmailPrompt_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogEmailPrompt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogEmailPrompt", "(I)V", "GetSetResDialogEmailPrompt_IHandler")]
		public virtual unsafe void SetResDialogEmailPrompt (int p0)
		{
			if (id_setResDialogEmailPrompt_I == IntPtr.Zero)
				id_setResDialogEmailPrompt_I = JNIEnv.GetMethodID (class_ref, "setResDialogEmailPrompt", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is copied into the argument slot by value.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogEmailPrompt_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogEmailPrompt", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogIcon, created lazily.
		/// </summary>
		static Delegate cb_setResDialogIcon_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResDialogIcon, named in its Register attribute.
		/// </summary>
		static Delegate GetSetResDialogIcon_IHandler ()
		{
			if (cb_setResDialogIcon_I == null)
				cb_setResDialogIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogIcon_I);
			return cb_setResDialogIcon_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int needs no conversion.
		/// </summary>
		static void n_SetResDialogIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResDialogIcon (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogIcon, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogIcon_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogIcon", "(I)V", "GetSetResDialogIcon_IHandler")]
		public virtual unsafe void SetResDialogIcon (int p0)
		{
			if (id_setResDialogIcon_I == IntPtr.Zero)
				id_setResDialogIcon_I = JNIEnv.GetMethodID (class_ref, "setResDialogIcon", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int by value.
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogIcon_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogIcon", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogOkToast, built on first request.
		/// </summary>
		static Delegate cb_setResDialogOkToast_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetResDialogOkToast.
		/// </summary>
		static Delegate GetSetResDialogOkToast_IHandler ()
		{
			if (cb_setResDialogOkToast_I == null)
				cb_setResDialogOkToast_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogOkToast_I);
			return cb_setResDialogOkToast_I;
		}

		/// <summary>
		/// Java-to-managed entry passing the int to the virtual setter.
		/// </summary>
		static void n_SetResDialogOkToast_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResDialogOkToast (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogOkToast, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogOkToast_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogOkToast' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogOkToast", "(I)V", "GetSetResDialogOkToast_IHandler")]
		public virtual unsafe void SetResDialogOkToast (int p0)
		{
			if (id_setResDialogOkToast_I == IntPtr.Zero)
				id_setResDialogOkToast_I = JNIEnv.GetMethodID (class_ref, "setResDialogOkToast", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int goes into the JValue by value.
			__args [0] = new JValue (p0);
			// Exact type uses the cached ID; a subclass does a fresh lookup.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogOkToast_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogOkToast", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogText, created lazily.
		/// </summary>
		static Delegate cb_setResDialogText_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResDialogText, named in its Register attribute.
		/// </summary>
		static Delegate GetSetResDialogText_IHandler ()
		{
			if (cb_setResDialogText_I == null)
				cb_setResDialogText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogText_I);
			return cb_setResDialogText_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int is passed through unchanged.
		/// </summary>
		static void n_SetResDialogText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResDialogText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogText, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogText_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogText", "(I)V", "GetSetResDialogText_IHandler")]
		public virtual unsafe void SetResDialogText (int p0)
		{
			if (id_setResDialogText_I == IntPtr.Zero)
				id_setResDialogText_I = JNIEnv.GetMethodID (class_ref, "setResDialogText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int directly.
			__args [0] = new JValue (p0);
			// Dispatch chosen by the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResDialogTitle, built on first request.
		/// </summary>
		static Delegate cb_setResDialogTitle_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetResDialogTitle.
		/// </summary>
		static Delegate GetSetResDialogTitle_IHandler ()
		{
			if (cb_setResDialogTitle_I == null)
				cb_setResDialogTitle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResDialogTitle_I);
			return cb_setResDialogTitle_I;
		}

		/// <summary>
		/// Java-to-managed entry running the virtual setter with the int.
		/// </summary>
		static void n_SetResDialogTitle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResDialogTitle (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResDialogTitle, cached on first use.
		/// </summary>
		static IntPtr id_setResDialogTitle_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResDialogTitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResDialogTitle", "(I)V", "GetSetResDialogTitle_IHandler")]
		public virtual unsafe void SetResDialogTitle (int p0)
		{
			if (id_setResDialogTitle_I == IntPtr.Zero)
				id_setResDialogTitle_I = JNIEnv.GetMethodID (class_ref, "setResDialogTitle", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int goes into the argument slot by value.
			__args [0] = new JValue (p0);
			// Virtual for the exact type; nonvirtual on ThresholdClass otherwise.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResDialogTitle_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResDialogTitle", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResNotifIcon, created lazily.
		/// </summary>
		static Delegate cb_setResNotifIcon_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResNotifIcon, named in its Register attribute.
		/// </summary>
		static Delegate GetSetResNotifIcon_IHandler ()
		{
			if (cb_setResNotifIcon_I == null)
				cb_setResNotifIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResNotifIcon_I);
			return cb_setResNotifIcon_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int arrives by value.
		/// </summary>
		static void n_SetResNotifIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResNotifIcon (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResNotifIcon, cached on first use.
		/// </summary>
		static IntPtr id_setResNotifIcon_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResNotifIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResNotifIcon", "(I)V", "GetSetResNotifIcon_IHandler")]
		public virtual unsafe void SetResNotifIcon (int p0)
		{
			if (id_setResNotifIcon_I == IntPtr.Zero)
				id_setResNotifIcon_I = JNIEnv.GetMethodID (class_ref, "setResNotifIcon", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int in the JValue.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResNotifIcon_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResNotifIcon", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResNotifText, built on first request.
		/// </summary>
		static Delegate cb_setResNotifText_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetResNotifText.
		/// </summary>
		static Delegate GetSetResNotifText_IHandler ()
		{
			if (cb_setResNotifText_I == null)
				cb_setResNotifText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResNotifText_I);
			return cb_setResNotifText_I;
		}

		/// <summary>
		/// Java-to-managed entry passing the int to the managed setter.
		/// </summary>
		static void n_SetResNotifText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResNotifText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResNotifText, cached on first use.
		/// </summary>
		static IntPtr id_setResNotifText_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResNotifText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResNotifText", "(I)V", "GetSetResNotifText_IHandler")]
		public virtual unsafe void SetResNotifText (int p0)
		{
			if (id_setResNotifText_I == IntPtr.Zero)
				id_setResNotifText_I = JNIEnv.GetMethodID (class_ref, "setResNotifText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is copied by value.
			__args [0] = new JValue (p0);
			// Exact type: cached ID; subclass: nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResNotifText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResNotifText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResNotifTickerText, created lazily.
		/// </summary>
		static Delegate cb_setResNotifTickerText_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResNotifTickerText, named in its Register attribute.
		/// </summary>
		static Delegate GetSetResNotifTickerText_IHandler ()
		{
			if (cb_setResNotifTickerText_I == null)
				cb_setResNotifTickerText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResNotifTickerText_I);
			return cb_setResNotifTickerText_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int needs no conversion.
		/// </summary>
		static void n_SetResNotifTickerText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResNotifTickerText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResNotifTickerText, cached on first use.
		/// </summary>
		static IntPtr id_setResNotifTickerText_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResNotifTickerText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResNotifTickerText", "(I)V", "GetSetResNotifTickerText_IHandler")]
		public virtual unsafe void SetResNotifTickerText (int p0)
		{
			if (id_setResNotifTickerText_I == IntPtr.Zero)
				id_setResNotifTickerText_I = JNIEnv.GetMethodID (class_ref, "setResNotifTickerText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int directly.
			__args [0] = new JValue (p0);
			// Dispatch chosen by the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResNotifTickerText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResNotifTickerText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResNotifTitle, built on first request.
		/// </summary>
		static Delegate cb_setResNotifTitle_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetResNotifTitle.
		/// </summary>
		static Delegate GetSetResNotifTitle_IHandler ()
		{
			if (cb_setResNotifTitle_I == null)
				cb_setResNotifTitle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResNotifTitle_I);
			return cb_setResNotifTitle_I;
		}

		/// <summary>
		/// Java-to-managed entry running the virtual setter.
		/// </summary>
		static void n_SetResNotifTitle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResNotifTitle (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResNotifTitle, cached on first use.
		/// </summary>
		static IntPtr id_setResNotifTitle_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResNotifTitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResNotifTitle", "(I)V", "GetSetResNotifTitle_IHandler")]
		public virtual unsafe void SetResNotifTitle (int p0)
		{
			if (id_setResNotifTitle_I == IntPtr.Zero)
				id_setResNotifTitle_I = JNIEnv.GetMethodID (class_ref, "setResNotifTitle", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int goes into the JValue by value.
			__args [0] = new JValue (p0);
			// Virtual call for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResNotifTitle_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResNotifTitle", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setResToastText, created lazily.
		/// </summary>
		static Delegate cb_setResToastText_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetResToastText, named in its Register attribute.
		/// </summary>
		static Delegate GetSetResToastText_IHandler ()
		{
			if (cb_setResToastText_I == null)
				cb_setResToastText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResToastText_I);
			return cb_setResToastText_I;
		}

		/// <summary>
		/// Java-to-managed entry; the int is passed through unchanged.
		/// </summary>
		static void n_SetResToastText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResToastText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setResToastText, cached on first use.
		/// </summary>
		static IntPtr id_setResToastText_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setResToastText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setResToastText", "(I)V", "GetSetResToastText_IHandler")]
		public virtual unsafe void SetResToastText (int p0)
		{
			if (id_setResToastText_I == IntPtr.Zero)
				id_setResToastText_I = JNIEnv.GetMethodID (class_ref, "setResToastText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// Stores the int by value.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setResToastText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResToastText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setSendReportsInDevMode, built on first request.
		/// </summary>
		static Delegate cb_setSendReportsInDevMode_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SetSendReportsInDevMode.
		/// </summary>
		static Delegate GetSetSendReportsInDevMode_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setSendReportsInDevMode_Ljava_lang_Boolean_ == null)
				cb_setSendReportsInDevMode_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSendReportsInDevMode_Ljava_lang_Boolean_);
			return cb_setSendReportsInDevMode_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the Boolean argument.
		/// </summary>
		static void n_SetSendReportsInDevMode_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without ownership.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSendReportsInDevMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setSendReportsInDevMode, cached on first use.
		/// </summary>
		static IntPtr id_setSendReportsInDevMode_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setSendReportsInDevMode' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setSendReportsInDevMode", "(Ljava/lang/Boolean;)V", "GetSetSendReportsInDevMode_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetSendReportsInDevMode (global::Java.Lang.Boolean p0)
		{
			if (id_setSendReportsInDevMode_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setSendReportsInDevMode_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setSendReportsInDevMode", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the Boolean's existing handle.
			__args [0] = new JValue (p0);
			// Exact type: cached ID; subclass: nonvirtual call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSendReportsInDevMode_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSendReportsInDevMode", "(Ljava/lang/Boolean;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setSharedPreferenceMode, created lazily.
		/// </summary>
		static Delegate cb_setSharedPreferenceMode_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetSharedPreferenceMode, named in its Register attribute.
		/// </summary>
		static Delegate GetSetSharedPreferenceMode_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSharedPreferenceMode_Ljava_lang_Integer_ == null)
				cb_setSharedPreferenceMode_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSharedPreferenceMode_Ljava_lang_Integer_);
			return cb_setSharedPreferenceMode_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the Integer argument.
		/// </summary>
		static void n_SetSharedPreferenceMode_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking its reference.
			global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSharedPreferenceMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setSharedPreferenceMode, cached on first use.
		/// </summary>
		static IntPtr id_setSharedPreferenceMode_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setSharedPreferenceMode' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setSharedPreferenceMode", "(Ljava/lang/Integer;)V", "GetSetSharedPreferenceMode_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetSharedPreferenceMode (global::Java.Lang.Integer p0)
		{
			if (id_setSharedPreferenceMode_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setSharedPreferenceMode_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setSharedPreferenceMode", "(Ljava/lang/Integer;)V");
			JValue* __args = stackalloc JValue [1];
			// The Integer's handle is used directly, so no delete is needed.
			__args [0] = new JValue (p0);
			// Dispatch chosen by the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSharedPreferenceMode_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSharedPreferenceMode", "(Ljava/lang/Integer;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to setSharedPreferenceName, built on first request.
		/// </summary>
		static Delegate cb_setSharedPreferenceName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetSharedPreferenceName.
		/// </summary>
		static Delegate GetSetSharedPreferenceName_Ljava_lang_String_Handler ()
		{
			if (cb_setSharedPreferenceName_Ljava_lang_String_ == null)
				cb_setSharedPreferenceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSharedPreferenceName_Ljava_lang_String_);
			return cb_setSharedPreferenceName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry converting the string argument.
		/// </summary>
		static void n_SetSharedPreferenceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without ownership.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSharedPreferenceName (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setSharedPreferenceName, cached on first use.
		/// </summary>
		static IntPtr id_setSharedPreferenceName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setSharedPreferenceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSharedPreferenceName", "(Ljava/lang/String;)V", "GetSetSharedPreferenceName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSharedPreferenceName (string p0)
		{
			if (id_setSharedPreferenceName_Ljava_lang_String_ == IntPtr.Zero)
				id_setSharedPreferenceName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSharedPreferenceName", "(Ljava/lang/String;)V");
			// Creates the Java string argument, deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual call for the exact type, nonvirtual for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSharedPreferenceName_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSharedPreferenceName", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string reference even if the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setSocketTimeout, created lazily.
		/// </summary>
		static Delegate cb_setSocketTimeout_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetSocketTimeout, named in its Register attribute.
		/// </summary>
		static Delegate GetSetSocketTimeout_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSocketTimeout_Ljava_lang_Integer_ == null)
				cb_setSocketTimeout_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSocketTimeout_Ljava_lang_Integer_);
			return cb_setSocketTimeout_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-managed entry wrapping the Integer argument.
		/// </summary>
		static void n_SetSocketTimeout_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without ownership.
			global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSocketTimeout (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of setSocketTimeout, cached on first use.
		/// </summary>
		static IntPtr id_setSocketTimeout_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='setSocketTimeout' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setSocketTimeout", "(Ljava/lang/Integer;)V", "GetSetSocketTimeout_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetSocketTimeout (global::Java.Lang.Integer p0)
		{
			if (id_setSocketTimeout_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setSocketTimeout_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setSocketTimeout", "(Ljava/lang/Integer;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the Integer's existing handle.
			__args [0] = new JValue (p0);
			// Dispatch follows the runtime type.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSocketTimeout_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSocketTimeout", "(Ljava/lang/Integer;)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to sharedPreferencesMode, built on first request.
		/// </summary>
		static Delegate cb_sharedPreferencesMode;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SharedPreferencesMode; the int-returning Func matches ()I.
		/// </summary>
		static Delegate GetSharedPreferencesModeHandler ()
		{
			if (cb_sharedPreferencesMode == null)
				cb_sharedPreferencesMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_SharedPreferencesMode);
			return cb_sharedPreferencesMode;
		}

		/// <summary>
		/// Java-to-managed entry returning the managed int by value.
		/// </summary>
		static int n_SharedPreferencesMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SharedPreferencesMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of sharedPreferencesMode, cached on first use.
		/// </summary>
		static IntPtr id_sharedPreferencesMode;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='sharedPreferencesMode' and count(parameter)=0]"
		[Register ("sharedPreferencesMode", "()I", "GetSharedPreferencesModeHandler")]
		public virtual unsafe int SharedPreferencesMode ()
		{
			if (id_sharedPreferencesMode == IntPtr.Zero)
				id_sharedPreferencesMode = JNIEnv.GetMethodID (class_ref, "sharedPreferencesMode", "()I");
			// Exact type: cached ID; subclass: fresh lookup and a nonvirtual call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_sharedPreferencesMode);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sharedPreferencesMode", "()I"));
		}

		/// <summary>
		/// Delegate for Java calls to sharedPreferencesName, created lazily.
		/// </summary>
		static Delegate cb_sharedPreferencesName;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute of SharedPreferencesName.
		/// </summary>
		static Delegate GetSharedPreferencesNameHandler ()
		{
			if (cb_sharedPreferencesName == null)
				cb_sharedPreferencesName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SharedPreferencesName);
			return cb_sharedPreferencesName;
		}

		/// <summary>
		/// Java-to-managed entry that converts the managed string into a new Java string.
		/// </summary>
		static IntPtr n_SharedPreferencesName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the reference the Java caller receives.
			return JNIEnv.NewString (__this.SharedPreferencesName ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of sharedPreferencesName, cached on first use.
		/// </summary>
		static IntPtr id_sharedPreferencesName;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='sharedPreferencesName' and count(parameter)=0]"
		[Register ("sharedPreferencesName", "()Ljava/lang/String;", "GetSharedPreferencesNameHandler")]
		public virtual unsafe string SharedPreferencesName ()
		{
			if (id_sharedPreferencesName == IntPtr.Zero)
				id_sharedPreferencesName = JNIEnv.GetMethodID (class_ref, "sharedPreferencesName", "()Ljava/lang/String;");
			// GetString converts the result and takes its local reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sharedPreferencesName), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sharedPreferencesName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java calls to socketTimeout, built on first request.
		/// </summary>
		static Delegate cb_socketTimeout;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SocketTimeout, named in its Register attribute.
		/// </summary>
		static Delegate GetSocketTimeoutHandler ()
		{
			if (cb_socketTimeout == null)
				cb_socketTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_SocketTimeout);
			return cb_socketTimeout;
		}

		/// <summary>
		/// Java-to-managed entry; the int returns by value.
		/// </summary>
		static int n_SocketTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Acra.ACRAConfiguration __this = global::Java.Lang.Object.GetObject<global::Org.Acra.ACRAConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SocketTimeout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of socketTimeout, cached on first use.
		/// </summary>
		static IntPtr id_socketTimeout;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.acra']/class[@name='ACRAConfiguration']/method[@name='socketTimeout' and count(parameter)=0]"
		[Register ("socketTimeout", "()I", "GetSocketTimeoutHandler")]
		public virtual unsafe int SocketTimeout ()
		{
			if (id_socketTimeout == IntPtr.Zero)
				id_socketTimeout = JNIEnv.GetMethodID (class_ref, "socketTimeout", "()I");
			// Virtual call for the exact type, nonvirtual on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_socketTimeout);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "socketTimeout", "()I"));
		}
	}
}
#pragma warning restore 1591
