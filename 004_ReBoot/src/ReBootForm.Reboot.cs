/*
 * Soft-resets the Windows CE device through coredll's SetSystemPowerState.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ReBoot
{
    public partial class ReBootForm
    {
        private Label rebootLabel;

        private const int POWER_STATE_RESET = 0x00800000;

        [DllImport("coredll.dll")]
        private extern static int SetSystemPowerState(string psState, int StateFlags, int Options);

        // 단말기 리부팅 (SoftReset)
        private void reboot()
        {
            // With a null state name the reset flag alone selects the power state; the returned
            // code is not checked.
            SetSystemPowerState(null, POWER_STATE_RESET, 0);
        }
    }
}
