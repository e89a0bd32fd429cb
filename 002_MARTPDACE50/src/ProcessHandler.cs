using System.Runtime.InteropServices;
using System;
namespace MART_PDA_CE50
{
	class ProcessHandler
	{
		/// <summary>
		/// Declared as a class so it marshals by reference, letting the native call fill these
		/// fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		class ProcessInfo   
		{   
			public IntPtr hProcess = IntPtr.Zero;   
			public IntPtr hThread = IntPtr.Zero;		
			public int ProcessId = 0;   
			public int ThreadId  = 0;   
		}

		/// <summary>
		/// Binds the native Windows CE process-creation call exported from Coredll.dll.
		/// </summary>
		[DllImport("Coredll.dll")]   
		private static extern IntPtr CreateProcess(string imageName, string cmdLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, int boolInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, IntPtr lpszCurrentDir, IntPtr si, ProcessInfo pi);   

		// Summary:
		//     This static method will handle all StartUp process like CreateProcess
		//
		// Parameters:
		//   Application: This is path or file name where exe file exist
		//   Parameters: this is parameter for Application.exe
		//
		// Returns:
		//     IntPtr. If the value is zero then process is not created.
		public static IntPtr CreateProcess( string Application, string Parameters )
		{
			ProcessInfo pInfo = new ProcessInfo();   
						
			// Only the returned value reaches the caller; the handles and ids written into pInfo
			// are discarded with it, so callers cannot wait on or close the new process.
			return CreateProcess( Application, Parameters, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, pInfo );
		}
	}
}
