using System;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Threading;

namespace MART_PDA_CE50
{
    class BasicModul
    {
        // Setsystemtime 사용시 필요한 구조체
        struct SYSTEMTIME
        {
            /// <summary>
            /// Field order and ushort width must match the Win32 SYSTEMTIME layout, because the
            /// struct is passed by reference to GetSystemTime and SetSystemTime; reordering the
            /// fields would swap date parts on the device clock.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        // 시간을 가져오는 함수 lpSystemTime에 해당하는 구조체를 복사
        [DllImport("coredll.dll")]
        private static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);

        // 시간을 셋하는 함수 lpSystemTime에 해당하는 구조체를 셋
        [DllImport("coredll.dll")]
        private static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);

        // 키보드 event발생시키는 함수
        [DllImport("coredll.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        // 디바이스 ID를 얻는 ioctrol함수 (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0,buffer, buffer.Length, ref requiredSize);
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern Boolean KernelIoControl(Int32 dwIoControlCode, IntPtr lpInBuf, Int32 nInBufSize, byte[] lpOutBuf, Int32 nOutBufSize, ref int lpBytesReturned);

        // 윈도우 핸들 획득 함수
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr FindWindowW(string lpClass, string lpWindow);

        // 다른 프로세스의 특정창의 크기를 조정하는로 MoveWindow
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr MoveWindow(IntPtr hwnd, int x, int y, int w, int l, int repaint);

        //에러메시지
        private const Int32 ERROR_NOT_SUPPORTED = 50;
        /// <summary>
        /// Both error codes are const because GetDeviceID uses them as switch case labels; any
        /// other Win32 error there becomes a Win32Exception.
        /// </summary>
        private const Int32 ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// Flag passed to SetSystemPowerState by SoftReset to request a device reset.
        /// </summary>
        private const int POWER_STATE_RESET = 0x00800000;

        /// <summary>
        /// These static fields are initialised in textual order, and IOCTL_HAL_GET_DEVICEID below
        /// reads them, so they must stay above it.
        /// </summary>
        private static int METHOD_BUFFERED = 0;
        private static int FILE_ANY_ACCESS = 0;
        private static int FILE_DEVICE_HAL = 0x00000101;  // type 257 dec.

        /// <summary>
        /// Built like the Windows CTL_CODE macro: device type in the high word, access in bits
        /// 14-15, function 21 in bits 2-13 and the method in the low bits, giving 0x01010054.
        /// </summary>
        private static int IOCTL_HAL_GET_DEVICEID =
             ((FILE_DEVICE_HAL) << 16) | ((FILE_ANY_ACCESS) << 14) | ((21) << 2) | (METHOD_BUFFERED);

        // 진행설시 xml 파일존재 여부 판단하기 위함
        XmlDocument xmlD;   //xml doc

        // 쿼리보드 클리어
        public void ClearAll()
        {
            // delete 키를 누른다
            keybd_event((byte)Keys.Delete, 0, 0, 0);
            // The second call carries the key-up bit (0x2) in its flags, so the pair is one
            // complete press and release; without it the key would stay logically held down.
            keybd_event((byte)Keys.Delete, 0, 0xa, 0);
        }

        // 키값을 받아서 쿼리보드에 전달
        public void SendKey(string key)
        {
            // Only the first character is sent; an empty string makes Substring throw, and a
            // character above code 255 makes Convert.ToByte throw an OverflowException.
            Char it = Convert.ToChar(key.Substring(0, 1));

            // The character code is used directly as a virtual-key code, which lines up for digits
            // and upper-case letters (0x30-0x39 and 0x41-0x5A).
            byte enc = Convert.ToByte(it);
            keybd_event(enc,0,0,0);
            keybd_event(enc,0,0xa,0);
        } 
        /// <summary>
        /// The int is sent as a virtual-key code and must lie in 0-255, or Convert.ToByte throws.
        /// </summary>
        public void SendKey(int key)
        {
            byte enc = Convert.ToByte(key);
            keybd_event(enc,0,0,0);
            keybd_event(enc,0,0xa,0);
        }
        public void SendKey(System.Windows.Forms.Keys key)
        {
            int keyCode = 0;
            // Each listed key maps to its own code except PageUp, which is sent as the numeric-pad
            // Decimal key; any key not listed leaves keyCode at 0, and that 0 is still sent.
            switch (key)
            {
                case Keys.Enter:
                    keyCode = (int)Keys.Enter;
                    break;
                case Keys.Back:
                    keyCode = (int)Keys.Back;
                    break;
                case Keys.Delete:
                    keyCode = (int)Keys.Delete;
                    break;
                case Keys.D0:
                    keyCode = (int)Keys.D0;
                    break;
                case Keys.D1:
                    keyCode = (int)Keys.D1;
                    break;
                case Keys.D2:
                    keyCode = (int)Keys.D2;
                    break;
                case Keys.D3:
                    keyCode = (int)Keys.D3;
                    break;
                case Keys.D4:
                    keyCode = (int)Keys.D4;
                    break;
                case Keys.D5:
                    keyCode = (int)Keys.D5;
                    break;
                case Keys.D6:
                    keyCode = (int)Keys.D6;
                    break;
                case Keys.D7:
                    keyCode = (int)Keys.D7;
                    break;
                case Keys.D8:
                    keyCode = (int)Keys.D8;
                    break;
                case Keys.D9:
                    keyCode = (int)Keys.D9;
                    break;
                // threeCommaPriorKeyPress relies on this mapping to turn a typed '#' into a
                // decimal-point key press.
                case Keys.PageUp:
                    keyCode = (int)Keys.Decimal;
                    break;
            }
            byte enc = Convert.ToByte(keyCode);
            keybd_event(enc, 0, 0, 0);
            keybd_event(enc, 0, 0xa, 0);
        }

        // 해당월의 끝일자구하기
        public DateTime LastDayOfMonth(DateTime dt)
        {
            // Moves to the following month, snaps to day 1 and steps back one day, so the result
            // is the last day of dt's month whatever day dt holds; any day clamping done by
            // AddMonths is discarded by the reset to day 1.
            DateTime FirstDay = dt.AddMonths(1);
            DateTime LastDay = new DateTime(FirstDay.Year, FirstDay.Month, 1);
            LastDay = LastDay.AddDays(-1);

            return LastDay;
        }

        // 기기의 IP 구하기
        public String Ip()
        {
            // Returns only the first address from the host's DNS entry; if the list is empty,
            // indexing [0] throws.
            return Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
        }

        //정수형으로 변환한다.
        public int Mod(int aVal, int bVal, out int mok)
        {
            // C# integer division truncates toward zero, so Mod(-7, 2) returns -1 with a quotient
            // of -3; a bVal of 0 throws DivideByZeroException.
            int modVal = aVal % bVal;               //나머지
            mok = aVal / bVal;      //몫

            return modVal;
        }

        //화단/커피 값의 십의 아래 절사 / 반올림 루틴(Round에 미결제용 단수추가)

        public string coinFloor(string controlText, int unit) //콤마처리사용안함
        {

            // The step size depends on the digits left after removing zeros: unit 5, 50 or 500 is
            // used as is, while any other unit is multiplied by ten, so unit 1 gives 10 and unit
            // 10 gives 100.
            decimal units;                         //인수
            //unit = 5를 인식하지 못하는 문제가 있어 아래와 같이 수정합니다.
            if (unit.ToString().Replace("0", "") != "5")
                units = Convert.ToDecimal((10 * unit));      // 디폴트
            else
                units = Convert.ToDecimal(unit);



            // ToDecimal returns 0 for empty text, so a blank control yields "0" rather than an
            // exception.
            decimal val = ToDecimal(controlText.Replace(",", ""));//정수형으로 판단
            decimal rVal = Convert.ToDecimal(0);

            // Only values strictly above the step are truncated; any value up to and including the
            // step, or negative, returns 0.
            if (val > units)
            {

                // Example with unit 1 (step 10): "1,234" gives 123.4, Floor makes 123, and the
                // result is "1230".
                rVal = Convert.ToDecimal(Floor(val / units)) * units;
            }

            return rVal.ToString();
        }

        public string coinRound(string controlText, int unit)//콤마처리사용안함
        {

            decimal units;                         //인수
            //unit = 5를 인식하지 못하는 문제가 있어 아래와 같이 수정합니다.
            if (unit.ToString().Replace("0", "") != "5")
                units = Convert.ToDecimal((10 * unit));      // 디폴트
            else
                units = Convert.ToDecimal(unit);



            decimal val = ToDecimal(controlText.Replace(",", ""));//정수형으로 판단
            decimal rVal = Convert.ToDecimal(0);

            if (val > units)
            {

                // ToInt goes through Convert.ToInt32(decimal), which rounds half to even: with
                // step 10, "1,235" gives 123.5, which rounds to 124 and returns "1240", while
                // "1,225" gives 122.5, which rounds to 122 and returns "1220".
                rVal = Convert.ToDecimal(ToInt(val / units)) * units;
            }

            return rVal.ToString();
        }

        public string coinCeiling(string controlText, int unit)//콤마처리사용안함
        {

            decimal units;                         //인수
            //unit = 5를 인식하지 못하는 문제가 있어 아래와 같이 수정합니다.
            if (unit.ToString().Replace("0", "") != "5")
                units = Convert.ToDecimal((10 * unit));      // 디폴트
            else
                units = Convert.ToDecimal(unit);

            // Unlike the other two coin routines, this one parses with Convert.ToDecimal directly,
            // so empty text throws a FormatException instead of becoming 0.
            decimal val = Convert.ToDecimal(controlText.Replace(",", ""));//정수형으로 판단
            decimal rVal = Convert.ToDecimal(0);

            if (val > units)
            {

                // With step 10, "1,231" gives 123.1, the custom Ceiling makes 124, and the result
                // is "1240".
                rVal = Convert.ToDecimal(Ceiling(val / units)) * units;
            }

            return rVal.ToString();
        }


        // C#에서는 형변환에 있어서 완전벙어리로 보이므로 꼭 써줘야 됩니다.
        // Round -------------
        public decimal Round(object aNum, int dotPosition)
        {
            // Commas are stripped before parsing, so formatted display text such as "1,234.56" is
            // accepted.
            decimal num = ToDecimal(aNum.ToString().Replace(",", ""));

            decimal c = 1;

            // c becomes 10 raised to the absolute value of dotPosition, for example 100 for both 2
            // and -2.
            for (int k = 1; k <= Math.Abs(dotPosition); k++)
            {
                c = c * 10;
            }

            decimal result = 0;
            // A positive dotPosition keeps that many decimals: Round(3.14159, 2) scales to
            // 314.159, ToInt rounds half to even to 314, and dividing by 100 gives 3.14. The
            // scaled value must fit in an int.
            if (dotPosition >= 0)
                result = (decimal)ToInt(num * c) / c;
            else
            {
                // A negative dotPosition rounds to tens, hundreds and so on: Round(1234, -2) gives
                // 12.34, then 12, then 1200. A value not above c, such as 80 with -2, is only
                // rounded to an integer and stays 80.
                if (num > c)
                    result = (decimal)ToInt(num / c) * c;
                else
                    result = (decimal)ToInt(num);
            }
            return result;
        }
        // -------------------


        // 오버로딩(어렵지 않아요)
        public int Round(object aNum)
        {
            // 소수일경우 0값을 넘겨서 앞에서 Overriding된 것이 드....가 되게 합니다.
            // 꼭 Convert.ToInt()가 있어야함.
            return ToInt(Round(aNum, 0));
        }

        // Math.Floor()대용
        public int Floor(object aNum)
        {
            // The sign test uses ToInt, which rounds, and the method then picks Math.Floor when
            // that result is zero or above and Math.Ceiling otherwise; so 2.7 gives 2 and -2.7
            // gives -2.
            int digit = ToInt(aNum, 0);
            int result = 0;
            if (digit >= 0)
                result = Convert.ToInt32(Math.Floor(ToDouble(aNum)));
            else
                result = Convert.ToInt32(Math.Ceiling(ToDouble(aNum)));
            return result;
        }

        // Math.Ceiling() 대용
        public int Ceiling(object aNum)
        {
            // Mirror of Floor: 2.1 gives 3 and -2.1 gives -3, moving away from zero.
            int digit = ToInt(aNum, 0);
            int result = 0;
            if (digit >= 0)
                result = Convert.ToInt32(Math.Ceiling(ToDouble(aNum)));
            else
                result = Convert.ToInt32(Math.Floor(ToDouble(aNum)));
            return result;
        }


        // Sip사용시 구동하는 부분
        // 키패드를 뛰우는 함수 input sip 타입시
        public void ShowSip(InputPanel inputPanel, int inputMethodArg)
        {
            // The panel must be enabled before CurrentInputMethod is set and the window is moved;
            // an inputMethodArg of 0 or more indexes InputMethods and must be in range.
            inputPanel.Enabled = true;

            // 입력설정 -1이 아닐경우 입력모드 설정
            if (inputMethodArg >= 0)
                inputPanel.CurrentInputMethod = inputPanel.InputMethods[inputMethodArg];
            // The SIP window is found by its class name and placed at y 160 across the full screen
            // width with a height of 105 pixels, so it does not sit in its default position.
            IntPtr hWndpanSIPwis = FindWindowW("SipWndClass", null);
            MoveWindow(hWndpanSIPwis, 0, 160, Screen.PrimaryScreen.Bounds.Width, 105, 1);
        }

        // Sip 닫기
        public void HideSip(InputPanel inputPanel)
        {
            // Hiding moves the same window down to y 212 before disabling the panel, so the next
            // ShowSip starts from a known position.
            IntPtr hWndpanSIPwis = FindWindowW("SipWndClass", null);
            MoveWindow(hWndpanSIPwis, 0, 212, Screen.PrimaryScreen.Bounds.Width, 105, 1);
            inputPanel.Enabled = false;
        }


        // 입력박스에 3자리마다 콤마 찍기 KeyDown
        public void threeCommaKeyDown(object sender, KeyEventArgs e)
        {
            // backspace or delete
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // The sender must be a TextBox, or the cast throws. The caret is adjusted during
                // KeyDown, before the key's own editing runs, so the key then acts on the shifted
                // position.
                TextBox txt = (TextBox)sender;
                String text = txt.Text;
                int position = txt.SelectionStart;

                // backspace
                if (e.KeyCode == Keys.Back)
                {
                    if (position > 0)
                    {
                        // Backspace right after a comma moves the caret in front of that comma, so
                        // the digit before it is removed instead of the separator that KeyUp would
                        // add back.
                        if (text.Substring(position - 1, 1) == ",")
                            txt.SelectionStart = position - 1;
                    }
                }

                // delete
                else if (e.KeyCode == Keys.Delete)
                {
                    if (position >= 0 && position < text.Length)
                    {
                        // Delete right before a comma moves the caret past it, so the following
                        // digit is removed instead of the comma.
                        if (text.Substring(position, 1) == ",")
                        {
                            if ((position) < text.Length)
                                txt.SelectionStart = position + 1;
                        }
                    }
                }
            }
        }

        // 입력박스에 3자리마다 콤마 찍기 KeyPress
        public void threeCommaKeyPress(object sender, KeyPressEventArgs e)
        {
            int keyChar = Convert.ToInt32(e.KeyChar);

            // Allows only backspace (8), '-' (45), '.' (46) and the digits '0'-'9' (48-57);
            // setting Handled drops every other character.
            if (keyChar == 8 || keyChar == 45 || keyChar == 46 || (keyChar >= 48 && keyChar <= 57))
            {
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// priorPos is the largest number of digits allowed after the decimal point.
        /// </summary>
        public void threeCommaPriorKeyPress(object sender, KeyPressEventArgs e, int priorPos)
        {
            string ctrlText = ((TextBox)sender).Text;

            int dot = ctrlText.IndexOf('.');
            int select = ((TextBox)sender).SelectionStart;
            if (dot >= 0)
            {
                if (select > dot)
                {
                    // Once the fraction already has priorPos digits and the caret is after the
                    // point, further characters except backspace and '.' are rejected: with
                    // priorPos 2 and text "1.23", typing another digit after the point does
                    // nothing.
                    if (ctrlText.Split('.')[1].Length >= priorPos)
                    {
                        if (e.KeyChar != 8 && e.KeyChar != '.')
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                if (ctrlText.Length > 0 && select > 0)
                {
                    // With no point yet and the caret past the first character, '#' is swallowed
                    // and replaced by a Decimal key press, so keypads without a '.' key can enter
                    // one.
                    if (e.KeyChar == '#')
                    {
                        SendKey(Keys.PageUp);
                        e.Handled = true;
                        return;
                    }
                }
            }

            // After the special cases the same filter as threeCommaKeyPress applies.
            int keyChar = Convert.ToInt32(e.KeyChar);

            if (keyChar == 8 || keyChar == 45 || keyChar == 46 || (keyChar >= 48 && keyChar <= 57))
            {
            }
            else
                e.Handled = true;
        }

        // 입력박스에 3자리마다 콤마 찍기 KeyUp  키이벤트 추가처리
        public void threeCommaKeyUp(object sender, KeyEventArgs e)
        {
            // Key values 37-40 are the arrow keys; skipping them lets the caret move without the
            // text being rebuilt.
            if (e.KeyValue < 37 || e.KeyValue > 40)
            {
                TextBox txt = (TextBox)sender;
                int position = txt.SelectionStart;

                // Existing commas and spaces are removed first, so grouping is always rebuilt from
                // the raw digits.
                string text = txt.Text.Replace(",", "").Replace(" ", "");

                int length = text.Length;
                int point = text.IndexOf('.');
                // num counts the characters before the decimal point, or the whole length when
                // there is none; only that integer part gets separators.
                int num = (point < 0) ? length : point;

                // The caret is remembered as its distance from the end of the text, because that
                // distance does not change when commas are added on the left.
                int lastLength = txt.Text.Length - position;

                // Commas go in right to left, each insert sitting left of the earlier ones so
                // their positions stay valid: "1234567" has num 7, becomes "1234,567" and then
                // "1,234,567". Integer parts of up to 21 characters are covered.
                if (num > 3) text = text.Insert(num - 3, ",");
                if (num > 6) text = text.Insert(num - 6, ",");
                if (num > 9) text = text.Insert(num - 9, ",");
                if (num > 12) text = text.Insert(num - 12, ",");
                if (num > 15) text = text.Insert(num - 15, ",");
                if (num > 18) text = text.Insert(num - 18, ",");

                // Restores the caret by its saved distance from the end, clamped to the text: if
                // the old text was "12345" with the caret at the end, lastLength is 0 and the
                // caret ends after "12,345".
                int selectIndex = text.Length - lastLength;

                if (selectIndex < 0) selectIndex = 0;
                else if (selectIndex > text.Length) selectIndex = text.Length;

                txt.Text = text;
                txt.SelectionStart = selectIndex;
            }
        }
        
        //메세지 박스
        public void MsgBox(string msg)
        {
            // Resets a wait cursor left by the caller so the user can interact with the message
            // box.
            Cursor.Current = Cursors.Default;
            MessageBox.Show(msg);
        }
        public void MsgBox(string msg, string title)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        public void MsgBox(string msg, string title, int lineCount)
        {
            Cursor.Current = Cursors.Default;
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        //면세구분자에 따른 부가세제외금액의 계산
        public int getNetamt(string dsTax, int getAmt)
        {
            // Tax code "0" returns the amount unchanged; "1" divides by 1.1 and rounds away from
            // zero with Ceiling, so 1000 gives 909.09 and then 910; any other code returns 0.
            int netAmt = 0;
            if (dsTax == "0") //과세
                netAmt = getAmt;
            else if (dsTax == "1") //영세
                netAmt = Ceiling(getAmt / 1.1);

            return netAmt;
        }

        //기동일때 로그저장하기(로그쌓기-테스트버전 전용)
        public void LogSave(string memberNo, string message, string dir)
        {
            // One file per day, named by the current date; dir is used as a plain prefix, so it
            // must end with a path separator to place the file inside a folder.
            string filePath = dir + DateTime.Now.ToString("yyyyMMdd") + ".log";
            FileTools Log = new FileTools();
            Log.WriteOpen(filePath);
            // Each record is the member number, the message and a yyyyMMddHHmmss timestamp joined
            // by '↑'.
            Log.WriteLine(memberNo + "↑" + message + "↑" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            Log.WriteClose();
        }

        //숫자만 입력할수 있습화다.
        public void OnlyNumber(System.Windows.Forms.KeyPressEventArgs e)
        {
            int keyChar = Convert.ToInt32(e.KeyChar);

            // Same filter as threeCommaKeyPress, with Enter (13) also let through.
            if (keyChar == 8 || keyChar == 45 || keyChar == 13 || keyChar == 46 || (keyChar >= 48 && keyChar <= 57))
            {

            }
            else
                e.Handled = true;
        }

        //문자열 index 위치에서 문자열 삽입 ex) 2002121424 -> 20-02-12-14-24
        public string Insert(string val, int index, string insertString)
        {
            string rVal = "";

            // Inserts only when index is within the string (index equal to Length appends); a
            // shorter string is returned unchanged, and a negative index makes String.Insert
            // throw.
            if (val.Length >= index)
                rVal = val.Insert(index, insertString);
            else
                rVal = val;

            return rVal;
        }

        //편의점 POST URL 프로토콜 차이
        public string UrlType(object value)
        {
            // Returns "IP" only when the value splits into exactly four dot-separated parts that
            // all pass IsNumeric; anything else, such as a host name, is "DOMAIN".
            string[] tmp = value.ToString().Split('.');
            string rVal;

            if (tmp.Length == 4)
            {
                if (IsNumeric(tmp[0]) && IsNumeric(tmp[1]) && IsNumeric(tmp[2]) && IsNumeric(tmp[3]))
                    rVal = "IP";
                else
                    rVal = "DOMAIN";
            }
            else
                rVal = "DOMAIN";
            return rVal;
        }

        #region type 체크
        // 숫자인지 체크
        public Boolean IsNumeric(object value)
        {
            string baseVal = value.ToString();

            // char.IsDigit accepts any Unicode decimal digit, and an empty string returns true
            // because the loop never runs; a sign, a point or a space returns false.
            for (int i = 0, cnt = baseVal.Length;i < cnt; i++)
            {
                if (char.IsDigit(baseVal[i]) == false)
                    return false;
            }
            return true;
        }
        #endregion

        #region 널처리 함수
        public string IsNull(object value, string baseValue)
        {
            // Only an empty string is replaced by baseValue; a null value throws when ToString is
            // called.
            string rVal = value.ToString();
            if (rVal == "")
                rVal = baseValue;

            return rVal;
        }

        public char IsNull(char value, char baseValue)
        {
            char rVal = value;
            if (value.ToString() == "")
                rVal = baseValue;

            return rVal;
        }
        #endregion

        #region 변환관련 함수
        // Substring 길이 오류 보안
        public string ToSubstring(string value, int startIndex, int length)
        {
            string rVal = "";
            // Clamps instead of throwing: ("ABCDE", 3, 5) returns "DE", and a start index at or
            // past the end returns "". A negative start index still throws.
            if (value.Length <= startIndex)
                rVal = "";
            else if (value.Length < length)
                rVal = value.Substring(startIndex);
            else if (value.Length - startIndex < length)
                rVal = value.Substring(startIndex);
            else
                rVal = value.Substring(startIndex, length);

            return rVal;
        }

        public string ToSubstring(string value, int startIndex)
        {
            // Takes the rest of the string from startIndex; the clamping in the three-argument
            // overload handles a startIndex past the end.
            string rVal = ToSubstring(value, startIndex, value.Length - startIndex);

            return rVal;
        }

        // 숫자인 문자열 -> 문자열 3자리 마다 , 찍음.
        public string ToComma(object value)
        {
            if (value == null) value = "";

            string rValue = "";
            double rNum = ToDouble(value, 0);
            String sNum = rNum.ToString();

            String format = "";

            int dotPos = sNum.IndexOf(".");

            if (dotPos < 0)
                format = "n0";
            else
            {
                // Keeps exactly as many decimals as the double's default text shows: 1234.5 gives
                // format "n1" and "1,234.5", while 1234 gives "n0" and "1,234". Group and decimal
                // symbols follow the current culture.
                int countPoint = sNum.Length - dotPos - 1; // (dp아래의 자리수세기)
                format = "n" + countPoint.ToString();
            }

            if (sNum != "")
                rValue = rNum.ToString(format);
            return rValue;
        }

        // int-> 아스키값
        public string ToAscii(int baseVal)
        {
            // Returns the one-character string for the UTF-16 code baseVal, for example 65 gives
            // "A".
            return Convert.ToString((char)baseVal);
        }

        // 날짜 변환 20090523101100 -> 2009-02-12 10:11:00
        public DateTime ToDate(object value)
        {
            // dt starts as the current time, and only 8, 12 or 14 digits replace it, so any other
            // length silently returns DateTime.Now.
            DateTime dt = DateTime.Now;
            // Removes '-', '/', '.', spaces and ':' so formatted and plain inputs reduce to the
            // same digit string; out-of-range parts make the DateTime constructor throw.
            string strVal = value.ToString().Replace("-", "").Replace("/", "").Replace(".", "").Replace(" ", "").Replace(":", "").Trim();

            // 8자리
            if (strVal.Length == 8)
                dt = new DateTime(ToInt(strVal.Substring(0, 4)), ToInt(strVal.Substring(4, 2)), ToInt(strVal.Substring(6, 2)));
            // 12자리
            else if (strVal.Length == 12)
                dt = new DateTime(ToInt(strVal.Substring(0, 4)), ToInt(strVal.Substring(4, 2)), ToInt(strVal.Substring(6, 2)), ToInt(strVal.Substring(8, 2)), ToInt(strVal.Substring(10, 2)), 0);
            // 14자리
            else if (strVal.Length == 14)
                dt = new DateTime(ToInt(strVal.Substring(0, 4)),
                                                     ToInt(strVal.Substring(4, 2)),
                                                     ToInt(strVal.Substring(6, 2)),
                                                     ToInt(strVal.Substring(8, 2)),
                                                     ToInt(strVal.Substring(10, 2)),
                                                     ToInt(strVal.Substring(12, 2)));
            return dt;
        }

        // 문자열 형변환
        public String ToString(object value)
        {
            string rVal = value.ToString();
            return rVal;
        }
        public String ToString(object value, string baseValue)
        {
            string rVal = value.ToString();
            if (rVal == null || rVal == "")
                rVal = baseValue;
            return rVal;
        }

        // 정수형 변환
        public int ToInt(object value)
        {
            int rVal = 0;

            // Blank text after stripping returns 0; otherwise parsing goes through the
            // two-argument overload.
            string baseVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();

            if (baseVal != "")
                rVal = ToInt(baseVal, 0);

            return rVal;
        }

        public int ToInt(object value, int baseVal)
        {
            // 기존값이 null인경우 리턴
            if (value.ToString() == null)
                return baseVal;
            // 기존값이 empty인 경우 리턴
            else if (value.ToString() == "")
                return baseVal;

            // 변환
            string strVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            // Parsing through decimal lets "12.6" convert: Convert.ToInt32(decimal) rounds half to
            // even, so 12.6 gives 13 and 12.5 gives 12. Non-numeric text throws a FormatException
            // and values outside the int range throw an OverflowException.
            return Convert.ToInt32(Convert.ToDecimal(strVal));
        }

        // 10진수형 변환
        public decimal ToDecimal(object value)
        {
            decimal rVal = 0;

            // Same pattern as ToInt(object): commas and spaces are stripped and blank text gives
            // 0.
            string baseVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();

            if (baseVal != "")
                rVal = ToDecimal(baseVal, 0);

            return rVal;
        }

        public decimal ToDecimal(object value, decimal baseVal)
        {
            // 기존값이 null인경우 리턴
            if (value.ToString() == null)
                return baseVal;
            // 기존값이 empty인 경우 리턴
            else if (value.ToString() == "")
                return baseVal;

            // 변환
            string strVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            return Convert.ToDecimal(strVal);
        }

        public decimal ToDecimal(object value, decimal baseVal, int dotPosition)
        {
            // dotPosition 0 rounds to an integer and a positive value keeps that many decimals,
            // both half to even; a negative dotPosition returns the parsed value unchanged.
            decimal rVal = ToDecimal(value, baseVal);

            // dotPosition이 0이면 정수형 (ToInt) 
            if (dotPosition == 0)
            {
                rVal = ToInt(rVal);
            }
            else if (dotPosition > 0)
            {
                int cal = 1;
                for (int i = 1; i <= dotPosition; i++) { cal *= 10; }

                // With dotPosition 2, 1.2345 becomes 123.45, rounds to 123 and divides back to
                // 1.23. The scaled value must fit in an int, or ToInt throws.
                rVal = ToDecimal(ToInt(rVal * cal)) / cal;
            }

            return rVal;
        }

        // 실수 변환
        public double ToDouble(object value)
        {
            double rVal = 0;

            // Same pattern as ToDecimal(object): blank text gives 0.
            string baseVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();

            if (baseVal != "")
                rVal = ToDouble(baseVal, 0);

            return rVal;
        }

        public double ToDouble(object value, double baseVal)
        {
            // 기존값이 null인경우 리턴
            if (value.ToString() == null)
                return baseVal;
            // 기존값이 empty인 경우 리턴
            else if (value.ToString() == "")
                return baseVal;

            // 변환
            string strVal = value.ToString().Replace(",", "").Replace(" ", "").Trim();
            // Parsing uses the current culture, so the expected decimal symbol depends on device
            // settings.
            double reVal = Convert.ToDouble(strVal);

            return reVal;
        }

        // 문자타입 일자 -> 날짜별포멧 문자타입 일자
        public String ToDateString(object value, String format)
        {
            String retValue = "";
            String retFormat = "";

            string baseVal = value.ToString();
            // All separators are stripped first, and the digit count (8, 6, 12 or 14) decides
            // which family of formats applies; any other count returns "".
            string realValue = baseVal.Replace("-", "").Replace("/", "").Replace(".", "").Replace(":", "").Replace(" ", "");

            int realValueLength = realValue.Length;

            if (realValueLength == 8)
            {
                // Formats are compared upper-cased, so "yyyy-MM-dd" matches too; a format that
                // does not fit the digit count returns the original input unchanged. Only the date
                // separator varies, and times always use a space and ':'.
                if (format.ToUpper() == "YYYY-MM-DD") retFormat = "-";
                else if (format.ToUpper() == "YYYY.MM.DD") retFormat = ".";
                else if (format.ToUpper() == "YYYY/MM/DD") retFormat = "/";
                else if (format.ToUpper() == "YYYYMMDD") retFormat = "";
                else return baseVal;

                retValue = realValue.Substring(0, 4) + retFormat + realValue.Substring(4, 2) + retFormat + realValue.Substring(6, 2);
            }
            else if (realValueLength == 6)
            {
                if (format.ToUpper() == "YYYY-MM") retFormat = "-";
                else if (format.ToUpper() == "YYYY.MM") retFormat = ".";
                else if (format.ToUpper() == "YYYY/MM") retFormat = "/";
                else if (format.ToUpper() == "YYYYMM") retFormat = "";
                else return baseVal;

                retValue = realValue.Substring(0, 4) + retFormat + realValue.Substring(4, 2);
            }
            else if (realValueLength == 12)
            {
                if (format.ToUpper() == "YYYY-MM-DD HH:MM") retFormat = "-";
                else if (format.ToUpper() == "YYYY.MM.DD HH:MM") retFormat = ".";
                else if (format.ToUpper() == "YYYY/MM/DD HH:MM") retFormat = "/";
                else if (format.ToUpper() == "YYYYMMDDHHMM") retFormat = "";
                else return baseVal;

                retValue = realValue.Substring(0, 4) + retFormat + realValue.Substring(4, 2) + retFormat + realValue.Substring(6, 2) + " "
                    + realValue.Substring(8, 2) + ":" + realValue.Substring(10, 2);
            }
            else if (realValueLength == 14)
            {
                if (format.ToUpper() == "YYYY-MM-DD HH:MM:SS") retFormat = "-";
                else if (format.ToUpper() == "YYYY.MM.DD HH:MM:SS") retFormat = ".";
                else if (format.ToUpper() == "YYYY/MM/DD HH:MM:SS") retFormat = "/";
                else if (format.ToUpper() == "YYYYMMDDHHMMSS") retFormat = "";
                else return baseVal;
                retValue = realValue.Substring(0, 4) + retFormat + realValue.Substring(4, 2) + retFormat + realValue.Substring(6, 2) + " "
                    + realValue.Substring(8, 2) + ":" + realValue.Substring(10, 2) + ":" + realValue.Substring(12, 2);
            }
            else retValue = "";

            return retValue;
        }
        #endregion

        #region 단말기에서 사용하는 함수
        // IOCTL Code to get Device ID of device
        // http://msdn.microsoft.com/en-us/library/bb448215.aspx

        // Method for gettinng actual device ID value

        public static string GetDeviceID()
        {
            // Allocate a buffer sufficient enough to hold DEVICE_ID
            byte[] outBuff = new byte[20];
            // The first 4 bytes of outBuff hold the buffer size on input; the HAL writes a
            // DEVICE_ID structure back into the same buffer.
            int requiredSize;
            Boolean retVal = false;
            Int32 bufferSize = outBuff.Length;

            // Support preliminary Windows CE Version 5.0  based devices
            // Put inputBuffer size in first 4 bytes
            BitConverter.GetBytes(bufferSize).CopyTo(outBuff, 0);

            // Get DevID
            requiredSize = 0;

            // loop until retVal evaluates to true
            while (!retVal)
            {
                // if the method didn't fail...
                if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuff, bufferSize, ref requiredSize))
                {
                    // finish the loop
                    retVal = true;
                }
                // if the method fails...
                else
                {
                    // obtain the last error
                    int error = Marshal.GetLastWin32Error();

                    switch (error)
                    {
                        // if the IOCTL_HAL_GET_DEVICEID is not supported throw an exception
                        case ERROR_NOT_SUPPORTED:
                            throw new NotSupportedException("IOCTL_HAL_GET_DEVICEID is not supported on this device", new
                                Win32Exception(error));
                        // if the buffer is not sufficiently large resize the buffer
                        case ERROR_INSUFFICIENT_BUFFER:
                            // On ERROR_INSUFFICIENT_BUFFER the driver has written the size it
                            // needs into the first 4 bytes; the loop allocates that size, stamps
                            // it into the new buffer and retries.
                            bufferSize = BitConverter.ToInt32(outBuff, 0); // get new buffer size
                            outBuff = new byte[bufferSize];              // assign the new buffer size
                                                                         // put buffer size in first four bytes
                            BitConverter.GetBytes(bufferSize).CopyTo(outBuff, 0);
                            break;
                        // if an unknown error occurrs throw an exception
                        default:
                            throw new Win32Exception(error, "Unexpected error");
                    }

                }
            }

            // get requested offset and size info, to convert the Device ID from binary to Hex
            int iPresetIDOffset = BitConverter.ToInt32(outBuff, 4);
            // DEVICE_ID layout: size at offset 0, then the preset ID offset and length, then the
            // platform ID offset and length; the offsets point into outBuff itself.
            int iPresetIDSize = BitConverter.ToInt32(outBuff, 8);
            int iPlatformIDOffset = BitConverter.ToInt32(outBuff, 12);
            int iPlatformIDSize = BitConverter.ToInt32(outBuff, 16);

            // Use StringBuilder to put our Device ID together
            StringBuilder sb = new StringBuilder();

            // Add the Preset ID offset to buffer
            for (int i = iPresetIDOffset; i < iPresetIDOffset + iPresetIDSize; i++)
            {
                // Each byte becomes two upper-case hex digits, and the result is preset-ID hex, a
                // dash, then platform-ID hex.
                sb.Append(String.Format("{0:X2}", outBuff[i]));
            }

            // Dash
            sb.Append("-");

            // Add the Platform ID offset to buffer
            for (int i = iPlatformIDOffset; i < iPlatformIDOffset + iPlatformIDSize; i++)
            {
                sb.Append(String.Format("{0:X2}", outBuff[i]));
            }

            // convert stringbuilder to string and return string
            return sb.ToString();
        }

        public String BatteryStatus()
        {
            vb_ref.vb_ref.BatteryInfo vbBi = new vb_ref.vb_ref.BatteryInfo();
            return vbBi.BatteryLifePercent; //배터리 잔량 리턴
        }

        // 단말기 리부팅
        public void Reboot()
        {
            // Reboot performs only the soft reset below.
            SoftReset();
        }

        // 단말기 SoftReset
        public void SoftReset()
        {
            // Passes no state name, only the reset flag, so the device restarts; code after this
            // call should not expect to keep running.
            SetSystemPowerState (null, POWER_STATE_RESET, 0);
        }
        [DllImport ( "coredll.dll" )]
        private extern static int SetSystemPowerState(string psState, int StateFlags, int Options);
        

        // 시간 셋팅
        // ex) yyyyMMddHHmmss 형식으로 입력하면 됨.
        public void SetDateTime(string yyyyMMddHHmmss)
        {
            // The string goes through ToDate, so an input that is not 8, 12 or 14 digits after
            // stripping sets the clock to the current time.
            SetDateTime(ToDate(yyyyMMddHHmmss));
        }

        // 날짜타입으로 입력하면 됨
        public UInt32 SetDateTime(DateTime dt)
        {
            // SetSystemTime takes UTC, so a local DateTime is converted first; without this the
            // clock would be off by the time-zone offset.
            DateTime rDate = dt.ToUniversalTime();

            SYSTEMTIME st = new SYSTEMTIME();

            // 기존 값 가져오기
            GetSystemTime(ref st);

            // 요기다가 기존값 넷타임등으로 셋팅하고
            st.wYear = (ushort)rDate.Year;
            st.wMonth = (ushort)rDate.Month;
            st.wDay = (ushort)rDate.Day;

            // DayOfWeek counts from Sunday = 0, which matches SYSTEMTIME's wDayOfWeek.
            st.wDayOfWeek = (ushort)rDate.DayOfWeek;

            st.wHour = (ushort)rDate.Hour;
            st.wMinute = (ushort)rDate.Minute;
            st.wSecond = (ushort)rDate.Second;

            st.wMilliseconds = (ushort)rDate.Millisecond;

            // 다시 셋팅
            uint result = SetSystemTime(ref st);   // yyyy-MM-dd HH:mm:ss.fff
            // Passes back SetSystemTime's Win32 BOOL: nonzero on success, zero on failure.
            return result;
        }
        #endregion

        #region Ini파일 읽기/쓰기/생성
        // ini읽기

        // Ini파일

        public string IniRead(string section, string key, string filePath)
        {
            // The section is matched including its brackets, so "A" and "[A]" find the same
            // section; key matching is exact and case-sensitive.
            string rValue = "";

            // section 닫기 공형용으로 함.
            if (section.IndexOf("[") < 0)
                section = "[" + section + "]";

            FileStream fs = null;

            StreamReader sr = null;

            try
            {
                fs = new FileStream(filePath,
                                    FileMode.OpenOrCreate,
                                    FileAccess.Read);

                sr = new StreamReader(fs, Encoding.Default);

                string[] sLine = null;

                bool isExistSection = false;

                while (!sr.EndOfStream)
                {
                    // Each line is trimmed and split on '=', so a header line has no second part
                    // and a key line yields the name and value.
                    sLine = sr.ReadLine().Trim().Split('=');

                    // front section
                    if (sLine[0].Trim() == section) isExistSection = true;
                    else
                    {
                        // last section Check
                        if (sLine[0].Trim().IndexOf("[") >= 0 && isExistSection) isExistSection = false;
                    }

                    //Key값 비교
                    if (sLine[0].Trim() == key && isExistSection)
                    {
                        // Only the text between the first and second '=' is returned, and a key
                        // line without '=' is skipped. A section ends at the next line containing
                        // '['.
                        if (sLine.Length >= 2)
                        {
                            rValue = sLine[1].Trim();
                            break;
                        }
                    }

                }
            }
            catch
            {
                // Any read or parse error returns "", which is the same result as a missing key.
                rValue = "";
            }
            finally
            {
                // 파일닫기
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
            }

            return rValue;

        }

        //ini쓰기
        public void IniWrite(string section, string key, string value, string filePath)
        {
            // section 닫기 공형용으로 함.
            if (section.IndexOf("[") < 0)
                section = "[" + section + "]";

            FileStream fs = null;

            StreamReader sr = null;

            StreamWriter outStream;

            try
            {
                // Lines are stored by their zero-based line number so the file can be written back
                // in order.
                Hashtable ht = new Hashtable();
                fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Read);
                sr = new StreamReader(fs, Encoding.Default);
                string[] sLine = null;
                bool isExistSection = false;
                int sectionIndex = -1;
                bool isWritten = false;

                int readIndex = 0;

                while (!sr.EndOfStream)
                {
                    sLine = sr.ReadLine().Trim().Split('=');

                    // front section
                    if (sLine[0].Trim() == section) { isExistSection = true; sectionIndex = readIndex; }
                    else
                    {
                        // last section Check
                        if (sLine[0].Trim().IndexOf("[") >= 0 && isExistSection) isExistSection = false;
                    }

                    //Key값 비교
                    if (sLine[0].Trim() == key && isExistSection)
                    {
                        // Only the first matching key inside the target section is updated; the
                        // same key in other sections is left alone.
                        if (sLine.Length >= 2) { sLine[1] = value; isWritten = true; }
                    }

                    // Lines are rebuilt trimmed, and only the first two '='-separated parts are
                    // kept, so extra '=' text on a line is lost on rewrite.
                    if (sLine.Length >= 2)
                        ht.Add(readIndex, sLine[0] + "=" + sLine[1]);
                    else
                        ht.Add(readIndex, sLine[0]);
                    readIndex++;
                }
                // A key the file does not hold yet goes first in its section, or with a new
                // section at the end of the file.
                if (!isWritten && sectionIndex >= 0) ht[sectionIndex] = ht[sectionIndex] + Environment.NewLine + key + "=" + value;
                else if (!isWritten) ht.Add(readIndex, section + Environment.NewLine + key + "=" + value);
                // 파일닫기
                sr.Close();
                fs.Close();

                FileTools ft = new FileTools();
                // The file is deleted and recreated, so the whole content comes from the
                // Hashtable; any error on this path is swallowed and the call simply returns.
                ft.DeleteFile(filePath);

                fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                outStream = new StreamWriter(fs, Encoding.Default);

                // Relies on the keys being exactly 0 to Count-1, which holds because every line
                // and any appended section use consecutive readIndex values.
                for (int i = 0; i < ht.Count; i++)
                {
                    outStream.WriteLine(ht[i]);
                }

                outStream.Close();
                fs.Close();
            }
            catch
            { }

        }

        // 리더기 설정(해당 XML에 기록했다가 리스타트 됐을 때 다시 셋한다.)
        public string ConfigureXmlRead(string flag)
        {
            string rVal = "";
            // Configure.xml is looked up next to the executing assembly's first module.
            string filePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Configure.xml";
            // The flag is upper-cased, so element names in the XML must be upper-case to be found.
            rVal = xmlRead(flag.ToUpper(), filePath);
            
            return rVal;
        }

        public void ConfigureXmlWrite(string flag, string val)
        {
            string filePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Configure.xml";
            xmlWrite(flag.ToUpper(), val, filePath);
        }


        // 설정 파일 읽기
        private string xmlRead(string key, string iniFileDir)
        {
            string rVal = "";

            xmlD = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities.
            xmlD.XmlResolver = null;
            xmlD.Load(iniFileDir);                            // document에 로드하고
            XmlNodeList xmlNode = xmlD.GetElementsByTagName("CONFIGURE");   //xml noded의 이름이 CONFIGURE를 가져온다

            // Only the first CONFIGURE element is searched; a document without one makes
            // xmlNode[0] null and the next access throws.
            XmlNodeList xmlItemNodeList = xmlNode[0].ChildNodes;
            for (int i = 0; i < xmlItemNodeList.Count; i++)
            {
                if (xmlItemNodeList[i].Name == key)
                {
                    // An element with no content, or a key with no matching element, returns "";
                    // otherwise the first child node's text is returned.
                    if (xmlItemNodeList[i].ChildNodes.Count == 0)
                    {
                        rVal = "";
                    }
                    else
                        rVal = xmlItemNodeList[i].FirstChild.Value;

                    break;
                }
            }

            return rVal;
        }

        private void xmlWrite(string key, string key_value, string iniFileDir)
        {
            xmlD = new XmlDocument();
            xmlD.XmlResolver = null;
            xmlD.Load(iniFileDir);                            // document에 로드하고
            XmlNodeList xmlNode = xmlD.GetElementsByTagName("CONFIGURE");   //xml noded의 이름이 CONFIGURE를 가져온다
            XmlNodeList xmlItemNodeList = xmlNode[0].ChildNodes;

            XmlText valueText;
            // Stays -1 when no element with the key exists and becomes 0 when an existing one was
            // updated, which decides below whether a new element is added.
            int ThemCreated = -1;   //있으면 0 없으면 -1

            // 진행설시 xml 파일존재 여부 판단하기 위함
            for (int i = 0; i < xmlItemNodeList.Count; i++)
            {
                if (xmlItemNodeList[i].Name == key)
                {
                    if (xmlItemNodeList[i].ChildNodes.Count == 0)
                    {
                        valueText = xmlD.CreateTextNode(key_value);
                        xmlItemNodeList[i].AppendChild(valueText);
                        ThemCreated++;
                    }
                    else
                    {
                        xmlItemNodeList[i].FirstChild.Value = key_value;
                        ThemCreated++;
                    }

                    break;
                }
            }


            if (ThemCreated < 0)
            {
                // A missing key becomes a new element holding the value, appended as the last
                // child of the first CONFIGURE element.
                XmlElement elem = xmlD.CreateElement(key);
                elem.InnerText = key_value;
                xmlNode[0].AppendChild(elem);

                xmlD.DocumentElement.InsertAfter(xmlNode[0], xmlD.DocumentElement.LastChild);
            }

            // The file is rewritten whether the key was updated or newly added.
            xmlD.Save(iniFileDir);

            if (ThemCreated < 0) Thread.Sleep(100);
        }
        #endregion

        #region 암호화 메소드

        public string Encrypt(string str, UInt16 key)
        {
            // Text is turned into bytes with the device's default code page, and Decrypt must use
            // the same encoding to restore it.
            byte[] binByte = Encoding.Default.GetBytes(str);
            byte[] outByte = new byte[binByte.Length];

            int ck;

            for (int i = 0; i < binByte.Length; i++)
            {
                // Each byte is XORed with the high byte of the current key.
                outByte[i] = (byte)(binByte[i] ^ (key >> 8));
                // The next key comes from the output byte and the old key, so every byte depends
                // on all the bytes before it; four decimal digits of ck are kept, so the key never
                // exceeds 9999.
                ck = (outByte[i] + key) * 73165 + 1307;
                key = Convert.ToUInt16(ck.ToString().Substring(1, 4));
            }

            string result = "";
            // Each byte becomes two upper-case hex digits, so the output is twice as long as the
            // byte count.
            for (int i = 0; i < outByte.Length; i++) result += string.Format("{0:X2}", (UInt16)outByte[i]);

            return result;
        }
        public string Decrypt(string str, UInt16 key)
        {
            byte[] binByte = new byte[str.Length / 2];
            byte[] outByte = new byte[str.Length / 2];

            // Hex pairs are parsed back into bytes; an odd trailing character is ignored by the
            // division by two.
            for (int i = 0; i < str.Length / 2; i++) outByte[i] = byte.Parse(str.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            string result = "";
            for (int i = 0; i < outByte.Length; i++)
            {
                binByte[i] = (byte)(outByte[i] ^ (key >> 8));
                // The key is advanced from the ciphertext byte, exactly as Encrypt advanced it
                // from its output byte, so both sides produce the same key sequence from the same
                // starting key.
                key = Convert.ToUInt16(((outByte[i] + key) * 73165 + 1307).ToString().Substring(1, 4));
            }

            result = Encoding.Default.GetString(binByte, 0, binByte.Length);
            return result;
        }

        #endregion
    }
}
