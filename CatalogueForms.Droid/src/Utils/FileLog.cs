/*
 * Static logger that sends every message to Android logcat and, once LogFile has been set, also to
 * that file, one prefixed line per message line. Init only records the app's version code, which
 * each file line carries. The output stream is opened on the first write and kept for the rest of
 * the process. Java exceptions raised in Init or while writing are caught and ignored.
 */
using System;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.Util;
using Java.Interop;
using Java.IO;
using Java.Text;
using Java.Util;
using Java.Lang;
using Java.Lang.Reflect;
using Android.App;

namespace CatalogueForms.Droid.Utils
{
	public class FileLog
	{
		public static Java.IO.File LogFile;
		static FileOutputStream os;
		public static int VersionNumber;

		public static void Init()
		{
			try
			{
				// The version code is read only while no log file is set; a failed lookup leaves
				// VersionNumber at 0.
				if (LogFile == null)
				{
					VersionNumber = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode;
				}
			}
			catch (Java.Lang.Exception)
			{
			}
		}

		public static void Debug(string tag, string message)
		{
			Log.Debug(tag, message);
			WriteToFile("D", tag, message);
		}

		public static void Error(string tag, string message)
		{
			Log.Error(tag, message);
			WriteToFile("E", tag, message);
		}

		public static void Error(string tag, string message, Java.Lang.Exception exception)
		{
			Log.Error(tag, message, exception);
			// The exception's type and message go on their own line, followed by the stack trace;
			// WriteToFile splits on newlines, so each trace line gets its own prefix.
			var stackTrace = exception.StackTrace;
			message = message + "\n" + exception.GetType().FullName + ": " + exception.Message + "\n";
			WriteToFile("E", tag, message + stackTrace);
		}

		public static void Info(string tag, string message)
		{
			Log.Info(tag, message);
			WriteToFile("I", tag, message);
		}

		static void WriteToFile(string level, string tag, string message)
		{
			if (LogFile != null)
			{
				try
				{
					// On the first write this creates the parent folders and the file, then opens
					// a stream that starts the file empty, so each process run overwrites the
					// previous log.
					if (os == null)
					{
						var f = new Java.IO.File(LogFile.Parent);
						if (!f.Exists())
						{
							f.Mkdirs();
						}
						LogFile.CreateNewFile();
						os = new FileOutputStream(LogFile);
					}

					var date = new Java.Util.Date(JavaSystem.CurrentTimeMillis());
					var lines = message.Split('\n');
					var dateStr = new SimpleDateFormat("MM-dd kk:mm:ss.sss", Locale.Us).Format(date);
					var len = lines.Length;

					for (var i = 0; i < len; ++i)
					{

						var data = Java.Lang.String.Format(Locale.Us, "%s %s/%s      ( %d): %s\n", dateStr, level, tag, VersionNumber, lines[i]);
						os.Write(Encoding.UTF8.GetBytes(data));
						// Flushing after each line keeps the file complete up to the last message
						// if the process stops.
						os.Flush();
					}
				}
				catch (Java.Lang.Exception)
				{
				}
			}
		}

		public static void Verbose(string tag, string message)
		{
			// Logcat receives this at debug level, while the file line is marked V.
			Log.Debug(tag, message);
			WriteToFile("V", tag, message);
		}

		public static void Warn(string tag, string message)
		{
			Log.Warn(tag, message);
			WriteToFile("W", tag, message);
		}

		public static void Warn(string tag, string message, Java.Lang.Exception exception)
		{
			Log.Warn(tag, message, exception);
			var stackTrace = exception.StackTrace;
			message = message + "\n" + exception.GetType().FullName + ": " + exception.Message + "\n";
			WriteToFile("W", tag, message + stackTrace);
		}

		public static void Warn(string tag, Java.Lang.Exception exception)
		{
			Log.Warn(tag, exception.ToString());
			var stackTrace = exception.StackTrace;
			var message = exception.GetType().FullName + ": " +  exception.Message + "\n";
			WriteToFile("W", tag, message + stackTrace);
		}

		public static void Warn(string tag, System.Exception exception)
		{
			Log.Warn(tag, exception.ToString());
			var stackTrace = exception.StackTrace;
			var message = exception.GetType().FullName + ": " + exception.Message + "\n";
			WriteToFile("W", tag, message + stackTrace);
		}

	}
}
