using System.Windows.Forms;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves 박스상품 (BoxGoodsForm, whose save panel shows the progress) to NEW_BOXGOODS.txt.
    /// </summary>
    class FileDB_NEW_BOXGOODS_Save : FileDB_Save
    {
        public BoxGoodsForm boxGoodsForm;

        protected override Panel savePanel { get { return boxGoodsForm.savePanel; } }
        protected override ProgressBar savePanelProgressBar { get { return boxGoodsForm.savePanelProgressBar; } }

        public FileDB_NEW_BOXGOODS_Save() : base("NEW_BOXGOODS.txt")
        {
        }
    }
}
