/*
 * Appends tab-separated lines to a log file, filtered by a minimum level that is read once from
 * application settings, and falls back to Trace output if writing fails.
 */
namespace NORSAVAN.JobMonitorShared
{
	using System;
	using System.Configuration;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using OBMERA.Core.NORSAVAN.Base;

	public static class InfoLogger
	{
		private static AB_ILogger Logger { get; set; }

		private static AB_LogLevel? LoggingLevel { get; set; }

		private static string LogFile { get; set; }
		private static bool   UseTrace { get; set; }

		public static void Log(string message, AB_LogLevel logLevel = AB_LogLevel.Info)
		{
			try
			{
				if (LoggingLevel == null)
				{
					// A missing or unparsable setting makes Enum.Parse throw, and the catch then
					// fixes the level at Error.
					LoggingLevel = (AB_LogLevel) Enum.Parse(typeof (AB_LogLevel), ConfigurationManager.AppSettings["Logging.LoggerLevel"]);
				}
			}
			catch
			{
				LoggingLevel = AB_LogLevel.Error;
			}

			try
			{
				if (logLevel < LoggingLevel)
				{
					return;
				}

				if (LogFile == null)
				{
					const string folder = @"C:\AcceleratorErrorReports";
					if (!Directory.Exists (folder))
					{
						Directory.CreateDirectory (folder);
					}

					// The file name takes the date of the first logged message and stays fixed for
					// the rest of the process.
					LogFile = Path.Combine (folder, "OBMERAJobMonitorLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
				}

				if (!File.Exists (LogFile))
				{
					File.Create (LogFile).Dispose ();
				}
				var trace = new StackTrace();
				MethodBase method;
				// Frame 0 is Log itself; when the caller is LogMessage, the next frame is used so
				// the line names the real caller.
				if (trace.GetFrame(1).GetMethod().Name != "LogMessage")
				{
					method = trace.GetFrame(1).GetMethod();
				}
				else
				{
					method = trace.GetFrame(2).GetMethod();
				}
				using (StreamWriter w = File.AppendText (LogFile))
				{
					w.WriteLine(DateTime.Now + "\t" + method.DeclaringType + "\t" + logLevel + "\t" + method.Name + "\t" + message);
				}
			}
			catch
			{
				var method = new StackTrace().GetFrame(1).GetMethod();
				Trace.WriteLine(DateTime.Now + "\t" + method.DeclaringType + "\t" + logLevel + "\t" + method.Name + "\t" + message);
			}
		}
	}
}
