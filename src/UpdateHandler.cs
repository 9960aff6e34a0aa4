/*
 * Compares a published version string with the built-in one, and downloads the latest package to a
 * given file path.
 */
using System;
using System.Net;

namespace RuneScape_Interface_Maker
{
    public class UpdateHandler
    {
        public static string version = "1.0.2";
        
        public static bool checkUpdate()
        {
            WebClient c = new WebClient();
            string ver = c.DownloadString("http://updates.example/imversion.txt");
            ver = ver.Replace("\r", "");
            string[] vers = ver.Split('\n');
            // Only the first line is compared, with CR removed. Any difference, older or newer,
            // reports an update. Download errors are not caught.
            if (vers[0] == version) return false;
            return true;
        }

        public static bool downloadLatest(string filename)
        {
            WebClient c = new WebClient();
            try
            {
                c.DownloadFile("http://updates.example/rsintmaker.rar", filename);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
