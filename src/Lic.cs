using System;
using System.Globalization;
using Microsoft.Win32;

namespace BestNotes
{
    /// <summary>
    /// Trial and licence state, kept under HKEY_CURRENT_USER\Software\BestNotes: FirstRun, the
    /// date of the first run, and Code, a code that the licence server accepted.
    /// </summary>
    public class Lic
    {
        #region Attributes

        /// <summary>
        /// registry key of the program
        /// </summary>
        public const string KeyName = "Software\\BestNotes";

        /// <summary>
        /// date of the first run
        /// </summary>
        private DateTime firstRun;

        #endregion

        #region Main

        /// <summary>
        /// Reads the date of the first run, writing today's date when there is none.
        /// </summary>
        public void Run()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                string first = key.GetValue("FirstRun") as string;
                if (first == null)
                {
                    first = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    key.SetValue("FirstRun", first);
                }
                firstRun = DateTime.ParseExact(first, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// True once 30 days have passed since the first run.
        /// </summary>
        public bool IsTrialExpected()
        {
            return DateTime.Now >= firstRun.AddDays(30);
        }

        /// <summary>
        /// True only for a stored code that the licence server accepts.
        /// </summary>
        public bool IsRegistered()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                string code = key == null ? null : key.GetValue("Code") as string;
                return code != null && LicenceServer.Accepts(code);
            }
        }

        #endregion
    }
}
