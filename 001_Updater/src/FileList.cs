namespace Updater
{
    /// <summary>
    /// UpdateFiles.xml의 항목 하나: gubun은 "FILE" (프로그램 파일) 또는 "UPDATE_FILE" (Updater 자신)
    /// </summary>
    public class FileList
    {
        public string gubun;
        public string fileName;

        public FileList(string gubun, string fileName)
        {
            this.gubun = gubun;
            this.fileName = fileName;
        }
    }
}
