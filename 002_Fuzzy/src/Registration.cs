/*
 * Decides whether the trial period is over. The expiry moment is Settings.ProgramInstalled plus
 * Days. Once that moment has passed, saving is switched off, a message box is shown and false is
 * returned.
 */
using System;
using System.Windows.Forms;
using FuzzyComponents;

namespace Fuzzy
{
    /// <summary>
    /// Use this class in source version for compiling of FuzzME and for change in application behaviour.
    /// </summary>
    public static class Registration
    {
        public const Boolean DevelopmentVersion = false;
        public const Int32 Days = 5;
        public const Boolean EducationalVersion = false;
        public const Boolean DoNotShowFirstRunInformation = true;

        public static DateTime ProgramExpires = new DateTime();
        public static Boolean AllowSaving = true;
        public static DateTime EducationalVersionExpires = new DateTime(2015, 06, 30);
        public static String RegisteredTo = "";

        public static Boolean CheckRegistration()
        {            
            // Settings.Load has to run before this, or ProgramInstalled still holds the moment
            // Settings was first initialized. Example: install time at noon plus 5 days gives an
            // expiry at noon five days later.
            ProgramExpires = Settings.ProgramInstalled.AddDays(Days);

            Boolean firstTime = Settings.RunningForTheFirstTime;
            if (ProgramExpires < DateTime.Now)
            {
                // Nothing in this class sets AllowSaving back to true, so it stays off for the
                // rest of the run.
                AllowSaving = false;
                MessageBox.Show(Strings.strProgramExpired, Strings.strDemoVersion,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
