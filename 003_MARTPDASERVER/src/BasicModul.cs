using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;
using System.IO.Ports;
using Microsoft.VisualBasic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
    /// <summary>
    /// Instance methods here share no state besides the CPU counter, so a single instance can serve
    /// any caller.
    /// </summary>
    public class BasicModul
    {
        /* DLL Import Block Start */
        #region APIDeclarations

        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

        /// <summary>
        /// Returns IntPtr.Zero when no top-level window matches the class and title;
        /// ExecuteBrowsing relies on that zero.
        /// </summary>
        [DllImport("user32")]
        private static extern IntPtr FindWindow(string hWnd1, string hWnd2);

        [DllImport("user32")]
        public static extern void SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// nCmdShow takes the standard Win32 show-window codes; callers pass them as raw ints.
        /// </summary>
        [DllImport("user32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Searches child windows of hwndParent, starting after hwndChildAfter, so repeated calls
        /// can walk siblings.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        /// <summary>
        /// Copies at most size characters into retVal; if the key is missing it writes def instead.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string section,    // section name
            string key,        // key name
            string def,        // default string
            System.Text.StringBuilder retVal,  // destination buffer
            int size,          // size of destination buffer
            string filePath);  // initialization file name
        /// <summary>
        /// Creates the section or key if absent; the returned value is never checked by WriteIni.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(
             string section, // Section name
            string key, // Key Name
            string value, // Value Name
            string filePath); // File Path
        
        #endregion
        /* DLL Import Block End */

        System.Diagnostics.PerformanceCounter cpuConter;

        /// <summary>
        /// Samples total processor time across all processors; the counter is read only when
        /// LogSave writes a line.
        /// </summary>
        public BasicModul()
        {
            cpuConter = new PerformanceCounter();
            cpuConter.CategoryName = "Processor";
            cpuConter.CounterName = "% Processor Time";
            cpuConter.InstanceName = "_Total";

        }

        public string GetLocalIP()
        {
            string localIP = "";

            for (int i = 0; i < Dns.GetHostEntry(Dns.GetHostName()).AddressList.Length; i++)
            {
                if (Dns.GetHostEntry(Dns.GetHostName()).AddressList[i].ToString().Length <= 15
                    && Dns.GetHostEntry(Dns.GetHostName()).AddressList[i].ToString().Length >= 7)
                {
                    if ((Dns.GetHostEntry(Dns.GetHostName()).AddressList[i].ToString().Replace(".", "")).Length + 3 == Dns.GetHostEntry(Dns.GetHostName()).AddressList[i].ToString().Length)
                    {
                        localIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList[i].ToString();
                        return localIP;
                    }
                }
            }
            return "";            
        }
        /// <summary>
        /// Builds the folder of the running assembly's first module with a trailing backslash, so
        /// callers can append a file name directly.
        /// </summary>
        public string GetLocalCurrentPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
        }
        /// <summary>
        /// Flags of 0 play synchronously, so the call returns only after the sound ends.
        /// </summary>
        public void APIPlaySound(string soundFileName)
        {
            PlaySound(soundFileName, UIntPtr.Zero, 0);
        }
        public IntPtr APIFindWindow(string hWnd1, string hWnd2)
        {
            return FindWindow(hWnd1, hWnd2);
        }
        public void APISetForegroundWindow(IntPtr hWnd)
        {
            SetForegroundWindow(hWnd);
        }
        public bool APIShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return ShowWindow(hWnd, nCmdShow);
        }
        public IntPtr APIFindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow)
        {
            return FindWindowEx(hwndParent, hwndChildAfter, lpszClass, lpszWindow);
        }

        /// <summary>
        /// The three- and two-argument overloads both end in the four-argument version with an
        /// empty default, so a missing key reads as an empty string.
        /// </summary>
        public string ReadIni(string section, string key, string iniPath)
        {
            return ReadIni(section, key, iniPath, "");
        }
        public string ReadIni(string section, string key)
        {
            // Relative path, resolved against the working directory rather than the executable
            // folder.
            string iniPath = ("./CONFIG.INI");
            return ReadIni(section, key, iniPath);
        }
        public string ReadIni(string section,string key,string iniPath,string baseValue)
        {
            // Values longer than 254 characters are cut off, since the buffer holds 255 characters
            // including the terminator.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            try
            {
                int i = GetPrivateProfileString(section, key, baseValue, temp, 255, iniPath);
            }
            catch(Exception ex)
            {
                // A failed native call, such as a missing kernel32 entry, returns null rather than
                // the default.
                return null;
            }

            return temp.ToString();

        }

        /// <summary>
        /// Writes to the same relative CONFIG.INI that the two-argument ReadIni reads.
        /// </summary>
        public void WriteIni(string section, string key, string value)
        {
            string iniPath = ("./CONFIG.INI");
            WriteIni(section, key, value, iniPath);
        }
        public void WriteIni(string section, string key, string value,string iniPath)
        {
            WritePrivateProfileString(section, key, value, iniPath);
        }
        /// <summary>
        /// Looks for a window of class IEFrame with exactly this title; if none exists, Internet
        /// Explorer starts with the URL as its argument, otherwise that window is raised and the
        /// URL is opened through ExecuteProgram, maximized.
        /// </summary>
        public void ExecuteBrowsing(string urlString, string titleName, ProcessWindowStyle processWindowStyle)
        {
            System.IntPtr IEHWND = FindWindow("IEFrame", titleName);
            if (IEHWND.ToInt32() == 0)
            {
                ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("IExplore.exe");
                startInfo.WindowStyle = processWindowStyle;
                startInfo.Arguments = urlString;
                System.Diagnostics.Process.Start(startInfo);
            }
            else
            {
                SetForegroundWindow(IEHWND);
                ExecuteProgram(urlString, ProcessWindowStyle.Maximized);

            }
        }
        /// <summary>
        /// filePath is handed directly to Process.Start, so it may be a program or any name the
        /// shell can open; Close frees only the Process object and leaves the started program
        /// running.
        /// </summary>
        public void ExecuteProgram(string filePath, ProcessWindowStyle winStyle)
        {
            Process cmd = new Process();
            cmd.StartInfo.FileName = filePath; // Location of program
            cmd.StartInfo.WindowStyle = winStyle;
            cmd.StartInfo.CreateNoWindow = false;
            cmd.Start();
            cmd.Close();
        }

        
        /// <summary>
        /// Moves into the next month, takes its first day and steps back one day; AddMonths clamps
        /// the day, but only year and month are kept, so any day of a 30-day month gives day 30 of
        /// that month.
        /// </summary>
        public DateTime LastDayOfMonth(DateTime dt)
        {
            DateTime nextMonth = dt.AddMonths(1);
            DateTime firstNextMonth = new DateTime(nextMonth.Year, nextMonth.Month, 1);
            DateTime lastDay = firstNextMonth.AddDays(-1);
            return lastDay;
        }

        /// <summary>
        /// Takes the first resolved address without the IPv4 filter that GetLocalIP applies.
        /// </summary>
        public string localIP()
        {
            return Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
        }

        /// <summary>
        /// Division truncates toward zero, so Mod(-7, 2) returns remainder -1 with mok -3; bVal of
        /// 0 throws DivideByZeroException.
        /// </summary>
        public int Mod(int aVal, int bVal, out int mok)
        {
            int remainder = aVal % bVal;
            mok = aVal / bVal;
            return remainder;
        }

        /// <summary>
        /// Accepted codes are digits 48 to 57, backspace 8, minus 45, Enter 13 and period 46;
        /// setting Handled on any other key stops the character from reaching the control.
        /// </summary>
        public void OnlyNumber(KeyPressEventArgs e)
        {
            int keyCode = System.Convert.ToInt32(e.KeyChar);
            //숫자, 백스페이스(delete, -), delete, 소수점(.)
            if ((keyCode >= 48 && keyCode <= 57) ||
                keyCode == 8 ||
                keyCode == 45 ||
                keyCode == 13 ||
                keyCode == 46)
                // 이 경우에만 처리한다.
                return;
            else
                e.Handled = true;
        }

        /// <summary>
        /// An index equal to the length appends; a larger index returns val unchanged instead of
        /// throwing.
        /// </summary>
        public string Insert(string val,int index,string insertString)
        {
            string result = "";
            if (val.Length >= index)
                result = val.Insert(index, insertString);
            else
                result = val;

            return result;

        }
        /// <summary>
        /// Every character must satisfy Char.IsDigit, so signs and decimal points fail, and an
        /// empty string returns true.
        /// </summary>
        public bool IsNumeric(object value)
        {
            string ToVal = value.ToString();
            int size = ToVal.Length;
            for (int i = 0; i < size; i++)
            {
                if (!Char.IsDigit(ToVal[i])) return false;
            }
            return true;
        }
        /// <summary>
        /// Scales by 10 to the power of |dotPosition| and rounds through ToInt, which rounds halves
        /// to even. Round(3.14159, 2) gives 314.159, then 314, then 3.14; Round(1234, -2) gives
        /// 12.34, then 12, then 1200. For a negative dotPosition, a value not above the scale is
        /// only rounded to an integer, so 50 with -2 stays 50.
        /// </summary>
        public decimal Round(object aNum, int dotPosition)
        {
            // Commas are removed first so formatted strings such as "1,234.5" parse.
            decimal aVAL = ToDecimal(aNum.ToString().Replace(",", ""));
            decimal result;
            decimal rVAL = 1;

            for (int i = 1; i <= Math.Abs(dotPosition); i++)
            {
                rVAL = rVAL * 10;
            }

            result = 0;

            if (dotPosition >= 0)
                result = (decimal)ToInt(aVAL * rVAL) / rVAL;
            else
            {
                if (aVAL > rVAL)
                    result = (decimal)ToInt(aVAL / rVAL) * rVAL;
                else
                    result = (decimal)ToInt(aVAL);

            }
            return result;
        }
        /// <summary>
        /// Works through the decimal overload with zero places, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int Round(object aNum)
        {
            return ToInt(Round(aNum, 0));
        }

        /// <summary>
        /// The sign is taken from the value rounded by ToInt; non-negative results use Math.Floor
        /// and negative ones Math.Ceiling, so -3.7 becomes -3, which truncates toward zero.
        /// </summary>
        public int Floor(object aNum)
        {
            int minusSign = ToInt(aNum, 0);
            int returnValue = 0;

            if (minusSign >= 0)
            {
                returnValue = System.Convert.ToInt32(System.Math.Floor(ToDouble(aNum)));
            }
            else
            {
                returnValue = System.Convert.ToInt32(System.Math.Ceiling(ToDouble(aNum)));
            }

            return returnValue;


        }

        /// <summary>
        /// Mirrors Floor: non-negative rounded values use Math.Ceiling and negative ones
        /// Math.Floor, so 3.2 becomes 4 and -3.2 becomes -4, rounding away from zero.
        /// </summary>
        public int Ceiling(object aNum)
        {
            int minusSign = ToInt(aNum, 0);
            int returnValue = 0;
            if (minusSign >= 0)
            {
                returnValue = System.Convert.ToInt32(System.Math.Ceiling(ToDouble(aNum)));
            }
            else
            {
                returnValue = System.Convert.ToInt32(System.Math.Floor(ToDouble(aNum)));
            }


            return returnValue;


        }
        /// <summary>
        /// Clamps instead of throwing when the range runs past the end: ("ABCDE", 3, 5) returns
        /// "DE", and a start at or beyond the length returns an empty string.
        /// </summary>
        public string ToSubstring(string value, int startIndex, int length)
        {
            string retValue = "";
            if (value.Length <= startIndex)
                retValue = "";
            else
            {
                if (value.Length < length)
                    retValue = value.Substring(startIndex);
                else
                {
                    if (value.Length - startIndex < length)
                        retValue = value.Substring(startIndex);
                     else
                        retValue = value.Substring(startIndex, length);
                }
            }


            return retValue;

        }
        /// <summary>
        /// Passing the whole length as the count lets the three-argument overload clamp it to the
        /// rest of the string.
        /// </summary>
        public string ToSubstring(string value, int startIndex)
        {
            string retValue = ToSubstring(value, startIndex, value.Length);
            return retValue;
        }

        /// <summary>
        /// Cuts by byte positions in the system default encoding, treating any byte above 128 as
        /// the lead of a two-byte character so no character is split. A character straddling
        /// startIndex becomes one leading space. A character that would not fit at the end becomes
        /// one trailing space, so bytes "AB" plus a two-byte character with length 3 give "AB ".
        /// With fillBool the result is padded with spaces to length bytes.
        /// </summary>
        private string ToByteSubstring(string value, int startIndex, int length, bool fillBool)
        {
            // A negative start returns the input whole, without cutting or padding.
            if (startIndex < 0) return value;
            byte[] voteByte = System.Text.Encoding.Default.GetBytes(value);
            if (voteByte.Length == 0 || voteByte.Length <= startIndex)
            {
                if (fillBool)
                    return "".PadRight(length);
                else
                    return "";
            }
            int i = length;
            // i is the output size in bytes, the requested length limited to the bytes left after
            // startIndex.
            if (voteByte.Length - startIndex < length) i = voteByte.Length - startIndex;
            byte[] retByteArray = new byte[i];

            int rindex = 0;
            int karam = 0;
            while (rindex < voteByte.Length)
            {
                //변환값의 시작위치보다 적으면 continue
                if (rindex < startIndex)
                {
                    //한글이라면 rindex을 증가시킴.
                    if (voteByte[rindex] > 128)
                    {
                        // The trail byte of this character sits at startIndex, so a space keeps
                        // the output aligned with the requested start.
                        if (rindex == (startIndex - 1)) retByteArray[karam++] = 0x20;
                        rindex++;
                    }
                    rindex++;
                }
                else if (rindex >= (startIndex + i) || karam >= i) break;
                else
                {
                    //공백이 포함될수 있으므로 startIndex로 하지 말고
                    retByteArray[karam] = voteByte[rindex];

                    //rindex 한글이면 rindex 와 rindex+1 모두 넣어줌
                    if (voteByte[rindex] > 128)
                    {
                        // Both bytes of the character fit, so the trail byte is copied and both
                        // indexes step over it.
                        if (karam + 1 < i)
                        {
                            retByteArray[karam + 1] = voteByte[rindex + 1];
                            rindex++;
                            karam++;
                        }
                        else
                        {
                            // The lead byte was already written at karam; overwriting it with a
                            // space drops the half character.
                            retByteArray[karam] = 0x20;
                            break;
                        }
                    }
                    rindex++;
                    karam++;
                }
            }

            String ret = System.Text.Encoding.Default.GetString(retByteArray, 0, retByteArray.Length);

            // Padding is measured in encoded bytes, so a two-byte character counts as two columns.
            if (fillBool && System.Text.Encoding.Default.GetByteCount(ret) < length) ret = ret + new string(' ', length - System.Text.Encoding.Default.GetByteCount(ret));

            return ret;
        }
        public string ToByteSubstringRPAD(string value, int startIndex, int length)
        {
            return ToByteSubstring(value, startIndex, length, true);
        }
        public string ToByteSubstring(string value, int startIndex, int length)
        {
            return ToByteSubstring(value, startIndex, length, false);
        }

        /// <summary>
        /// Keeps as many decimal places as the number's own text shows: 1234.5 prints as 1,234.5
        /// with format n1, and 1234 as 1,234 with n0. Unparsable input becomes 0.
        /// </summary>
        public string ToComma(object value)
        {
            string retValue = "";
            if (value == null) value = "";
            double retdouble = ToDouble(value, 0);
            string strdouble = retdouble.ToString();

            String format = "";

            int temp = strdouble.IndexOf(".");
            if (temp < 0)
                format = "n0";
            else
                format = "n" + (strdouble.Length - (temp + 1)).ToString();

            if (strdouble != "")
                retValue = retdouble.ToString(format);
            return retValue;

        }
        public string ToAscii(int baseVal)
        {
            return Convert.ToString((char)baseVal);
        }
        /// <summary>
        /// Separators are removed first, so 8, 12 or 14 digits map to yyyyMMdd, yyyyMMddHHmm or
        /// yyyyMMddHHmmss; any other length returns DateTime.Now, and out-of-range parts make the
        /// DateTime constructor throw.
        /// </summary>
        public DateTime ToDate(object value)
        {
            DateTime retValue = DateTime.Now;
            string strValue = value.ToString().Replace("-", "").Replace("/", "").Replace(".", "").Replace(" ", "").Replace(":", "").Trim();
            if (strValue.Length == 8)
                retValue = new DateTime(ToInt(strValue.Substring(0, 4)), ToInt(strValue.Substring(4, 2)), ToInt(strValue.Substring(6, 2)));
            else if (strValue.Length == 12)
                retValue = new DateTime(ToInt(strValue.Substring(0, 4)), ToInt(strValue.Substring(4, 2)), ToInt(strValue.Substring(6, 2)), ToInt(strValue.Substring(8, 2)), ToInt(strValue.Substring(10, 2)), 0);
            else if (strValue.Length == 14)
                retValue = new DateTime(ToInt(strValue.Substring(0, 4)), ToInt(strValue.Substring(4, 2)), ToInt(strValue.Substring(6, 2)), ToInt(strValue.Substring(8, 2)), ToInt(strValue.Substring(10, 2)), ToInt(strValue.Substring(12, 2)));
            return retValue;
        }
        public String ToString(object value)
        {
            return value.ToString();
        }
        /// <summary>
        /// Removes commas and spaces before parsing, so "1,234" gives 1234 and an empty string
        /// gives 0; ToString is called first, so value must not be null.
        /// </summary>
        public Int32 ToInt(object value)
        {
            int returnvalue = 0;
            string valueStr = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            if (valueStr != "")
                returnvalue = ToInt(valueStr, 0);
            return returnvalue;
        }
        /// <summary>
        /// Parses as double and rounds to the nearest integer with halves to even, so "2.5" gives
        /// 2; both format errors and values beyond Int32 range return baseVal.
        /// </summary>
        public Int32 ToInt(object value, Int32 baseVal)
        {
            if (value == null) return baseVal;
            string valueStr = value.ToString();

            try
            {
                Double dblDigit = Convert.ToDouble(valueStr);
                return Convert.ToInt32(dblDigit);
            }
            catch
            {
                return baseVal;
            }
        }
        public decimal ToDecimal(object value)
        {
            decimal returnvalue = 0;
            string valueStr = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            if (valueStr != "")
                returnvalue = ToDecimal(valueStr, 0);
            return returnvalue;
        }
        /// <summary>
        /// Unlike the double and int versions, this overload strips commas and spaces itself before
        /// parsing.
        /// </summary>
        public decimal ToDecimal(object value, decimal baseVal)
        {
            if (value == null) return baseVal;
            string valueStr = value.ToString().Replace(",", "").Replace(" ", "").Trim();

            try
            {
                return Convert.ToDecimal(valueStr);
            }
            catch
            {
                return baseVal;
            }
        }
        public double ToDouble(object value)
        {
            double returnvalue = 0;
            string valueStr = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            if (valueStr != "")
                returnvalue = ToDouble(valueStr, 0);
            return returnvalue;
        }
        public double ToDouble(object value, double baseVal)
        {
            if (value == null) return baseVal;
            string valueStr = value.ToString();

            try
            {
                return Convert.ToDouble(valueStr);
            }
            catch
            {
                return baseVal;
            }
        }
        /// <summary>
        /// Separators in the input are dropped and the digit count picks the pattern group; the
        /// format text is compared case-insensitively and only chooses the date separator, while
        /// times always use a space and colons. A known length with an unmatched format returns the
        /// input as given, and any other length returns an empty string.
        /// </summary>
        public string ToDateString(object value, string format)
        {
            string retValue = "";
            string splitValue = "";
            string tempVal = value.ToString();
            string tempVal2 = tempVal.Replace("-", "").Replace("/", "").Replace(".", "").Replace(":", "").Replace(" ", "");
            int vLength = tempVal2.Length;

            if (vLength == 8)
            {
                if (format.ToUpper() == "YYYY-MM-DD") splitValue = "-";
                else if (format.ToUpper() == "YYYY.MM.DD") splitValue = ".";
                else if (format.ToUpper() == "YYYY/MM/DD") splitValue = "/";
                else if (format.ToUpper() == "YYYYMMDD") splitValue = "";
                else return tempVal;

                retValue = tempVal2.Substring(0, 4) + splitValue + tempVal2.Substring(4, 2) + splitValue + tempVal2.Substring(6, 2);
            }
            else if (vLength == 6)
            {
                if (format.ToUpper() == "YYYY-MM") splitValue = "-";
                else if (format.ToUpper() == "YYYY.MM") splitValue = ".";
                else if (format.ToUpper() == "YYYY/MM") splitValue = "/";
                else if (format.ToUpper() == "YYYYMM") splitValue = "";
                else return tempVal;

                retValue = tempVal2.Substring(0, 4) + splitValue + tempVal2.Substring(4, 2);
            }
            else if (vLength == 12)
            {
                if (format.ToUpper() == "YYYY-MM-DD HH:MM") splitValue = "-";
                else if (format.ToUpper() == "YYYY.MM.DD HH:MM") splitValue = ".";
                else if (format.ToUpper() == "YYYY/MM/DD HH:MM") splitValue = "/";
                else if (format.ToUpper() == "YYYYMMDDHHMM") splitValue = "";
                else return tempVal;

                retValue = tempVal2.Substring(0, 4) + splitValue + tempVal2.Substring(4, 2) + splitValue + tempVal2.Substring(6, 2) + " " + tempVal2.Substring(8, 2) + ":" + tempVal2.Substring(10, 2);
            }
            else if (vLength == 14)
            {
                if (format.ToUpper() == "YYYY-MM-DD HH:MM:SS") splitValue = "-";
                else if (format.ToUpper() == "YYYY.MM.DD HH:MM:SS") splitValue = ".";
                else if (format.ToUpper() == "YYYY/MM/DD HH:MM:SS") splitValue = "/";
                else if (format.ToUpper() == "YYYYMMDDHHMMSS") splitValue = "";
                else return tempVal;

                retValue = tempVal2.Substring(0, 4) + splitValue + tempVal2.Substring(4, 2) + splitValue + tempVal2.Substring(6, 2) + " " + tempVal2.Substring(8, 2) + ":" + tempVal2.Substring(10, 2) + ":" + tempVal2.Substring(12, 2);
            }
            else retValue = "";

            return retValue;
        }
        /// <summary>
        /// Each file is dated by the 8 characters before ".txt" in names of the form
        /// PDA{noPda}_LOG_yyyyMMdd.txt, and files dated three months ago or earlier are deleted.
        /// The folder is created if missing, and every error is swallowed.
        /// </summary>
        public void LogDelete(string path,string noPda)
        {
            try
            {
                string filterPath = "PDA" + noPda + "_LOG_*.txt";
                DirectoryInfo di = new DirectoryInfo(path);
                if (!di.Exists) di.Create();

                FileInfo[] OrderFiles = di.GetFiles(filterPath);

                for (int i = 0; i < OrderFiles.Length; i++)
                {
                    // The 12 final characters are yyyyMMdd.txt, so the first 8 of them are the
                    // date digits ToDate expects.
                    DateTime dt = ToDate(OrderFiles[i].FullName.Substring(OrderFiles[i].FullName.Length - 12, 8));
                    if (dt <= DateTime.Now.AddMonths(-3))
                        OrderFiles[i].Delete();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// path is joined without a separator, so it must end with one. Old logs are pruned before
        /// each write, and any failure, including in FileTools, is ignored, so logging never throws
        /// to the caller.
        /// </summary>
        public void LogSave(string message,string path, string noPda)
        {
            try
            {
                String strFileName = path + "PDA" + noPda + "_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                LogDelete(path, noPda);

                FileTools fileTools = new FileTools();
                fileTools.WriteOpen(strFileName);
                // This first NextValue takes a sample; the CPU figure written to the log comes
                // from the second call on the next line.
                string cpu = cpuConter.NextValue().ToString();
                fileTools.WriteLine(DateTime.Now.ToString("yyyyMMddHHmmss") + " : " + message + " [CPU : "+cpuConter.NextValue() +"]");
                fileTools.WriteClose();
            }
            catch
            {
            }
        }
    }
}
