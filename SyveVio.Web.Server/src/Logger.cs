using System;
using log4net;

namespace CyviNix.SyveVio.Web.Server
{
	/// <summary>
	/// Log4Net shim
	/// </summary>
	public static class Logger
	{
		/// <summary>
		/// Gets the log.
		/// </summary>
		/// <value>The log.</value>
		internal static ILog Log
		{
			get
			{
				// If creating the logger throws, log stays null and creation is retried on the
				// next access.
				if (log == null)
				{
					try
					{
						log = LogManager.GetLogger(typeof(Logger));
					}
					catch (Exception)
					{
					}
				}
				return log;
			}
		}

		/// <summary>
		/// The log
		/// </summary>
		static ILog log;

		/// <summary>
		/// Errors the specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="exception">The exception.</param>
		public static void Error(string message, Exception exception)
		{
			try
			{
				// Logging never throws. A null logger or a log4net failure is swallowed.
				Log.Error(message, exception);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Errors the specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		public static void Error(string message)
		{
			try
			{
				Log.Error(message);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Debugs the specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		public static void Debug(object message)
		{
			try
			{
				Log.Debug(message);
			}
			catch (Exception)
			{
			}
		}
	}
}
