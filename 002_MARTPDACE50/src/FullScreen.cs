using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 전체화면: 작업 표시줄(HHTaskBar)을 숨기고 폼을 화면 왼쪽 위에 놓는다. 종료 시 작업 표시줄을 되살린다.
	/// </summary>
	public class FullScreen
	{
		[DllImport("coredll.dll")]
		private static extern IntPtr FindWindowW(string lpClass, string lpWindow);

		[DllImport("coredll.dll")]
		private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

		public static void StartFullScreen(Form form)
		{
			ShowWindow(FindWindowW("HHTaskBar", null), (int)FullScreenFlags.SwHide);
			form.Location = new Point(0, 0);
		}

		public static void StopFullScreen(Form form)
		{
			ShowWindow(FindWindowW("HHTaskBar", null), (int)FullScreenFlags.SwRestore);
		}
	}
}
