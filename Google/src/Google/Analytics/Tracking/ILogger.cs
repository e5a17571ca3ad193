using System;
using Android.Runtime;

namespace Google.Analytics.Tracking
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']"
	[Register ("com/google/analytics/tracking/android/Logger", "", "Google.Analytics.Tracking.ILoggerInvoker")]
	public interface ILogger : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='getLogLevel' and count(parameter)=0]"
		LoggerLogLevel LogLevel { [Register ("getLogLevel", "()Lcom/google/analytics/tracking/android/Logger$LogLevel;", "GetGetLogLevelHandler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")] get; [Register ("setLogLevel", "(Lcom/google/analytics/tracking/android/Logger$LogLevel;)V", "GetSetLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")]
		void Error (global::Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")]
		void Error (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='info' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")]
		void Info (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='verbose' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("verbose", "(Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")]
		void Verbose (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='Logger']/method[@name='warn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("warn", "(Ljava/lang/String;)V", "GetWarn_Ljava_lang_String_Handler:Google.Analytics.Tracking.ILoggerInvoker, GoogleAnalytics.Droid")]
		void Warn (string p0);
	}

}
