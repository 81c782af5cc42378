using System;

namespace OTProgramTool.utils
{
    /// <summary>
    /// The installation id sent with the version check.
    /// </summary>
    static class UuidAssigment
    {
        /// <summary>
        /// Creates and saves the id the first time the program runs.
        /// </summary>
        public static void uuid_check()
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.uuid))
            {
                Properties.Settings.Default.uuid = Guid.NewGuid().ToString();
                Properties.Settings.Default.Save();
            }
        }
    }
}
