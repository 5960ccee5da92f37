/*
 * Tests Logger against the real Application event log and the add-ins folder under the roaming
 * application data. Each message carries a fresh GUID, so a test finds exactly its own entry or
 * file even when earlier runs have left others behind.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using TorvaLix.Office.Common;
using Xunit;

namespace Tests
{
	public class LoggerTests
	{
		private static readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TorvaLix", "TorvaLix Office Add-Ins");

		private static EventLogEntry Entry(string text)
		{
			// Single throws if no entry matches, or if more than one does, so the GUID text must
			// be unique.
			return new EventLog("Application").Entries.Cast<EventLogEntry>().Single(e => e.Message.Contains(text));
		}

		[Fact]
		public void LogWritesAnApplicationEntry()
		{
			string message = "entry " + Guid.NewGuid();
			Logger.Log(message, EventLogEntryType.Warning);
			EventLogEntry entry = Entry(message);
			Assert.Equal("TorvaLix Office Addin", entry.Source);
			Assert.Equal(message, entry.Message);
			Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
		}

		[Fact]
		public void LogToFileAppendsAfterABlankLineOrLogsTheError()
		{
			Directory.CreateDirectory(folder);
			string name = Guid.NewGuid().ToString(), nl = Environment.NewLine;
			Logger.LogToFile(" first\n", name);
			Logger.LogToFile("second", name);
			// Each write adds a blank line and then the trimmed text: " first\n" is stored as
			// "first", and "second" follows after another blank line.
			Assert.Equal(nl + nl + "first" + nl + nl + "second", File.ReadAllText(Path.Combine(folder, "LOG_" + name + ".txt")));
			// The subfolder "missing" is never created, so the write fails, and Logger is expected
			// to record an Error entry that names the file.
			Logger.LogToFile("lost", "missing\\" + name);
			Assert.Equal(EventLogEntryType.Error, Entry(name).EntryType);
		}

		[Fact]
		public void LogGivesUpWhenNeitherTheEventLogNorTheFolderTakesIt()
		{
			string away = folder + "." + Guid.NewGuid(), eventLog = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
			Directory.CreateDirectory(folder);
			Directory.Move(folder, away);
			// This points Mono's event log at a local store under /proc, which cannot be written,
			// so both the event log and the moved folder should refuse the entry.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/proc/eventlog");
			try
			{
				Logger.Log("lost", EventLogEntryType.Error);
				Assert.False(Directory.Exists(folder));
			}
			finally
			{
				// Restore the variable and move the folder back even when an assertion fails, so
				// the later tests find both as before.
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", eventLog);
				Directory.Move(away, folder);
			}
		}

		[Fact]
		public void DateStringStampsTheTime()
		{
			string stamp = Logger.GetDateString();
			Assert.Matches(@"^\d\d-\d\d-\d{4}_\d\d\.\d\d\.\d\d \S+$", stamp);
			Assert.StartsWith(DateTime.Now.ToString("MM-dd-yyyy_", CultureInfo.InvariantCulture), stamp);
			// The suffix is the last word of the short time, which is the AM/PM designator in
			// cultures that use one.
			Assert.EndsWith(" " + DateTime.Now.ToShortTimeString().Split(' ').Last(), stamp);
		}
	}
}
