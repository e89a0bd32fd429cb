using System.Windows.Forms;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves 재고실사 (SilsaForm, whose save panel shows the progress) to NEW_SILSA.txt.
    /// </summary>
    class FileDB_NEW_SILSA_Save : FileDB_Save
    {
        public SilsaForm silsaForm;

        protected override Panel savePanel { get { return silsaForm.savePanel; } }
        protected override ProgressBar savePanelProgressBar { get { return silsaForm.savePanelProgressBar; } }

        public FileDB_NEW_SILSA_Save() : base("NEW_SILSA.txt")
        {
        }
    }
}
