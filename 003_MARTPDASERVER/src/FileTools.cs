using System;
using System.IO;

namespace MART_PDA_SERVER
{
    /// <summary>
    /// Text file writer for the logs, as the PDA's FileTools: appends in Encoding.Default.
    /// </summary>
    public class FileTools
    {
        private FileStream myStream;
        private StreamWriter myWriter;

        public void WriteOpen(String FileName)
        {
            String tmpFilePath = "";
            int spot = FileName.LastIndexOf("\\");
            if (spot >= 0)
                tmpFilePath = FileName.Substring(0, spot + 1);
            DirectoryInfo di = new DirectoryInfo(tmpFilePath);
            if (!di.Exists)
                Directory.CreateDirectory(tmpFilePath);
            // the windows' socket threads log into one file: a writer waits (up to a second) while another holds it
            for (int i = 0; myStream == null; i++)
                try { myStream = new FileStream(FileName, FileMode.Append, FileAccess.Write); }
                catch (IOException) { if (i == 50) throw; System.Threading.Thread.Sleep(20); }
            myWriter = new StreamWriter(myStream, System.Text.Encoding.Default);
        }
        public void WriteLine(String strLine)
        {
            myWriter.WriteLine(strLine);
        }
        public void WriteClose()
        {
            myWriter.Close();
            myStream.Close();
        }
    }
}
