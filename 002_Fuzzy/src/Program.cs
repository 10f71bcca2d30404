/*
 * Starts the Windows Forms application. It sets visual styles and text rendering, logs the program
 * start, and runs the Tree form until it closes. It then logs the program end.
 */
using System;
using System.Windows.Forms;
using FuzzyMath;

namespace Fuzzy
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            EventLogger.ProgramStart();
            // In ThrowException mode, an unhandled exception on the UI thread leaves
            // Application.Run and reaches the catch below. The catch logs it and rethrows, so
            // ProgramEnd is not logged when a run fails.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            try
            {
                Application.Run(new Tree());
            }
            catch (Exception e)
            {
                EventLogger.Error("Internal error in Program.Main.", e);
                throw e;
            }
            EventLogger.ProgramEnd();
        }
    }
}
