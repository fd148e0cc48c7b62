/*
 * Writes log lines to standard error through one shared instance, created eagerly and reachable
 * only through Instance. Each entry is a timestamp, a level, a source and a message.
 */
using System;

namespace Com.BugsHandler
{
	public enum LogInfoLevel
	{
		Info,
		Error
	}

	/// <summary>
	/// The process's logger: one line per entry on standard error.
	/// </summary>
	public class BugsHandler
	{
		private static readonly BugsHandler instance = new BugsHandler();

		private BugsHandler()
		{
		}

		public static BugsHandler Instance
		{
			get {return instance;}
		}

		public void Log(Exception ex, string source)
		{
			// An exception is logged at Error level as its type name and message.
			Log(LogInfoLevel.Error, ex.GetType().Name + ": " + ex.Message, source);
		}

		public void Log(LogInfoLevel level, string message, string source)
		{
			Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}", DateTime.Now, level, source, message);
		}
	}
}
