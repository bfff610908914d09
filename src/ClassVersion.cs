/*
 * Decides whether the add-in is registered by recomputing a serial from the stored email and
 * comparing it with the stored serial, and derives a row limit from that answer. Every read of
 * LimitRows or IsRegistered re-reads the settings, so a newly saved email and serial take effect
 * on the next read.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using AddinExpress.MSO;
using Microsoft.Win32;

namespace ValbeNor
{
    static class ClassVersion
    {
        public static int LimitRows
        {
            get
            {
                // A failed check caps the limit at 100 rows.
                if (IsRegistered)
                {
                    return 1048575;
                }
                else
                {
                    return 100;
                }
            }
        }

        public static bool IsRegistered
        {
            get
            {
                return Registered();
            }
        }

        private static bool Registered()
        {
            bool result = false;

            string email = Properties.Settings.Default.email;

            string serial = Properties.Settings.Default.serial;

            // An email of five or fewer characters, or an empty serial, fails without computing a
            // serial.
            if (email.Length > 5 && serial.Length > 0)
            {
                if (serial == TelmetecExcelAddInSerial(email))
                {
                    result = true;
                }
            }

            return result;
        }

        public static string ProductVersion
        {
            get
            {
                return "v.1.0";
            }
        }

        public static string TelmetecExcelAddInSerial(string email)
        {
            const string Seed = "9CIEw6Wgsrm4cH8grG1enYZsSDATcL2H8fBo2MvtXpKe9UkPOFQibNlRJ3Va";

            // Appending Seed and cutting back to its length keeps Substring in range for any
            // email: a longer email is truncated, a shorter one is padded with the start of Seed.
            string InputSeed = (email + Seed).Substring(0, Seed.Length);

            int result = 0;

            for (int i = 0; i < InputSeed.Length; i++)
            {
                int seedChar = System.Char.ConvertToUtf32(Seed, i);

                int inputChar = System.Char.ConvertToUtf32(InputSeed, i);

                // For example, if both characters at a position were 'A' (65), this step adds 130
                // × 8477 = 1,102,010.
                result = result + ((seedChar + inputChar) * 8477);
            }

            // The serial is the letter G followed by the decimal total.
            return "G" + result;
        }
    }
}
