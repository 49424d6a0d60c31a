/*
 * Appends timestamped error lines to a text file under the user's roaming application-data folder.
 * The constructor sets the static file path and creates the folder and an empty file when they are
 * missing. The static CreateEntry then fills one shared entry under a lock and appends it,
 * reopening the file for each line. File errors show a message box rather than throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ID_Office_360.src.Logging
{
	public class ErrorLog
	{
		public static LogEntry LogEntry;
		private string LogFileDir;
		/// <summary>
		/// Stays null until an ErrorLog has been constructed; a StreamWriter on a null path throws,
		/// so the write ends in the message box.
		/// </summary>
		private static string LogFile;
		private static readonly object CriticalSection = new object();

		public ErrorLog()
		{
			ErrorLog.LogEntry = default(LogEntry);
			this.CreateLogDir();
		}

		private void CreateLogDir()
		{
			this.LogFileDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + frmMainApp.softwareBrand.RoamingDirectory;
			ErrorLog.LogFile = this.LogFileDir + "\\Error_Log.txt";
			try
			{
				if(!Directory.Exists(this.LogFileDir))
				{
					Directory.CreateDirectory(this.LogFileDir);
				}
				if(!File.Exists(ErrorLog.LogFile))
				{
					File.Create(ErrorLog.LogFile).Close();
				}
			} catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler beim Erstellen der Logdatei", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public static void CreateEntry(string component, string message)
		{
			lock(ErrorLog.CriticalSection)
			{
				ErrorLog.LogEntry.LogDate = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
				ErrorLog.LogEntry.Component = component;
				ErrorLog.LogEntry.Message = message;
				WriteLogEntry(ErrorLog.LogEntry);
			}
		}

		private static void WriteLogEntry(LogEntry log)
		{
			try
			{
				var streamWriter = new StreamWriter(ErrorLog.LogFile, true);
				// Each line reads "[timestamp] component --> message", taken from the shared field
				// that CreateEntry filled.
				streamWriter.WriteLine("[{0}] {1} --> {2}", LogEntry.LogDate, LogEntry.Component, LogEntry.Message);
				streamWriter.Close();
			} catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR LOG", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
