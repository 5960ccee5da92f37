using System;
using System.IO;
using System.Diagnostics;

namespace TorvaLix.Office.Common
{
	/// <summary>
	/// Logging mechanism for TorvaLix office addins
	/// This will log into file in the current user's roaming
	/// Application Data folder
	/// </summary>
	public class Logger
	{
		/// <summary>
		/// Common source address for QUAVETOR Event logging for this machine
		/// </summary>
		private const string EVENTSOURCE = "TorvaLix Office Addin";

		private const string LOG = "Application";

		private static string logfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
				"\\TorvaLix\\TorvaLix Office Add-Ins\\LOG_";		

		public Logger()
		{
		}

		/// <summary>
		/// Log an error/warning etc. messages into Windows Event log.
		/// </summary>
		/// <param name="message">The message string</param>
		/// <param name="type">EventLogEntryType param suggesting if it is information, warning etc</param>
		public static void Log(string message, EventLogEntryType type)
		{
			try
			{
				if(EventLog.SourceExists(EVENTSOURCE) == false)
					EventLog.CreateEventSource(EVENTSOURCE,LOG);

				EventLog.WriteEntry(EVENTSOURCE,message,type);
			}
			catch(Exception e)
			{
				LogToFile("Error while adding entry to system event log." +
					"Error message: " + e.Message,"EventLogError");
			}
		}


		/// <summary>
		/// Log the message into the log file.
		/// Prepends a blank line to the message
		/// </summary>
		/// <param name="message">The message string</param>
		public static void LogToFile(string message,string FileName)
		{
			string path = logfileFolder + FileName + ".txt";

			try
			{
				FileStream fsOut = new FileStream(path,FileMode.Append);
				StreamWriter sw = new StreamWriter(fsOut);				
				sw.Write(System.Environment.NewLine + System.Environment.NewLine);
				sw.Write(message.Trim());
				sw.Close();
			}
			catch(Exception e)
			{
				//an event log error that can't be filed goes no further: the event log just failed
				if(FileName != "EventLogError")
					Log(e.ToString(),EventLogEntryType.Error);
			}
		}

		/// <summary>
		/// Get the date for the log file based on current date time
		/// </summary>
		public static string GetDateString()
		{
			string day = DateTime.Now.Day.ToString();
			if(DateTime.Now.Day < 10)
				day = "0" + day;

			string month = DateTime.Now.Month.ToString();
			if(DateTime.Now.Month < 10)
				month = "0" + month;

			string year = DateTime.Now.Year.ToString();

			int hourValue;
			if(DateTime.Now.Hour > 12)
				hourValue = DateTime.Now.Hour - 12;
			else		
				hourValue = DateTime.Now.Hour == 0 ? 12 : DateTime.Now.Hour;

			string hour = hourValue.ToString();
			if(hourValue < 10)
				hour = "0" + hour;

			string minute = DateTime.Now.Minute.ToString();
			if(DateTime.Now.Minute < 10)
				minute = "0" + minute;

			string second = DateTime.Now.Second.ToString();
			if(DateTime.Now.Second < 10)
				second = "0" + second;

			string time = DateTime.Now.ToShortTimeString();
			string[] readTime = time.Split(' ');

			return (month + "-" + day + "-" + year + "_" + hour + "." + minute + "." + second
				+ " " + (readTime[readTime.Length - 1]));
		}				
	}
}
