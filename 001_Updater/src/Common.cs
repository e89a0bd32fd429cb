/*
 * Gathers helpers used across the updater: appending timestamped lines to a daily log through
 * FileTools, filtering key presses down to numeric input, simulating key strokes and setting the
 * clock through native coredll.dll calls, lenient text-to-number conversions that fall back to a
 * default, date reformatting, and reading or writing single values in Configure.xml beside the
 * executable. The two XML helpers share the xmlD field, but each call loads a fresh document into
 * it, so nothing carries over between calls. The native imports come from coredll.dll, the Windows
 * CE core library, so the methods using them need a platform that provides it.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;


namespace  Updater
{
    public class Common
    {
        /// <summary>
        /// Holds the document loaded by the latest xmlRead or xmlWrite; each of those replaces it
        /// before use.
        /// </summary>
        private XmlDocument xmlD;

        /// <summary>
        /// GetSystemTime fills the struct with the current UTC time; SetDateTime calls it only to
        /// initialise the struct before overwriting every field.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);
        [DllImport("coredll.dll")]
        private static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);
        [DllImport("coredll.dll")]
        private static extern void keybd_event(Byte bVk, Byte bScan, int dwFlags, int dwExtraInfo);

        /// <summary>
        /// Passed by ref to native code, so the eight ushort fields must keep this exact order and
        /// type.
        /// </summary>
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// Directory of the executing assembly's first module, built the same way as the
        /// Configure.xml path below.
        /// </summary>
        public string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

        /// <summary>
        /// 디바이스 (로그)파일 경로 
        /// </summary>
        /// <param name="message">로그 내용</param>
        /// <param name="dir">파일 저장 경로</param>
        /// 
        public void LogSave(string message, string dir)
        {
            // dir is concatenated directly, so it must already end with a path separator; one log
            // file is produced per day, named by an eight-digit day stamp plus .txt.
            string file_name = dir + DateTime.Now.ToString("yyyyMMdd") + ".txt";

            FileTools fileTools = new FileTools();

            fileTools.WriteOpen(file_name);
            // Each entry is the message, a ↑ marker, then a fourteen-digit timestamp down to the
            // second.
            fileTools.WriteLine(message + "↑" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            // The file is closed after every entry, so each call reopens it.
            fileTools.WriteClose();
        }

        #region ECancel
        // 입력받은 숫자 및 -, Enter 만 실행한다.
        public void ECancel(KeyPressEventArgs e)
        {
            Int32 Ascii = Convert.ToInt32(e.KeyChar);
            // Lets through only backspace (8), minus (45), Enter (13) and digits 48–57; any other
            // key is marked Handled so the control ignores it.
            if (!(((Ascii == 8) |							// 백스페이스	
                  (Ascii == 45) |
                  (Ascii == 13) |							// 엔터          
                  ((Ascii >= 48) & (Ascii <= 57)))))		    // 0 ~ 9    
                e.Handled = true;
        }

        /// <summary>
        /// KeyPressEventArgs
        /// </summary>
        /// <param name="e"></param>
        // 실수만
        public void OnlyNumber(KeyPressEventArgs e)
        {
            Int32 Ascii = Convert.ToInt32(e.KeyChar);
            // Same filter as ECancel plus the period (46), so decimal values can be typed.
            if (!(((Ascii == 8) | (Ascii == 45) | (Ascii == 13) | (Ascii == 46) | ((Ascii >= 48) & (Ascii <= 57)))))		// 0 ~ 9    
            { e.Handled = true; }
        }
        #endregion ECancel
        /// <summary>
        /// Returns true when s equals none of the candidates and false when it matches any; for
        /// example inMatch("A", "A", "B") is false and inMatch("C", "A", "B") is true. The
        /// overloads below extend this to up to ten candidates.
        /// </summary>
        public bool inMatch(string s, string c1, string c2)
        {
            if (!(s == c1 || s == c2)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3)
        {
            if (!(s == c1 || s == c2 || s == c3)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3, string c4)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5, string c6)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5 || s == c6)) return true; else return false;
        }
        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5, string c6, string c7)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5 || s == c6 || s == c7)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5 || s == c6 || s == c7 || s == c8)) return true; else return false;
        }
        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8, string c9)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5 || s == c6 || s == c7 || s == c8 || s == c9)) return true; else return false;
        }

        public bool inMatch(string s, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8, string c9, string c10)
        {
            if (!(s == c1 || s == c2 || s == c3 || s == c4 || s == c5 || s == c6 || s == c7 || s == c8 || s == c9 || s == c10)) return true; else return false;
        }

        #region "SendKey"
        //키입력
        public void ClearAll()
        {
            // Sends a press with flags 0 followed by a second call with flags 10 for the same key;
            // 46 is the value SendKey(Keys) uses for Keys.Delete.
            keybd_event((byte)46, 0, 0, 0);
            keybd_event((byte)46, 0, 10, 0);
        }

        public void SendKey(String key)
        {
            // Only the first character is sent; an empty string throws, and a character code above
            // 255 makes Convert.ToByte throw an OverflowException.
            char buttonId = key[0];
            Byte vKey = Convert.ToByte(buttonId);
            keybd_event(vKey, 0, 0, 0);
            keybd_event(vKey, 0, 10, 0);
        }

        public void SendKey(int key)
        {
            // Convert.ToByte throws for values outside 0–255.
            Byte vKey = Convert.ToByte(key);
            keybd_event(vKey, 0, 0, 0);
            keybd_event(vKey, 0, 10, 0);
        }

        public void SendKey(Keys key)
        {
            // Keys not listed below keep 0, so a key code of 0 is sent for them.
            int buttonId = 0;
            if (key == Keys.Return || key == Keys.Enter) buttonId = 13;
            if (key == Keys.Back) buttonId = 8;
            if (key == Keys.Delete) buttonId = 46;
            if (key == Keys.D0) buttonId = 48;
            if (key == Keys.D1) buttonId = 49;
            if (key == Keys.D2) buttonId = 50;
            if (key == Keys.D3) buttonId = 51;
            if (key == Keys.D4) buttonId = 52;
            if (key == Keys.D5) buttonId = 53;
            if (key == Keys.D6) buttonId = 54;
            if (key == Keys.D7) buttonId = 55;
            if (key == Keys.D8) buttonId = 56;
            if (key == Keys.D9) buttonId = 57;
            Byte vKey = Convert.ToByte(buttonId);
            keybd_event(vKey, 0, 0, 0);
            keybd_event(vKey, 0, 10, 0);
        }
        #endregion

        /// <summary>
        /// 반올림함.
        /// </summary>
        /// <param name="aNum"></param>
        /// <param name="aUnit"></param>
        /// <returns></returns>
        public int Round(double aNum, int aUnit)
        {
            // A unit of 0 is treated as 1 so the division below never divides by zero.
            if (aUnit == 0) aUnit = 1;

            // For non-negative values this rounds half up to a multiple of aUnit, e.g. Round(1250,
            // 100): 12.5 + 0.5 = 13.0, floor 13, times 100 gives 1300.
            if (aNum >= 0)
                return Convert.ToInt32(Math.Floor(aNum / aUnit + 0.5) * aUnit);
            else
                return Convert.ToInt32(Math.Floor(aNum / aUnit - 0.5) * aUnit);
        }

        public int Round(double aNum)
        {
            // With unit 1 this gives the nearest whole number.
            return Round(aNum, 1);
        }


        /// <summary>
        /// 숫자에서 콤마를 붙인다.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string comma(object val)
        {
            string str = "";

            // Goes through IntNVL, so text that is not a plain integer, such as "12.5" or "1,234",
            // becomes 0 and prints as "0"; "n0" inserts the current culture's group separators,
            // e.g. "1234567" becomes "1,234,567" under a comma culture. A null val throws on
            // ToString.
            if (val.ToString() != "") str = this.IntNVL(val.ToString(), 0).ToString("n0");

            return str;
        }

        /// <summary>
        /// 문자 숫자로 변환[콤마, 공백 제거]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int ToInt(object value)
        {
            int val = 0;
            // Commas and spaces are stripped first, so "1,234 " becomes "1234" and then 1234; a
            // string left empty yields 0, and a null value throws here.
            string str = value.ToString().Replace(",","").Replace(" ", "").Trim();
            if (str != "") val = this.ToInt(str, 0);

            return val;
        }

        public int ToInt(object value, Int32 baseVal)
        {
            // This overload tolerates null and returns baseVal for it.
            if (value == null) return baseVal;

            string txt = value.ToString();

            try
            {
                // Parsing through decimal lets "12.5" succeed; Convert.ToInt32(decimal) then
                // rounds half to even, so 12.5 gives 12 and 13.5 gives 14. Any format or overflow
                // failure returns baseVal.
                return Convert.ToInt32(Convert.ToDecimal(txt));
            }
            catch
            {
                return baseVal;
            }
        }

        public int IntNVL(string str, int baseVal)
        {
            try
            {
                // Accepts integer text only; decimal text fails and yields baseVal.
                return Convert.ToInt32(str);
            }
            catch
            {
                return baseVal;
            }
        }

        /// <summary>
        /// 문자를 64비트 숫자(long)로 변환
        /// </summary>
        /// <param name="str"></param>      소스 문자
        /// <param name="baseVal"></param>  문자 바꾸기 실패시 리턴 값
        /// <returns></returns>
        public Int64 LongNVL(string str, Int64 baseVal)
        {
            try
            {
                return Convert.ToInt64(str);
            }
            catch
            {
                return baseVal;
            }
        }

        /// <summary>
        /// Despite the name, this parses to a double and returns baseVal on any failure.
        /// </summary>
        public Double LongDBL(string str, Double baseVal)
        {
            try
            {
                return Convert.ToDouble(str);
            }
            catch
            {
                return baseVal;
            }
        }
        /// <summary>
        /// YYYYMMDD 문자를 통해 포멧에 맞는 날짜 만들기
        /// </summary>
        /// <param name="yyyymmdd">날짜 YYYYMMDD</param>
        /// <param name="format">원하는 포멧( YYYY-MM-DD // YYYY.MM.DD // YYYY/MM/DD // YYYYMMDD )</param>
        /// <returns></returns>       
        public string ToChar(string yyyymmdd, string format)
        {
            string str = "";
            string del = "";
            // Separators are removed before checking, so input with or without -, / or . is
            // handled alike.
            string yyyy_mm_dd = yyyymmdd.Replace("-", "");
            yyyy_mm_dd = yyyy_mm_dd.Replace("/", "");
            yyyy_mm_dd = yyyy_mm_dd.Replace(".", "");

            int strLength = yyyy_mm_dd.Length;
            bool check = true;

            for (int i = 0; i < strLength; i++)
            {
                check = (char.IsNumber(yyyy_mm_dd, i));
                // Any non-numeric character returns the input unchanged; char.IsNumber also
                // accepts non-ASCII numeric characters.
                if (!check) { return yyyymmdd; }
            }

            // The format comparison ignores case; an unrecognised format returns the input
            // unchanged.
            if (format.ToUpper() == "YYYY-MM-DD") del = "-";
            else if (format.ToUpper() == "YYYY.MM.DD") del = ".";
            else if (format.ToUpper() == "YYYY/MM/DD") del = "/";
            else if (format.ToUpper() == "YYYYMMDD") del = "";
            else return yyyymmdd;

            // Needs at least eight digits, or Substring throws (including for empty input); digits
            // after the eighth are dropped.
            str = yyyy_mm_dd.Substring(0, 4) + del + yyyy_mm_dd.Substring(4, 2) + del + yyyy_mm_dd.Substring(6, 2);

            return str;
        }

        public uint SetDateTime(DateTime dt)
        {
            // SetSystemTime expects UTC, so the local value is converted first.
            DateTime toUniversalTimeFun = dt.ToUniversalTime();

            SYSTEMTIME st;
            st = new SYSTEMTIME();
            GetSystemTime(ref st);
            st.wYear = (ushort)toUniversalTimeFun.Year;
            st.wMonth = (ushort)toUniversalTimeFun.Month;
            st.wDay = (ushort)toUniversalTimeFun.Day;
            st.wDayOfWeek = (ushort)toUniversalTimeFun.DayOfWeek;
            st.wHour = (ushort)toUniversalTimeFun.Hour;
            st.wMinute = (ushort)toUniversalTimeFun.Minute;
            st.wSecond = (ushort)toUniversalTimeFun.Second;
            st.wMilliseconds = (ushort)toUniversalTimeFun.Millisecond;
            // Returns the native result unchanged, nonzero on success, so callers must check it.
            uint nRet = SetSystemTime(ref st);

            return nRet;
        }

        #region " XmlFile "
        /// <summary>
        /// 환경설정
        /// </summary>
        /// <param name="flag">이름</param>
        /// <returns>flag에 해당하는 value값</returns>
        public string ConfigureXmlRead(string flag)
        {
            string flagValue = "";
            // The key is uppercased before lookup, so element names in the file must be uppercase.
            string configureXmlFileDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Configure.xml";
            flagValue = xmlRead(flag.ToUpper(), configureXmlFileDir);
            return flagValue;
        }
        /// <summary>
        /// 환경설정
        /// </summary>
        /// <param name="flag">name</param>
        /// <param name="val">value</param>
        public void ConfigureXmlWrite(string flag, string val)
        {
            string configureXmlFileDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Configure.xml";
            xmlWrite(flag.ToUpper(), val, configureXmlFileDir);
        }


        private string xmlRead(String key, String iniFileDir)
        {
            string flagVal = "";
            this.xmlD = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities while
            // loading.
            this.xmlD.XmlResolver = null;

            this.xmlD.Load(iniFileDir);
            // Only the first CONFIGURE element is used; if there is none, the next line throws a
            // NullReferenceException.
            XmlNodeList iniValList = this.xmlD.GetElementsByTagName("CONFIGURE");

            XmlNodeList iniVal = iniValList[0].ChildNodes;

            for (int i = 0; i < iniVal.Count; i++)
            {
                if (iniVal[i].Name == key)
                {
                    // The first matching element wins; an empty element or a missing key both
                    // yield "".
                    if (iniVal[i].ChildNodes.Count == 0) flagVal = "";
                    else flagVal = iniVal[i].FirstChild.Value;
                    break;
                }
            }

            return flagVal;
        }

        private void xmlWrite(String key, String key_value, String iniFileDir)
        {
            this.xmlD = new XmlDocument();
            this.xmlD.XmlResolver = null;
            this.xmlD.Load(iniFileDir);
            //이터레이트 방식으로 접근
            XmlNodeList iniValList = this.xmlD.GetElementsByTagName("CONFIGURE");

            XmlNodeList iniVal = iniValList[0].ChildNodes;
            XmlText textNode;
            // Stays -1 unless an existing element with the key was updated, which drives the
            // append below.
            int flag = -1;


            for (int i = 0; i < iniVal.Count; i++)
            {
                if (iniVal[i].Name == key)
                {
                    if (iniVal[i].ChildNodes.Count == 0)
                    {
                        textNode = this.xmlD.CreateTextNode(key_value);
                        iniVal[i].AppendChild(textNode);
                        flag++;
                    }
                    else
                    {
                        // Only the first child's value is replaced, so any further child nodes of
                        // the element are kept.
                        iniVal[i].FirstChild.Value = key_value;
                        flag++;

                    }
                    break;
                }
            }

            if (flag < 0)
            {
                // A missing key is appended as a new element under CONFIGURE; if CONFIGURE is not
                // the root, it is then moved to the end of the root's children.
                XmlElement tmpElement = this.xmlD.CreateElement(key);
                tmpElement.InnerText = key_value;
                iniValList[0].AppendChild(tmpElement);
                if (iniValList[0] != this.xmlD.DocumentElement)
                    this.xmlD.DocumentElement.InsertAfter(iniValList[0], this.xmlD.DocumentElement.LastChild);
            }
            // The whole document is written back to the same path on every call.
            this.xmlD.Save(iniFileDir);
            // The 100 ms pause happens only when a new element was appended.
            if (flag < 0) Thread.Sleep(100);
        }


        #endregion
    }
}
