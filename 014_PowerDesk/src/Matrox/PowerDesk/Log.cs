namespace Matrox.PowerDesk
{
	using System;
	using System.Diagnostics;

	/// <summary>
	/// Writes to the trace listeners, which hold the debug log that the program opens at start.
	/// </summary>
	public class Log
	{
		/// <summary>
		/// Writes the time, type, message and stack trace of the exception. It never throws: it is
		/// called from catch blocks.
		/// </summary>
		public static void WriteException(Exception e)
		{
			try
			{
				Trace.WriteLine(DateTime.Now.ToString("u") + " " + e);
				Trace.Flush();
			}
			catch {}
		}
	}
}
