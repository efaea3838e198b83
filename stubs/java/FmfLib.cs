// Stand-in for the Java library com.us.fmf.FmfLib, which offers recommended free apps: nothing is
// offered or installed, so the installed-app count stays 0 and what it unlocks stays locked; only
// a test's own call sets it. An alert stays displayed until the host closes it.
using System;

namespace com.us.fmf
{
    public class FmfLib
    {
        public static int installedAppNum;
        static bool displayed;

        public void init(object activity)
        {
            Console.WriteLine("[FMF] started with " + activity);
        }

        public bool isDisplay()
        {
            return displayed;
        }

        public int getInstalledAppNum()
        {
            return installedAppNum;
        }

        public void showFmfAlert(string title, string message)
        {
            displayed = true;
            Console.WriteLine("[FMF] alert: " + title + ": " + message);
        }

        public void clearAchievement()
        {
            Console.WriteLine("[FMF] achievements cleared");
        }

        public static void CloseAlert()
        {
            displayed = false;
            Console.WriteLine("[FMF] alert closed");
        }
    }
}
