/*
 * Displays the saved configuration of up to ten PDA slots, read from an INI file through a
 * `BasicModul` helper, on a maximized form. On load it reads the PDA count and selects the
 * matching combo entry. It greys out every slot group numbered above the count, then copies the
 * store code, store name, PDA number and port values into the labels of each slot up to the count.
 * Nothing here writes settings back, and `button1` just closes the form.
 */
using System;
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
    public partial class ConfigureForm : Form
    {
        /// <summary>
        /// Helper owned by this form. All INI lookups (section name plus key) and the integer
        /// conversion of the count go through it.
        /// </summary>
        BasicModul basicModul = new BasicModul();

        public ConfigureForm()
        {
            // Creates the group boxes, labels and combo box that the `Load` handler uses. `Load`
            // fires only when the form is first shown, after this constructor has run.
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form without saving. The form only displays values, so there is nothing to
        /// persist.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ConfigureForm_Load(object sender, EventArgs e)
        {
            // Applied on every load, so the form always opens maximized whatever its designer size
            // is.
            this.WindowState = FormWindowState.Maximized;
            // The slot count comes from the `"PDA"` section. The second argument to `ToInt` is
            // passed as 1, and the result drives both the combo selection and which slots are
            // shown below.
            int PdaCount = basicModul.ToInt(basicModul.ReadIni("PDA", "PDA수량"), 1);
            // The combo index is zero-based, so a count of 3 selects index 2. A count of 0 gives
            // -1, which clears the selection. A count larger than the number of combo items makes
            // the `SelectedIndex` setter throw `ArgumentOutOfRangeException`.
            this.pdaCountComboBox.SelectedIndex = (PdaCount - 1);

            // These ten checks are independent, not else-if, so each slot above the count is
            // disabled. For example, with a count of 3 the checks for 10 down to 4 all pass, so
            // groups 4–10 are disabled and turned silver, while 1–3 keep their designer state.
            // Group 1 has no such check and is never disabled here.
            if (PdaCount < 10)
            {
                this.pda10GroupBox.Enabled = false;
                this.storeCode10Label.BackColor = System.Drawing.Color.Silver;
                this.storeName10Label.BackColor = System.Drawing.Color.Silver;
                this.noPda10Label.BackColor = System.Drawing.Color.Silver;
                this.port10Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 9)
            {
                this.pda09GroupBox.Enabled = false;
                this.storeCode09Label.BackColor = System.Drawing.Color.Silver;
                this.storeName09Label.BackColor = System.Drawing.Color.Silver;
                this.noPda09Label.BackColor = System.Drawing.Color.Silver;
                this.port09Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 8)
            {
                this.pda08GroupBox.Enabled = false;
                this.storeCode08Label.BackColor = System.Drawing.Color.Silver;
                this.storeName08Label.BackColor = System.Drawing.Color.Silver;
                this.noPda08Label.BackColor = System.Drawing.Color.Silver;
                this.port08Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 7)
            {
                this.pda07GroupBox.Enabled = false;
                this.storeCode07Label.BackColor = System.Drawing.Color.Silver;
                this.storeName07Label.BackColor = System.Drawing.Color.Silver;
                this.noPda07Label.BackColor = System.Drawing.Color.Silver;
                this.port07Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 6)
            {
                this.pda06GroupBox.Enabled = false;
                this.storeCode06Label.BackColor = System.Drawing.Color.Silver;
                this.storeName06Label.BackColor = System.Drawing.Color.Silver;
                this.noPda06Label.BackColor = System.Drawing.Color.Silver;
                this.port06Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 5)
            {
                this.pda05GroupBox.Enabled = false;
                this.storeCode05Label.BackColor = System.Drawing.Color.Silver;
                this.storeName05Label.BackColor = System.Drawing.Color.Silver;
                this.noPda05Label.BackColor = System.Drawing.Color.Silver;
                this.port05Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 4)
            {
                this.pda04GroupBox.Enabled = false;
                this.storeCode04Label.BackColor = System.Drawing.Color.Silver;
                this.storeName04Label.BackColor = System.Drawing.Color.Silver;
                this.noPda04Label.BackColor = System.Drawing.Color.Silver;
                this.port04Label.BackColor = System.Drawing.Color.Silver;
            }

            if (PdaCount < 3)
            {
                this.pda03GroupBox.Enabled = false;
                this.storeCode03Label.BackColor = System.Drawing.Color.Silver;
                this.storeName03Label.BackColor = System.Drawing.Color.Silver;
                this.noPda03Label.BackColor = System.Drawing.Color.Silver;
                this.port03Label.BackColor = System.Drawing.Color.Silver;
            }

            // This is the lowest slot that can be greyed out. A count of 1 disables groups 2–10,
            // and a count of 0 or below does the same, because every check from 10 down to 2
            // passes.
            if (PdaCount < 2)
            {
                this.pda02GroupBox.Enabled = false;
                this.storeCode02Label.BackColor = System.Drawing.Color.Silver;
                this.storeName02Label.BackColor = System.Drawing.Color.Silver;
                this.noPda02Label.BackColor = System.Drawing.Color.Silver;
                this.port02Label.BackColor = System.Drawing.Color.Silver;
            }

            // The fill blocks mirror the disable blocks. Each slot n with n ≤ count reads section
            // `"PDA_0n"` or `"PDA_10"`, always zero-padded to two digits. The INI sections must
            // use the same spelling or the label gets whatever `ReadIni` returns for a missing
            // entry.
            if (PdaCount >= 1)
            {
                this.storeCode01Label.Text = basicModul.ReadIni("PDA_01", "매장코드");
                this.storeName01Label.Text = basicModul.ReadIni("PDA_01", "매장명");
                this.noPda01Label.Text = basicModul.ReadIni("PDA_01", "PDA번호");
                this.port01Label.Text = basicModul.ReadIni("PDA_01", "포트");
            }
            // With a count of 3 only this block and the next one run after slot 1. Slots whose
            // groups were disabled above keep their designer text, because no label is overwritten
            // for them.
            if (PdaCount >= 2)
            {
                this.storeCode02Label.Text = basicModul.ReadIni("PDA_02", "매장코드");
                this.storeName02Label.Text = basicModul.ReadIni("PDA_02", "매장명");
                this.noPda02Label.Text = basicModul.ReadIni("PDA_02", "PDA번호");
                this.port02Label.Text = basicModul.ReadIni("PDA_02", "포트");
            }
            if (PdaCount >= 3)
            {
                this.storeCode03Label.Text = basicModul.ReadIni("PDA_03", "매장코드");
                this.storeName03Label.Text = basicModul.ReadIni("PDA_03", "매장명");
                this.noPda03Label.Text = basicModul.ReadIni("PDA_03", "PDA번호");
                this.port03Label.Text = basicModul.ReadIni("PDA_03", "포트");
            }
            if (PdaCount >= 4)
            {
                this.storeCode04Label.Text = basicModul.ReadIni("PDA_04", "매장코드");
                this.storeName04Label.Text = basicModul.ReadIni("PDA_04", "매장명");
                this.noPda04Label.Text = basicModul.ReadIni("PDA_04", "PDA번호");
                this.port04Label.Text = basicModul.ReadIni("PDA_04", "포트");
            }
            if (PdaCount >= 5)
            {
                this.storeCode05Label.Text = basicModul.ReadIni("PDA_05", "매장코드");
                this.storeName05Label.Text = basicModul.ReadIni("PDA_05", "매장명");
                this.noPda05Label.Text = basicModul.ReadIni("PDA_05", "PDA번호");
                this.port05Label.Text = basicModul.ReadIni("PDA_05", "포트");
            }
            if (PdaCount >= 6)
            {
                this.storeCode06Label.Text = basicModul.ReadIni("PDA_06", "매장코드");
                this.storeName06Label.Text = basicModul.ReadIni("PDA_06", "매장명");
                this.noPda06Label.Text = basicModul.ReadIni("PDA_06", "PDA번호");
                this.port06Label.Text = basicModul.ReadIni("PDA_06", "포트");
            }
            if (PdaCount >= 7)
            {
                this.storeCode07Label.Text = basicModul.ReadIni("PDA_07", "매장코드");
                this.storeName07Label.Text = basicModul.ReadIni("PDA_07", "매장명");
                this.noPda07Label.Text = basicModul.ReadIni("PDA_07", "PDA번호");
                this.port07Label.Text = basicModul.ReadIni("PDA_07", "포트");
            }
            if (PdaCount >= 8)
            {
                this.storeCode08Label.Text = basicModul.ReadIni("PDA_08", "매장코드");
                this.storeName08Label.Text = basicModul.ReadIni("PDA_08", "매장명");
                this.noPda08Label.Text = basicModul.ReadIni("PDA_08", "PDA번호");
                this.port08Label.Text = basicModul.ReadIni("PDA_08", "포트");
            }
            if (PdaCount >= 9)
            {
                this.storeCode09Label.Text = basicModul.ReadIni("PDA_09", "매장코드");
                this.storeName09Label.Text = basicModul.ReadIni("PDA_09", "매장명");
                this.noPda09Label.Text = basicModul.ReadIni("PDA_09", "PDA번호");
                this.port09Label.Text = basicModul.ReadIni("PDA_09", "포트");
            }
            // Reached only when the count is 10 or more. Any count above 10 still fills just these
            // ten slots, and disables none of them.
            if (PdaCount >= 10)
            {
                this.storeCode10Label.Text = basicModul.ReadIni("PDA_10", "매장코드");
                this.storeName10Label.Text = basicModul.ReadIni("PDA_10", "매장명");
                this.noPda10Label.Text = basicModul.ReadIni("PDA_10", "PDA번호");
                this.port10Label.Text = basicModul.ReadIni("PDA_10", "포트");
            }
        }
    }
}
