/*
 * Lets only one copy of the app run by using a named mutex. Main asks IsInstanceRunning first. If
 * another copy holds the mutex, Main brings that copy's window to the front and ends. Otherwise it
 * runs MainForm. If MainForm throws, Main shows a notice and moves the shell taskbar back onto the
 * bottom of the screen.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace MART_PDA_CE50
{
    static class Program
    {
        /// <summary>
        /// Win32 ERROR_ALREADY_EXISTS, which CreateMutex leaves as the last error when the named
        /// mutex already exists.
        /// </summary>
        public const int NATIVE_ERROR_ALREADY_EXISTS = 183;

        [DllImport("coredll.dll", SetLastError = true)]
        static extern IntPtr FindWindowW(string lpClass, string lpWindow);

        [DllImport("coredll.dll", SetLastError = true)]
        static extern IntPtr MoveWindow(IntPtr hwnd, int x, int y, int w, int l, int repaint);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes,
                                    bool InitialOwner, string MutexName);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("coredll.dll")]
        static extern IntPtr FindWindow(string className, string WindowsName);

        [DllImport("coredll.dll")]
        static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("coredll.dll")]
        static extern void SetForegroundWindow(IntPtr hWnd);

        [MTAThread]
        static void Main()
        {
            if (IsInstanceRunning())
            {
                IntPtr mainWinHnd;
                // Looks up the running copy's main window by its .NET Compact Framework window
                // class and its title text.
                mainWinHnd = FindWindow("#NETCF_AGL_BASE_", "마트PDA");

                // 1 is SW_SHOWNORMAL, which restores the window if it is minimized or hidden.
                ShowWindow(mainWinHnd, 1);
                SetForegroundWindow(mainWinHnd);

                Application.Exit();
            }
            else
            {
                try
                {
                    Application.Run(new MainForm());
                }
                catch (Exception e)
                {
                    string message = e.Message;

                    MessageBox.Show("프로그램이 종료됩니다.\n\n다시 실행하세요", "프로그램 종료");

                    //화면 밖으로 밀려나가는 트레이바 보이게 해주기
                    int TaskBarHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
                    IntPtr TaskBarPtr = FindWindowW("HHTaskBar", null);

                    // Taskbar height is the screen height minus the working-area height, e.g. 320
                    // − 294 = 26. The bar is then placed at y = 294 with full screen width.
                    MoveWindow(
                        TaskBarPtr
                        , 0, Screen.PrimaryScreen.Bounds.Height - TaskBarHeight //x, y
                        , Screen.PrimaryScreen.Bounds.Width, TaskBarHeight //width, height
                        , 1); // TRUE Repaint this window (1)                    
                }
            }
        }


        public static bool IsInstanceRunning()
        {
            string AppWithPath = Assembly.GetExecutingAssembly().GetName().Name;

            // The mutex is named after the assembly's simple name. The handle is never released
            // here, so the name stays taken until this process exits.
            IntPtr hMutex = CreateMutex(IntPtr.Zero, true, AppWithPath);

            if (hMutex == IntPtr.Zero)
                throw new ApplicationException(
                    "Failure creating mutex: "
                    + Marshal.GetLastWin32Error().ToString("X"));

            // The last error must be read right after CreateMutex, before any other call can
            // overwrite it.
            if (Marshal.GetLastWin32Error() == NATIVE_ERROR_ALREADY_EXISTS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
