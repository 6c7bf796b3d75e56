/*
 * Wraps the native FlexDll.dll licensing calls and keeps process-wide license state in static
 * fields. GetLicense initializes and checks out only until a checkout succeeds, then reports the
 * cached result. CheckExpireDate turns an expiry found in a checkout message into a renewal
 * warning. flexMsg is shared, so whichever of these or another caller writes last decides its
 * text.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace FlexLicense
{
    static class FlexAppProgram
    {
        public static bool allow = false;        
        public static string flexMsg;

        /// <summary>
        /// Strings cross to the native functions as ANSI; callers treat a CheckOut status of 0 as
        /// success.
        /// </summary>
        [DllImport("FlexDll.dll",
            CharSet = CharSet.Ansi,
            EntryPoint = "Initialize"
            )]
        public static extern int Initialize();

        [DllImport("FlexDll.dll",
            CharSet = CharSet.Ansi,
            EntryPoint = "CheckOut"
            )]
        public static extern int CheckOut(string FeatureName, StringBuilder OutMsg);

        [DllImport("FlexDll.dll",
            CharSet = CharSet.Ansi,
            EntryPoint = "CheckIn"
            )]
        public static extern int CheckIn(string FeatureName);

        [DllImport("FlexDll.dll",
            CharSet = CharSet.Ansi,
            EntryPoint = "CleanUp"
            )]
        public static extern int CleanUp();

        public static Boolean GetLicense(ref FlexAppData appData)
        {

            // Once allow is true, later calls return true without touching appData, so a second
            // FlexAppData keeps Authorized false; after a failure the next call tries again.
            if (allow == false)
            {
                Initialize();
                StringBuilder strBuildMsg = new StringBuilder(200);
                int Status = CheckOut(appData.FeatureName, strBuildMsg);
                flexMsg = strBuildMsg.ToString();

                if (Status == 0)
                {
                    allow = true;
                    appData.Authorized = true;
                    return allow;
                }
                else
                {
                    allow = false;
                    appData.Authorized = false;
                    return allow;
                }
            }
            else
            {
                return allow;
            }
        }

        public static Boolean hasMsgBeenReported = false;

        public static void CheckExpireDate(string msg, ref FlexAppData appData)
        {
            // check if software version expires in 30 days
            CultureInfo culture = CultureInfo.InvariantCulture;

            // The expiry comes from the second comma-separated field of the first line; a first
            // line with no comma throws before the try and reaches the caller.
            String[] strLines = msg.Split(Environment.NewLine.ToCharArray());
            String[] strExpiration = strLines[0].Split(',');

            // Strips the expires label, the periods and VENDOR_STRING= so that only the date text
            // is parsed, using the current culture.
            string strDate = strExpiration[1].Replace("expires ", "");
            strDate = strDate.Replace(".", "");
            strDate = strDate.Replace("VENDOR_STRING=", "");
            strDate = strDate.Replace(Environment.NewLine, "");

            if (strExpiration[1].Length > 0)
            {
                try
                {
                    string[] str = strDate.Split('-');
                    DateTime dtExpires = Convert.ToDateTime(strDate);

                    DateTime dtToday = DateTime.Today;

                    strDate = dtExpires.ToString("dd-MMM-yyyy");
                    TimeSpan ts = dtExpires - dtToday;

                    // The checks run in order, so 20 days left gives the long message, 3 days or
                    // an already past date give the short one, and 40 days leave flexMsg
                    // unchanged.
                    if (ts.Days <= 30)
                        flexMsg = Environment.NewLine + Environment.NewLine + appData.AppName + ": License will be void on " + strDate + " - Contact support for renewal... " + Environment.NewLine + Environment.NewLine;

                    if (ts.Days <= 5)
                        flexMsg = "License will be void on " + strDate + " - Contact support for renewal... ";

                }
                catch (Exception e)
                {
                    flexMsg = e.Message;
                }
            }
        }
    }
}
