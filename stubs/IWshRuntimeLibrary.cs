// Stand-in for Windows Script Host's COM library (IWshRuntimeLibrary), which is not on this
// machine: just the shortcut members that ConfigForm.CreateShortcut calls. Save() writes a small
// text file with the shortcut's fields at its path, in place of a Windows .lnk file.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string IconLocation { get; set; }
        string Description { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string sPath)
        {
            return new WshShortcut(sPath);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private string sPath;

        public WshShortcut(string sPath)
        {
            this.sPath = sPath;
        }

        public string TargetPath { get; set; }
        public string IconLocation { get; set; }
        public string Description { get; set; }

        public void Save()
        {
            File.WriteAllText(sPath, "[Shortcut]\r\nTargetPath=" + TargetPath + "\r\nIconLocation=" + IconLocation + "\r\nDescription=" + Description + "\r\n");
        }
    }
}
