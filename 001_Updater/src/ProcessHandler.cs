/*
 * Starts another program through the native CreateProcess in Coredll.dll. It passes only the image
 * name and command line and leaves every other argument at its default.
 */
using System;
using System.Runtime.InteropServices;

namespace Updater
{
    public class ProcessHandler
    {
        [DllImport("Coredll.dll")]
        private static extern System.IntPtr CreateProcess(
              string imageName,
              string cmdLine,
              IntPtr lpProcessAttributes,
              IntPtr lpThreadAttributes,
              int boolInheritHandles,
              int dwCreationFlags,
              IntPtr lpEnvironment,
              IntPtr lpszCurrentDir,
              IntPtr si,
              ProcessInfo pi);

        /// <summary>
        /// Returns the native BOOL as an IntPtr, which is nonzero on success. The ProcessInfo
        /// filled with the new process and thread handles and IDs is dropped on return.
        /// </summary>
        public static IntPtr CreateProcess(string Application, string Parameters)
        {
            ProcessInfo pi = new ProcessInfo();
            return CreateProcess(Application,
                            Parameters,
                            IntPtr.Zero,
                            IntPtr.Zero,
                            0,
                            0,
                            IntPtr.Zero,
                            IntPtr.Zero,
                            IntPtr.Zero,
                            pi);
        }

        #region Class ProcessInfo

        /// <summary>
        /// Declared as a class, so it is marshaled by reference as the output structure, with its
        /// fields kept in native order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class ProcessInfo
        {
            public IntPtr hProcess = IntPtr.Zero;
            public IntPtr hThread  = IntPtr.Zero;
            public int ProcessId = 0;
            public int ThreadId  = 0;

            public ProcessInfo() {

            }
        }

        #endregion   // Class ProcessInfo
    }
}
