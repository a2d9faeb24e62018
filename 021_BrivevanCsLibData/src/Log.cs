/*
 * Every logging method ends in Write. Write appends context values and exception text, builds a
 * LogMessage with the options stored by Init, and hands it to Brivevan.Common.Logging only while
 * initialized. The LogMessage event is raised on every call, even before Init or after Stop.
 * Severity maps LogType onto the common severities, and Duration times a block of code.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommonLog = Brivevan.Common.Logging.Log;
using LogSeverity = Brivevan.Common.Logging.LogSeverity;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// Carries the formatted entry to subscribers of Log.LogMessage.
	/// </summary>
	public class LogEventArgs : EventArgs
	{
		public readonly LogMessage LogMessage;

		public LogEventArgs(LogMessage logMessage)
		{
			LogMessage = logMessage;
		}
	}

	/// <summary>
	/// The static logger of the Brivevan.Cs code. Each entry is formatted as a LogMessage, raised
	/// through LogMessage and, once Init has run, written by Brivevan.Common.Logging.
	/// </summary>
	public static class Log
	{
		/// <summary>
		/// Defaults before Init are an empty logger name, with thread id and milliseconds included,
		/// sender omitted and the logger format on.
		/// </summary>
		private static string loggerIdentifier = string.Empty;
		private static bool initialized;
		private static bool includeThreadId = true;
		private static bool includeSender;
		private static bool includeMilliseconds = true;
		private static bool useLoggerFormat = true;

		public static event LogEventHandler LogMessage;

		public static bool DebugEnabled { get; set; }
		public static bool EnableExtendedLog { get; set; }
		public static bool EnableKeyLogger { get; set; }

		/// <summary>Full name of the current log file; empty before Init.</summary>
		public static string Filename { get; private set; } = string.Empty;
		public static string CurLogFileName { get { return Filename; } }

		/// <summary>
		/// The options stored here apply to every later Write. Filename is logPath joined with name
		/// plus ".log", e.g. name "app" gives "app.log" inside logPath.
		/// </summary>
		public static void Init(string logPath, string name, bool includeThreadId, bool includeSender, bool includeMilliseconds, bool useLoggerFormat)
		{
			Log.loggerIdentifier = name;
			Log.includeThreadId = includeThreadId;
			Log.includeSender = includeSender;
			Log.includeMilliseconds = includeMilliseconds;
			Log.useLoggerFormat = useLoggerFormat;
			Filename = Path.Combine(logPath, name + ".log");
			CommonLog.Init(logPath, name + ".log");
			// This is set only after CommonLog.Init has returned. If Init throws, entries keep
			// going to the event alone.
			initialized = true;
		}

		/// <summary>
		/// Calling this when not initialized does nothing. Filename keeps its value after Stop.
		/// </summary>
		public static void Stop()
		{
			if (initialized)
			{
				initialized = false;
				CommonLog.Shutdown();
			}
		}

		/// <summary>
		/// Each helper fixes type and level. The exception helpers use FATAL, which maps to
		/// LogSeverity.Fatal.
		/// </summary>
		public static void LogOkTopLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.INFO, LogLevel.Top, message, null, args); }
		public static void LogOkMiddleLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.INFO, LogLevel.Middle, message, null, args); }
		public static void LogOkLowLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.INFO, LogLevel.Low, message, null, args); }
		public static void LogWarningTopLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.WARN, LogLevel.Top, message, null, args); }
		public static void LogWarningMiddleLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.WARN, LogLevel.Middle, message, null, args); }
		public static void LogWarningLowLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.WARN, LogLevel.Low, message, null, args); }
		public static void LogErrorTopLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.ERROR, LogLevel.Top, message, null, args); }
		public static void LogErrorMiddleLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.ERROR, LogLevel.Middle, message, null, args); }
		public static void LogErrorLowLevel(string identifier, string message, params object[] args) { Write(identifier, LogType.ERROR, LogLevel.Low, message, null, args); }
		public static void LogExceptionTopLevel(string identifier, string message, Exception exception, params object[] args) { Write(identifier, LogType.FATAL, LogLevel.Top, message, exception, args); }
		public static void LogExceptionMiddleLevel(string identifier, string message, Exception exception, params object[] args) { Write(identifier, LogType.FATAL, LogLevel.Middle, message, exception, args); }
		public static void LogExceptionLowLevel(string identifier, string message, Exception exception, params object[] args) { Write(identifier, LogType.FATAL, LogLevel.Low, message, exception, args); }

		/// <summary>Written only while DebugEnabled is set.</summary>
		public static void LogDEBUG(string identifier, string message, params object[] args)
		{
			// Debug entries are written as INFO at Low level, the same as LogOkLowLevel.
			if (DebugEnabled)
				Write(identifier, LogType.INFO, LogLevel.Low, message, null, args);
		}

		/// <summary>Writes the message followed by at most frames frames of the caller's stack.</summary>
		public static void LogStackTrace(string identifier, string message, int frames)
		{
			// Skipping one frame starts the trace at the method that called LogStackTrace. With
			// frames at zero or below, only the message is written.
			StackTrace trace = new StackTrace(1, true);
			System.Text.StringBuilder sb = new System.Text.StringBuilder(message);
			for (int i = 0; i < trace.FrameCount && i < frames; i++)
				sb.Append(Environment.NewLine).Append("   at ").Append(trace.GetFrame(i).GetMethod());
			// Null args means no context suffix is added.
			Write(identifier, LogType.INFO, LogLevel.Low, sb.ToString(), null, null);
		}

		/// <summary>Logs the time from this call until the result is disposed.</summary>
		public static IDisposable MeasureDuration(string identifier, string message)
		{
			// In use, a using (Log.MeasureDuration(id, "Load")) block logs e.g. "Load, duration =
			// 12 ms" when it ends. The stopwatch starts here, not at the block's first statement.
			return new Duration(identifier, message);
		}

		private static void Write(string identifier, LogType type, LogLevel level, string message, Exception exception, object[] args)
		{
			// Trailing arguments are context values (a tenant id, say), not format arguments.
			if (args != null && args.Length > 0)
				message = message + " (" + string.Join(", ", args) + ")";
			// Example: message "Saved" with args {42, "x"} becomes "Saved (42, x)". An exception
			// then adds a space and its ToString text.
			if (exception != null)
				message = message + " " + exception;
			// The sender field is filled only when includeSender is set.
			LogMessage msg = new LogMessage(loggerIdentifier, identifier, message, type, level, includeSender ? identifier : string.Empty, includeThreadId, includeMilliseconds, useLoggerFormat);
			if (initialized)
				CommonLog.WriteMessage(Severity(type), msg.ToString());
			// Copying the event to a local keeps a subscriber removed between the check and the
			// call from leaving a null delegate to invoke.
			LogEventHandler handler = LogMessage;
			if (handler != null)
				handler(new LogEventArgs(msg));
		}

		private static LogSeverity Severity(LogType type)
		{
			switch (type)
			{
				case LogType.WARN: return LogSeverity.Warning;
				case LogType.ERROR: return LogSeverity.Error;
				case LogType.FATAL: return LogSeverity.Fatal;
				// INFO and any other LogType fall through to Info.
				default: return LogSeverity.Info;
			}
		}

		private sealed class Duration : IDisposable
		{
			private readonly string identifier;
			private readonly string message;
			private readonly Stopwatch watch = Stopwatch.StartNew();

			public Duration(string identifier, string message)
			{
				this.identifier = identifier;
				this.message = message;
			}

			public void Dispose()
			{
				// Each call logs one entry with the milliseconds elapsed since the Duration was
				// created.
				LogOkLowLevel(identifier, message + ", duration = " + watch.ElapsedMilliseconds + " ms");
			}
		}
	}
}
