using System;
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new UpdateForm());
        }
    }
}
