/*
 * Reads and writes text in the system default encoding, either in one call or through open, line
 * and close sessions that keep the stream, reader and writer in fields between calls. Reading and
 * writing share the myStream field, so only one session can be open at a time, and each open needs
 * its matching close. Helpers split paths at the last backslash and stamp file times.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace Updater{
	public class FileTools{
		/// <summary>
		/// Stays true until ReadLine reaches end of file and ReadOpen resets it, so callers loop on
		/// ReadLine while ReadStatus is true.
		/// </summary>
		private bool goRead = true;

		private FileStream myStream;
		private StreamReader myReader;
		private StreamWriter myWriter;

		public string Read(string FileName)
		{
			myStream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read);
			myReader = new StreamReader(myStream, Encoding.Default);
			
			string firstLine = null;
			if ((firstLine = myReader.ReadLine()) != null){
				myReader.Close();
				myStream.Close();

				return firstLine;
			}
			else{
				myReader.Close();
				myStream.Close();

				return "";
			}
		}

		public void Write(string FileName, string strLine, FileMode fmode)
		{
            int buf = FileName.LastIndexOf("\\");
            string sdir = FileName.Substring(0, buf);
           
            DirectoryInfo upDir = new DirectoryInfo(sdir);
            if (!upDir.Exists)
                Directory.CreateDirectory(sdir);

            myStream = new FileStream(FileName, fmode, FileAccess.Write);
            myWriter = new StreamWriter(myStream, Encoding.Default);
            myWriter.WriteLine(strLine);
            myWriter.Close();
            myStream.Close();
		}

		public string FileDateTime(string FileName){
			FileInfo fileInfo = new FileInfo(FileName);
			// Fourteen digits ordered from year down to second, so two stamps compare correctly as
			// plain strings.
			return fileInfo.LastWriteTime.ToString("yyyyMMddHHmmss");
		}

		public void ReadOpen(string FileName){
			myStream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read);
			myReader = new StreamReader(myStream, Encoding.Default);
			goRead = true;
		}
	
		public string ReadLine(){
			string sRtn = null;

			if ((sRtn = myReader.ReadLine()) != null){
				return sRtn;
			}
			else{
				goRead = false;
				return null;
			}
		}

		public bool ReadStatus(){
			return goRead;
		}

		public void ReadClose(){
			myReader.Close();
			myStream.Close();
		}

		public void DeleteFile(string FileName){
			FileInfo fileInfo = new FileInfo(FileName);
			if(fileInfo.Exists)
				fileInfo.Delete();
		}

		public string File2Path(string fullFileName){
			int nPos = fullFileName.LastIndexOf("\\");

			string sRtn = "";
			if(nPos >= 0)
				sRtn = fullFileName.Substring(0, nPos);
			else
				sRtn = fullFileName;

			return sRtn;
		}

		public string File2FileName(string fullFileName){
			int nPos = fullFileName.LastIndexOf("\\");

			string sRtn = "";
			// With no backslash nPos is -1 and Substring(0) returns the whole name, while
			// "\a\b.exe" gives "b.exe".
			if(fullFileName.Length > nPos)
				sRtn = fullFileName.Substring(nPos + 1);
			else
				sRtn = fullFileName;

			return sRtn;
		}

		public void WriteOpen(string FileName)
		{
			// An existing file is appended to; otherwise its directory is created first and then a
			// new file is made.
			if (File.Exists(FileName))
			{
				myStream = new FileStream(FileName, FileMode.Append, FileAccess.Write);
				myWriter = new StreamWriter(myStream, Encoding.Default);
			}
			else
			{
				int nPos = FileName.LastIndexOf("\\");
				string sDir = FileName.Substring(0, nPos);

				DirectoryInfo upDir = new DirectoryInfo(sDir);
				if(!upDir.Exists)
					Directory.CreateDirectory(sDir);

				myStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
				myWriter = new StreamWriter(myStream, Encoding.Default);
			}
		}
		public void WriteLine(string strLine)
		{
			myWriter.WriteLine(strLine);
		}

		public void Write(string strLine)
		{
			myWriter.Write(strLine);
		}
		
		public void WriteClose()
		{
			myWriter.Close();
			myStream.Close();
		}
	}
}
