// Stands in for the Windows Script Host object model (IWshRuntimeLibrary, wshom.ocx) that MdiForm
// uses to put its startup shortcut in place. Save writes a small text shortcut file at the path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        private string pathLink;

        public WshShortcut(string pathLink) { this.pathLink = pathLink; }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllText(pathLink, "TargetPath=" + TargetPath + "\r\nWorkingDirectory=" + WorkingDirectory + "\r\n");
        }
    }
}
