using System;
using System.Windows.Forms;
using ScannerNet;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 메뉴의 신규상품 화면: 스캔하거나 입력한 바코드로 InputGoodsHelpForm과 같은 등록을 하고, 저장 후 다음 상품을 받는다.
	/// </summary>
	public class InputGoodsForm : InputGoodsHelpForm
	{
		private Scanner m_Scanner;
		private bool scanBool = true;

		public InputGoodsForm() : base("")
		{
			closeAfterSave = false;

			m_Scanner = new Scanner();
			m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData);

			this.Activated += delegate { scanBool = true; };
			this.Deactivate += delegate { scanBool = false; };
			this.Closing += delegate { m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData); };
		}

		private void OnScanData(object sender, ScannerDataArgs e)
		{
			if (scanBool && e.ScanData != "")
			{
				barcodeTextBox.Text = e.ScanData;
				searchBarcode();
			}
		}
	}
}
