using System;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Appends dated lines to LabelCreator.log beside the program while the log setting is on.
    /// </summary>
    public static class Log
    {
        private static readonly object oLock = new object();

        public static void Write(string sText)
        {
            string sPath = Application.StartupPath + "\\LabelCreator";
            if (new Configure(sPath + ".ini")._Log != "1")
                return;
            lock (oLock)
            {
                File.AppendAllText(sPath + ".log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + sText + Environment.NewLine);
            }
        }
    }
}
