/*
 * Reads lines from, or appends text to, a file through one shared stream in the system default
 * encoding. Calls go open, then read or write, then close; the end of input is reported by
 * ReadStatus rather than by a null line.
 */
using System;
using System.IO;

namespace MART_PDA_CE50 {
	public class FileTools {
		private FileStream myStream;
		private StreamReader myReader;
		private StreamWriter myWriter;
		private bool goRead = true;
		private bool writeOpenBool = false;
		public void ReadOpen(String FileName) {
			myStream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read);
			myReader = new StreamReader(myStream, System.Text.Encoding.Default);
			goRead = true;
		}
		public String ReadLine() {
			String tmpLine;
			// At end of file this returns "" and clears goRead, so a blank line and the end look
			// the same; check ReadStatus after each call.
			if((tmpLine = myReader.ReadLine()) != null) {
				return tmpLine;
			}
			else {
				goRead = false;
				return "";
			}
		}
		public bool ReadStatus() {
			return goRead;
		}
		public void ReadClose() {
			myReader.Close();
			myStream.Close();
		}
		public void WriteOpen(String FileName) {
			String tmpFilePath = "";
			// Keeps everything up to the last backslash as the folder, so "\Data\log.txt" gives
			// "\Data\", which is created if it is absent.
			int spot = FileName.LastIndexOf("\\");
			if(spot >= 0)
				tmpFilePath = FileName.Substring(0, spot+1);
			DirectoryInfo di = new DirectoryInfo(tmpFilePath);
			if(!di.Exists)
				Directory.CreateDirectory(tmpFilePath);
			// Append mode keeps the existing content and writes after it.
			myStream = new FileStream(FileName, FileMode.Append, FileAccess.Write);
			myWriter = new StreamWriter(myStream, System.Text.Encoding.Default);
			writeOpenBool = true;
		}
		public void DeleteFile(String FileName) {
			FileInfo f = new FileInfo(FileName);
			if(f.Exists)
				f.Delete();
		}
		public void WriteLine(String strLine) {
			myWriter.WriteLine(strLine);
		}
		public void Write(String strLine) {
			myWriter.Write(strLine);
		}
		public void WriteClose() {
			myWriter.Close();
			myStream.Close();
			writeOpenBool = false;
		}
		public bool WriteOpenBool() {
			return writeOpenBool;
		}
	}
}
