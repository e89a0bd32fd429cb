using System;
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다. The MDI container opens the PDA windows itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MdiForm());
        }
    }
}
