/*
 * Appends timestamped records to a text log file in the application's startup folder. Each public
 * method first checks its own Settings flag and returns at once if that flag is off. It then
 * builds a record string and passes it to TryAppendLog. Error, Warning and Notice also add the
 * entry assembly's version and path through AddProgramVersionInfo. ProgramStart and ProgramEnd
 * write banner lines that bracket a run.
 */
using System;
using System.Text;
using System.IO;

namespace FuzzyMath
{
    /// <summary>
    /// Zaznamenava udalosti programu a chyby do textoveho log souboru
    /// </summary>
    public class EventLogger
    {
        public static string LogPath = System.Windows.Forms.Application.StartupPath;
        public static string LogFileName = "FuzzME.log";
        /// <summary>
        /// Combined once, when the type is initialised, so assigning LogPath or LogFileName later
        /// does not move the log unless this field is also reassigned.
        /// </summary>
        public static string LogFullFileName = Path.Combine(LogPath, LogFileName);

        public static void ProgramStart()
        {
            if (!Settings.LogStartEnd) return;
            string Record = "\n\r\n\r---- Program started (" + DateTime.Now.ToString() + ") ---- \n\r";
            Record = AddProgramVersionInfo(Record);
            TryAppendLog(Record);
        }

        public static string AddProgramVersionInfo(string s)
        {
            StringBuilder stringBuilder = new StringBuilder(s);

            // If the version or path lookup throws, the empty catch keeps whatever text was
            // appended so far, and the record is still written.
            try
            {
                stringBuilder.AppendLine("- Version: " + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
                stringBuilder.AppendLine("- Path: " + System.Reflection.Assembly.GetEntryAssembly().Location.ToString());
            }
            catch { }
            return stringBuilder.ToString();
        }

        public static void ProgramEnd()
        {
            if (!Settings.LogStartEnd) return;
            string Record = "---- Program ended (" + DateTime.Now.ToString() + ") ---- \n\r\n\r";
            TryAppendLog(Record);
        }

        public static void Error(string Text, Exception e)
        {
            if (!Settings.LogErrors) return;
            string Record = "ERROR: (" + DateTime.Now.ToString() + ") " + Text + ":\n\r";
            Record += "- Message: " + e.Message + ":\n\r";
            Record += "- StackTrace: " + e.StackTrace + "\n\r";
            // Only the first inner exception is logged; deeper nested exceptions are not followed.
            if (e.InnerException != null)
            {
                Record += "- Inner message: " + e.InnerException.Message + ":\n\r";
                Record += "- Inner StackTrace: " + e.InnerException.StackTrace + "\n\r";
            }
            Record = AddProgramVersionInfo(Record);
            TryAppendLog(Record);
        }

        public static void Warning(string Text)
        {
            if (!Settings.LogWarnings) return;
            string Record = "Warning: (" + DateTime.Now.ToString() + ") " + Text + "\n\r";
            Record = AddProgramVersionInfo(Record);
            TryAppendLog(Record);
        }

        public static void Notice(string Text)
        {
            if (!Settings.LogNotices) return;
            string Record = "Notice: (" + DateTime.Now.ToString() + ") " + Text + "\n\r";
            Record = AddProgramVersionInfo(Record);
            TryAppendLog(Record);
        }

        public static void Debug(string Text)
        {
            if (!Settings.LogDebug) return;
            string Record = "Debug: (" + DateTime.Now.ToString() + ") " + Text + "\n\r";
            TryAppendLog(Record);
        }

        /// <summary>
        /// File.AppendAllText creates the file if it is missing. Every exception is swallowed, so a
        /// logging failure never reaches the caller and the record is simply lost.
        /// </summary>
        public static void TryAppendLog(string Record)
        {
            try
            {
                File.AppendAllText(LogFullFileName, Record);
            }
            catch { }
        }
    }
}
