/*
 * Tells the Android runtime how to map Java class names in one package to managed binding types,
 * so Java objects from that package can be wrapped in the matching managed class. RegisterPackages
 * hands the package prefix and its lookup function to TypeManager. That lookup builds its name
 * table on first use and resolves each name through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_google_analytics_tracking_android_mappings;

		public static void RegisterPackages ()
		{
			// Package names and converters are parallel arrays: the converter at each index serves
			// the package at the same index.
			TypeManager.RegisterPackages (new string[] {
					"com/google/analytics/tracking/android",
				}, 
				new System.Converter<string, Type>[] {
					lookup_com_google_analytics_tracking_android_package,
				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// A null from the mapping lookup means the Java name has no entry, and null is
			// returned without loading anything. Type.GetType also yields null when the mapped
			// name cannot be loaded.
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_com_google_analytics_tracking_android_package (string klass)
		{
			// Built on the first lookup. Each entry pairs a JNI class name with a managed type
			// name, separated by a colon.
			if (package_com_google_analytics_tracking_android_mappings == null) {
				package_com_google_analytics_tracking_android_mappings = new string[] {
					"com/google/analytics/tracking/android/CampaignTrackingReceiver:Google.Analytics.Tracking.CampaignTrackingReceiver",
					"com/google/analytics/tracking/android/CampaignTrackingService:Google.Analytics.Tracking.CampaignTrackingService",
					"com/google/analytics/tracking/android/EasyTracker:Google.Analytics.Tracking.EasyTracker",
					"com/google/analytics/tracking/android/EasyTracker$NotInForegroundTimerTask:Google.Analytics.Tracking.EasyTracker/NotInForegroundTimerTask",
					"com/google/analytics/tracking/android/ExceptionReporter:Google.Analytics.Tracking.ExceptionReporter",
					"com/google/analytics/tracking/android/Fields:Google.Analytics.Tracking.Fields",
					"com/google/analytics/tracking/android/GAServiceManager:Google.Analytics.Tracking.GAServiceManager",
					"com/google/analytics/tracking/android/GoogleAnalytics:Google.Analytics.Tracking.GoogleAnalytics",
					"com/google/analytics/tracking/android/HitTypes:Google.Analytics.Tracking.HitTypes",
					"com/google/analytics/tracking/android/Log:Google.Analytics.Tracking.Log",
					"com/google/analytics/tracking/android/Logger$LogLevel:Google.Analytics.Tracking.LoggerLogLevel",
					"com/google/analytics/tracking/android/MapBuilder:Google.Analytics.Tracking.MapBuilder",
					"com/google/analytics/tracking/android/ServiceManager:Google.Analytics.Tracking.ServiceManager",
					"com/google/analytics/tracking/android/StandardExceptionParser:Google.Analytics.Tracking.StandardExceptionParser",
					"com/google/analytics/tracking/android/Tracker:Google.Analytics.Tracking.Tracker",
				};
			}
			return Lookup (package_com_google_analytics_tracking_android_mappings, klass);
		}
	}
}
