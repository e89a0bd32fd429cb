/*
 * Runs a handheld screen where a barcode is scanned or typed, the product is looked up, and a
 * print quantity is stored in one row per store, print kind, template, user, work date and
 * barcode. StaticClass.network picks the data path. In modes "0" and "1", Load reads the row, code
 * and trading-partner tables through the FileDB_* classes, and closeForm writes the row table back
 * only when changeBool is set. In mode "2", each search, save and delete goes straight through
 * onlineDB. A search must succeed and set searchBool before a save or delete will act, and any
 * edit of the barcode text clears it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Threading;
using ScannerNet;

namespace MART_PDA_CE50
{
	public class BarcodeForm : System.Windows.Forms.Form
	{
		// 내장스캐너 사용을 위한 이벤트
		Scanner m_Scanner;

		//BasicModul 의 인스턴스 생성, OnlineDB 의 인스턴스 생성
		BasicModul basicModul = new BasicModul();
		/// <summary>
		/// Load reads onlineDB.dataTable right after each call, before the next call is made,
		/// because each online call leaves its result there.
		/// </summary>
		OnlineDB onlineDB = new OnlineDB();

		////////////////////////////////////////////////////////////////////////
		// 최종 자료 DataTable 선언
		private DataSet dataSet = new DataSet();

		/// <summary>
		/// True only after searchBarcode has filled the product fields; initControl clears it, so
		/// save and delete refuse to run until a new search succeeds.
		/// </summary>
		bool searchBool = false;
		private System.Data.DataTable trdplDataTable;
		private System.Data.DataTable templeteDataTable;
		/// <summary>
		/// The barcode as it was at the last search, used as the row key in save and delete instead
		/// of the live text box.
		/// </summary>
		string barcode = "";
		/// <summary>
		/// Set when the in-memory rows differ from the local file; closeForm writes the file only
		/// when this is true, and an online save clears it.
		/// </summary>
		bool changeBool = false;
		/// <summary>
		/// Gates scanner input: false while the form is inactive and while the new-product prompt
		/// is open, so a scan cannot start a second search.
		/// </summary>
		bool scanBool = true;
		bool autoSaveBool = false;
		/// <summary>
		/// Print kind written into every new row and used in every row filter and in the template
		/// lookup; this class keeps it at 0.
		/// </summary>
		int dsPrint = 0;
		private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();

		/// <summary>
		/// Both timers are created only in the constructor branches that need them, so either can
		/// stay null; Closing checks for that before disabling them.
		/// </summary>
		private System.Windows.Forms.Timer sec1timer;
		private System.Windows.Forms.Timer sec60timer;
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.Label specLabel;
		private System.Windows.Forms.Label specCapLabel;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.Label goodsNameCapLabel;
		private System.Windows.Forms.Label barcodeCapLabel;
		private System.Windows.Forms.DateTimePicker requestDateTimePicker;
		private DataGridCustomColumns.UserControlLabel qtyPrintCapUserControlLabel;
		private System.Windows.Forms.TextBox qtyPrintTextBox;
		private System.Windows.Forms.ComboBox templateComboBox;
		private System.Windows.Forms.Label templateCapLabel;
		private System.Windows.Forms.Panel fixPanel;
		private DataGridCustomColumns.UserControlLabel trdUserControlLabel;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.PictureBox deletePictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label prSaleLabel;
		private DataGridCustomColumns.UserControlLabel prSaleUserControlLabel;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.PictureBox wlanPictureBox;
		private System.Windows.Forms.PictureBox wlanBPictureBox;
		private System.Windows.Forms.PictureBox batteryPictureBox;
		private System.Windows.Forms.PictureBox batteryBPictureBox;

		private System.ComponentModel.IContainer components = null;	

		/// <summary>
		/// Scanner and status timers are set up after InitializeComponent because the handlers
		/// resize and hide designer controls.
		/// </summary>
		public BarcodeForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// 내장스캐너 오브젝트 생성 및 이벤트 핸들러 추가
			m_Scanner = new Scanner();
			m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData);

			// Mode "0" shows no WLAN bar and starts no polling; any other mode polls the access
			// point every second.
			if (StaticClass.network == "0")
			{
				wlanPictureBox.Visible = false;
				wlanBPictureBox.Visible = false;
			}
			else
			{
				sec1timer = new System.Windows.Forms.Timer();
				sec1timer.Tick += new EventHandler(OnSec1timerEvent);
				sec1timer.Interval = 1000;
				sec1timer.Enabled = true;
			}

			SCAN_DEVICE_TYPE ScanDeviceType = m_Scanner.GetDeviceType();

			// Image-scanner devices hide the battery bar; other devices redraw it every minute.
			if (ScanDeviceType == SCAN_DEVICE_TYPE.SCAN_DEV_IMAGE_SCANNER)
			{
				batteryPictureBox.Visible = false;
				batteryBPictureBox.Visible = false;
			}
			else
			{
				sec60timer = new System.Windows.Forms.Timer();
				sec60timer.Tick += new EventHandler(OnSec60timerEvent);
				sec60timer.Interval = 60000;
				sec60timer.Enabled = true;
				// Called once directly so the bar is correct before the first 60-second tick.
				OnSec60timerEvent(null,null);
			}
		}

		/// <summary>
		/// Scales the 28-pixel WLAN bar by signal strength, e.g. Rssi -40 gives 100-40 = 60 and
		/// width 28*60/100 = 16 with integer division.
		/// </summary>
		private void OnSec1timerEvent(Object source, EventArgs e)
		{
			WLANNet.WLAN_STATUS WlanStatus=new WLANNet.WLAN_STATUS();

			Wlan.GetCurrentAPInfo(ref WlanStatus);

			string sCardState=new String(WlanStatus.CardState);

			// A card that is absent or not associated hides the bar by setting its width to 0.
			if (sCardState.CompareTo("NOT INSERTED")==0 || sCardState.CompareTo("NOT ASSOCIATED")==0)
			{
				wlanPictureBox.Width = 0;
			}
			else
			{
				// An Rssi of 0 or above would give more than 100, so the bar is held at its full
				// 28 pixels.
				if (100 + WlanStatus.Rssi >= 100)
				{
					wlanPictureBox.Width = 28;
				}
				else
				{
					wlanPictureBox.Width = 28 * (100 + WlanStatus.Rssi) / 100;
				}
			}
		}

		/// <summary>
		/// Battery bar width is 16 pixels times the percent, e.g. 55% gives 16*55/100 = 8; values
		/// of 100 or more are capped at 16.
		/// </summary>
		private void OnSec60timerEvent(Object source, EventArgs e)
		{
			SystemNet.SystemNet energy = new SystemNet.SystemNet(); 
			int iPercent=energy.GetBatteryLifePercent();

			if (iPercent >= 100)
			{
				batteryPictureBox.Width = 16;
			}
			else
			{
				batteryPictureBox.Width = 16 * iPercent / 100;
			}
		}


		//////////////////////////////////////////////////////////////////////////////////
		//OnScanData - 내장 레이저 스캐너 이벤트 발생시 e.ScanData에 스캔 내용 전달
		private void OnScanData(object sender, ScannerDataArgs e)
		{
			// Empty scans are ignored, as are scans arriving while scanBool is false.
			if (scanBool == true && e.ScanData != "") 
			{
				bool bReturn = true;
				// If a product is loaded with a positive quantity, the next scan saves it first;
				// if that save fails, the new scan is dropped and the old product stays on screen.
				if (goodsNameTextBox.Text != "" && basicModul.ToInt(qtyPrintTextBox.Text, 0) > 0) 
					bReturn = saveBarcodeRequest();

				if (bReturn)
				{
					// Setting the text fires TextChanged, which clears the previous product
					// through initControl before searchBarcode runs.
					barcodeTextBox.Text = e.ScanData;

					searchBarcode();
				}
			}
		}
		
		private void BarcodeForm_Activated(object sender, System.EventArgs e)
		{
			scanBool = true;
		}

		private void BarcodeForm_Deactivate(object sender, System.EventArgs e)
		{
			scanBool = false;
		}

		/// <summary>
		/// Fills the template list and the lookup tables; every failure closes the form and returns
		/// at once, so nothing below runs on a missing table.
		/// </summary>
		private void BarcodeForm_Load(object sender, System.EventArgs e)
		{
			qtyPrintTextBox.Multiline = true;
			qtyPrintTextBox.TextAlign = HorizontalAlignment.Right;
			qtyPrintTextBox.WordWrap = false;

			// 네트워크 방식에 따라서
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				////////////////////////////////////////////////////////////////////////
				// 로컬저장소에서 해당 자료를 읽어옴 - 개체 생성
				FileDB_NEW_BARCODE_DataSet filedb_NEW_BARCODE_DataSet = new FileDB_NEW_BARCODE_DataSet();

				// 처리 결과 코드값이 00000이 아니면
				if (filedb_NEW_BARCODE_DataSet.returnCode != "0000")
				{
					// 메시지 출력
					basicModul.MsgBox("자료 검색 실패!\n\n" + filedb_NEW_BARCODE_DataSet.errorMessage);

					// 창 닫기
					this.Close();
					return;
				}

				// In local modes this becomes the table that saves add to and closeForm writes
				// back.
				dataSet = filedb_NEW_BARCODE_DataSet.dataSet;


				////////////////////////////////////////////////////////////////////////
				// 로컬저장소에서 해당 자료를 읽어옴 - 개체 생성
				FileDB_MS_CODE_DataSet filedb_MS_CODE_DataSet = new FileDB_MS_CODE_DataSet();

				// 처리 결과 코드값이 00000이 아니면
				if (filedb_MS_CODE_DataSet.returnCode != "0000")
				{
					// 메시지 출력
					basicModul.MsgBox("콩동코드 검색 실패!\n\n" + filedb_MS_CODE_DataSet.errorMessage);

					// 창 닫기
					this.Close();
					return;
				}

				// DataTable 복사
				templeteDataTable = filedb_MS_CODE_DataSet.dataSet.Tables["listDataTable"];


				////////////////////////////////////////////////////////////////////////
				// 로컬저장소에서 해당 자료를 읽어옴 - 개체 생성
				FileDB_MS_TRD_DataSet filedb_MS_TRD_DataSet = new FileDB_MS_TRD_DataSet();

				// 처리 결과 코드값이 00000이 아니면
				if (filedb_MS_TRD_DataSet.returnCode != "0000")
				{
					// 메시지 출력
					basicModul.MsgBox("거래처 txt파일을 읽어올 수 없습니다." + filedb_MS_TRD_DataSet.errorMessage, "페이지 읽기");

					// 창 닫기
					this.Close();
					return;
				}

				// DataTable 복사
				trdplDataTable = filedb_MS_TRD_DataSet.dataSet.Tables["listDataTable"];
			}
			else if (StaticClass.network == "2")
			{
				////////////////////////////////////////////////////////////////////////
				// 자료 차수 생성 - DataTable 초기화
				DataTable dataTable = new DataTableClass().NewBarcodeTempTable();

				// 자료 생성
				dataSet.Tables.Add(dataTable);


				////////////////////////////////////////////////////////////////////////
				// 서버 DB 개체 생성
				String returnMSG = onlineDB.MsCode("PN");

				// 결과값이 성공이 아니면 오류 메시지 출력하고 창닫기
				if (returnMSG != "0000")
				{
					// Online mode needs both the template codes and the trading-partner list
					// before the screen can be used.
					basicModul.MsgBox(returnMSG);
					// 메인화면 보이기
					this.Close();
					return;
				}

				// DataTable 복사
				templeteDataTable = onlineDB.dataTable;


				////////////////////////////////////////////////////////////////////////
				// 서버 DB 개체 생성
				returnMSG = onlineDB.MsTrd("","B");

				// 결과값이 성공이 아니면 오류 메시지 출력하고 창닫기
				if (returnMSG != "0000")
				{
					basicModul.MsgBox(returnMSG);
					// 메인화면 보이기
					this.Close();
					return;
				}

				// DataTable 복사
				trdplDataTable = onlineDB.dataTable;
			}

			///////////////////////////////////////////////////////////////////////////
			// 작업일 표시
			requestDateTimePicker.Value = DateTime.Now;

			///////////////////////////////////////////////////////////////////////////
			// 양식 값 할당
			templateComboBox.Items.Clear();
			// Index 0 is the no-template entry, so the combo always has at least one item.
			templateComboBox.Items.Add("[000]양식없음");

			// MS_CODE 자료에서 설정된 양식 만큼 가져옴
			DataRow[] foundRow;
			foundRow = templeteDataTable.Select("cdStore = '" + StaticClass.cdStore  + "' AND cdKind = 'PN' AND cdCode =  '" + dsPrint + "'", "nmCode1 ASC");

			// Each code is padded to three digits, e.g. nmCode1 "7" with name "A" becomes
			// "[007]A". When exactly one template is found it is preselected at index 1; with none
			// or several, index 0 stays selected.
			for (int intLoop = 0; intLoop < foundRow.Length; intLoop++ )
			{
				// 양식 코드 표시
				templateComboBox.Items.Add("[" + foundRow[intLoop]["nmCode1"].ToString().PadLeft(3, '0') + "]" + foundRow[intLoop]["nmCode2"].ToString());
			}

			// 해당 양식이 한개일 경우 해당 양식을 콤보박스에서 선택
			templateComboBox.SelectedIndex = foundRow.Length == 1 ? 1 : 0;

			///////////////////////////////////////////////////////////////////////////
			// 콤보 박스로 포커스 이동
			templateComboBox.Focus();

			System.Windows.Forms.Cursor.Current = Cursors.Default;

			// 네트워크 방식에 따라서
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				// Local row count drives a warning only; the form still opens when more than 2000
				// rows are held.
				int iDataCount = dataSet.Tables["listDataTable"].Rows.Count;

				if (iDataCount > 2000)
				{
					basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 " + basicModul.ToComma(iDataCount) + "건 입니다");
				}
			}
		}
		
		/// <summary>
		/// Unhooks the scanner and stops the timers so no handler runs against a closing form.
		/// </summary>
		private void BarcodeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A new delegate for the same method and target compares equal, so this removes the
			// handler added in the constructor.
			m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData);
			if (sec1timer != null)
				sec1timer.Enabled = false;
			if (sec60timer != null)
				sec60timer.Enabled = false;
		}

		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		/// <summary>
		/// Prompts first, then in local modes writes all rows to the file when changeBool is set,
		/// and records the row count as a statistic.
		/// </summary>
		private void closeForm()
		{
			DialogResult dialogResult;

			string goodsName = goodsNameTextBox.Text;

			// A product still on screen with a positive quantity is offered for saving; answering
			// No closes without saving it, and a failed save keeps the form open.
			if (goodsName != "" && basicModul.ToInt(qtyPrintTextBox.Text, 0) > 0)
			{
				dialogResult = MessageBox.Show("저장되지 않은 상품이 있습니다.\n\n" + "상품명 : " + goodsName + "\n\n창닫기 전에 저장하시겠습니까?", "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

				if (dialogResult == DialogResult.Yes)
				{
					bool bReturn = saveBarcodeRequest();

					if (bReturn == false)
						return;
				}
			}
			else
			{
				dialogResult = MessageBox.Show("창을 닫으시겠습니까?\n\n자료보관으로 인해\n몇초 걸릴 수 있습니다." , "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

				if (dialogResult == DialogResult.No)
					return;
			}

			// Lets the dismissed dialog repaint away before the possibly slow file write.
			Application.DoEvents();

			// 네트워크 방식에 따라서
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				if (changeBool)
				{
					////////////////////////////////////////////////////////////////////////
					// 최종 자료 Xml 저장 개체 생성
					FileDB_NEW_BARCODE_Save filedb_NEW_BARCODE_Save = new FileDB_NEW_BARCODE_Save();
					filedb_NEW_BARCODE_Save.dataSet = dataSet;

					// XML 자료 파일로 저장
					filedb_NEW_BARCODE_Save.Save();
					// A failed file write shows the error, but the form still closes below.
					if (filedb_NEW_BARCODE_Save.returnCode != "0000")
						basicModul.MsgBox("자료보관 실패!!\n\n" + filedb_NEW_BARCODE_Save.errorMessage);
					else
					{
						Common common = new Common();
						// 건수
						int iDataCount = dataSet.Tables["listDataTable"].Rows.Count;
						common.SetStatistics("바코드택", "", iDataCount.ToString());
					}
				}
			}

			this.Close();	
		}

		/// <summary>
		/// Enter moves to the barcode only when a template is selected.
		/// </summary>
		private void templateComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (templateComboBox.SelectedIndex >=0)
			{
				if (e.KeyCode == Keys.Enter)
				{
					barcodeTextBox.Focus();
					barcodeTextBox.SelectAll();
				}
			}
		}

		private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				searchBarcode();

			// Down jumps to the quantity; Handled stops the text box from acting on the key.
			if (e.KeyCode == Keys.Down)
			{
				qtyPrintTextBox.Focus();
				qtyPrintTextBox.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Discarding every typed character keeps the product name editable only from code.
		/// </summary>
		private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		    e.Handled = true;
		}

		/// <summary>
		/// Any barcode edit invalidates the last search, so save and delete need a new lookup.
		/// </summary>
		private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			initControl();
		}

		/// <summary>
		/// The work date is part of the row key, so changing it drops the loaded product and
		/// barcode.
		/// </summary>
		private void requestDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			resetControl();
		}

		private void qtyPrintTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The shared quantity-formatting handler runs before Up and Enter are acted on.
			basicModul.threeCommaKeyDown(sender, e);

			if (e.KeyCode == Keys.Up)
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter)
			{
				// Enter saves directly; the result is ignored because saveBarcodeRequest already
				// shows its own messages.
				saveBarcodeRequest();
			}
		}

		private void qtyPrintTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender, e);
		}

		private void qtyPrintTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			searchBarcode();
		}

		/// <summary>
		/// Looks the barcode up, shows name, spec, sale price and trading partner, then finds any
		/// stored row for the current key to prefill the quantity.
		/// </summary>
		private void searchBarcode()
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// Pumps messages and repaints so the wait cursor shows before a possibly slow lookup.
			System.Windows.Forms.Application.DoEvents(); this.Refresh();

			barcode = barcodeTextBox.Text;
			searchBool = false;
			statusLabel.Text = "";

			Sound sound;

			String returnMSG     = "";
			String nmGoods       = "";
			String nmSpec       = "";
			int    prSale        = 0;
			String cdTrdpl       = "";

			// 네트워크 방식에 따라서
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				//로컬 저장소에서 자료 가져옴.
				FileDB_MS_GOODS_Search filedb_MS_GOODS_Search = new FileDB_MS_GOODS_Search(barcode);

				returnMSG    = filedb_MS_GOODS_Search.returnCode;
				nmGoods      = filedb_MS_GOODS_Search.nmGoods;
				nmSpec      = filedb_MS_GOODS_Search.nmSpec;
				prSale       = filedb_MS_GOODS_Search.prSale;
				cdTrdpl      = filedb_MS_GOODS_Search.cdTrdpl;
			}
			else if (StaticClass.network == "2") 
			{
				// 서버 상품코드 검색
				returnMSG = onlineDB.MsGoods(barcode, "");

				// 결과값이 성공이라면
				if (returnMSG == "0000")
				{
					// 검색된 자료행이 하나 이상이라면
					if (onlineDB.dataTable.Rows.Count > 0)
					{
						nmGoods       = Convert.ToString(onlineDB.dataTable.Rows[0]["nmGoods"]);
						nmSpec        = Convert.ToString(onlineDB.dataTable.Rows[0]["nmSpec"]);
						prSale        = basicModul.ToInt(onlineDB.dataTable.Rows[0]["prSale"], 0);
						cdTrdpl       = Convert.ToString(onlineDB.dataTable.Rows[0]["cdTrdpl"]);
					}
					else 
						returnMSG = "";
				}
			}

			// An empty code means no product matched; the online branch sets it to "" when the
			// call succeeds but returns no rows.
			if (returnMSG == "")
			{
				sound = new Sound("\\Windows\\critical.wav");
				sound.Play();

				// Only barcodes of 4 or more characters get the new-product prompt; shorter ones
				// just show the not-registered text.
				if (barcode.Length >= 4)
				{
					scanBool = false;

					DialogResult dialogResult = MessageBox.Show("미등록 상품입니다.\n\n바코드:" + barcode + "\n\n신규상품 등록하겠습니까?"
						, "신규상품 등록"
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Question
						, MessageBoxDefaultButton.Button2);

					if (dialogResult == DialogResult.Yes)
					{
						InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode);
						// Centres the dialog horizontally, e.g. a 200-wide form on a 240-wide
						// screen gives x = 20.
						int x = Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width) / 2) ;
						int y = 5;
						inputGoodsHelpForm.Location = new System.Drawing.Point(x, y);
						inputGoodsHelpForm.ShowDialog();

						scanBool = true;

						// When the dialog reports a change, the same barcode is searched again so
						// the new product loads.
						if (inputGoodsHelpForm.ChangeBool)
							searchBarcode();

						return;
					}
					else
						scanBool = true;
				}
					
				specLabel.Text = "미등록 상품!!";

				System.Windows.Forms.Cursor.Current = Cursors.Default;

				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else if (returnMSG != "0000")
			{
				// Any other non-success code is a lookup failure; online mode shows the server
				// message, local modes a fixed text.
				sound = new Sound("\\Windows\\critical.wav");
				sound.Play();

				if (StaticClass.network == "0" || StaticClass.network == "1")
					specLabel.Text = "상품검색실패!!";
				else if (StaticClass.network == "2")
					specLabel.Text = returnMSG;

				System.Windows.Forms.Cursor.Current = Cursors.Default;

				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else
			{
				//. 거래쳐 이름 가져오기
				string nmTrdpl = "";

				if (cdTrdpl != "")
				{
					//. 정보가 있는지 검색한다.
					DataRow[] trdplRow;
					// Partner name stays empty when the product has no partner code or no matching
					// row exists for this store.
					trdplRow = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore  + "' AND cdTrdpl = '" + cdTrdpl + "'");
					if (trdplRow.Length > 0)
						nmTrdpl = trdplRow[0]["nmTrdpl"].ToString();
				}
				this.trdUserControlLabel.UserText = nmTrdpl;


				///////////////////////////////////////////////////////////////////////////
				// NEW_BARCODE 엑셀 내보내기 관련 값들 생성
				string ymdInsert = this.requestDateTimePicker.Value.ToString("yyyyMMdd");
				// Reads back the code written between the brackets in Load, so the three-digit
				// padding there keeps this key fixed-width.
				string cdTemplate = basicModul.ToSubstring(this.templateComboBox.SelectedItem.ToString(), 1, 3); 

				// 서버 작업일 조회
				if (StaticClass.network == "2") 
				{
					// 조회 시점에 기록을 남김
					returnMSG = onlineDB.NewBarcodeTemp("SEARCH", this.dsPrint.ToString(), cdTemplate, StaticClass.id, ymdInsert, barcode);

					// 결과값이 성공이 아니면 메시지 출력하고 조회건수 화면에 지우고 리턴
					if (returnMSG != "0000")
					{
						// A failed online SEARCH call stops here with the fields cleared by the
						// earlier text change and searchBool still false.
						sound = new Sound("\\Windows\\critical.wav");
						sound.Play();

						specLabel.Text = returnMSG;

						System.Windows.Forms.Cursor.Current = Cursors.Default;

						barcodeTextBox.Focus();
						return;
					}


					//. 네트워크에서 읽어온 자료로 테이블을 만든다.
					if (dataSet.Tables.Count > 0)
						dataSet.Tables.Remove("listDataTable");
					// In online mode the row table is replaced by the server's result, so the
					// lookup below finds the server-side row for this key.
					dataSet.Tables.Add(onlineDB.dataTable);
				}

				goodsNameTextBox.Text = nmGoods;
				specLabel.Text = nmSpec;
				prSaleUserControlLabel.UserText = basicModul.ToComma(prSale);

				//. 이미 읽어온 자료가 있으면 처리
				DataRow[] foundRow;

				// One row per store, print kind, template, user, date and barcode; a different
				// template or date gives a separate row.
				foundRow = dataSet.Tables["listDataTable"].Select("cdStore='"  + StaticClass.cdStore + "' AND dsPrint = '"  + this.dsPrint + "' AND cdTemplate = '"  + cdTemplate + "' AND id = '"  + StaticClass.id + "' AND ymdInsert = '"  + ymdInsert + "' AND cdGoods = '" + barcode + "'");

				// No row yet means an empty quantity to fill in; an existing row prefills its
				// stored quantity with separators.
				if (foundRow.Length == 0)
				{
					sound = new Sound("\\Windows\\StartUp.wav");
					sound.Play();

					// A product with no stored row starts with an empty quantity.
					this.qtyPrintTextBox.Text = "";
					statusLabel.Text = "미등록 상품";
				}
				else
				{
					sound = new Sound("\\Windows\\asterisk.wav");
					sound.Play();

					this.qtyPrintTextBox.Text = basicModul.ToComma(foundRow[0]["qtyPrint"].ToString());
					statusLabel.Text = "기등록 상품";
				}


				qtyPrintTextBox.Focus();
				qtyPrintTextBox.SelectAll();

				// Set last, only after every field is filled, so save and delete see a complete
				// product.
				searchBool = true;

				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		//입력 컨트롤 초기화
		private void resetControl()
		{
			// Clearing the text fires TextChanged as well, so initControl effectively runs twice.
			initControl();

			barcode = "";
			barcodeTextBox.Text = "";

			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();
		}

		private void initControl()
		{
			searchBool = false;
			goodsNameTextBox.Text = "";
			specLabel.Text = "";
			this.trdUserControlLabel.UserText = "";
			this.prSaleUserControlLabel.UserText = "";
		}

		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			saveBarcodeRequest();
		}

		/// <summary>
		/// Inserts or updates the row for the current key, then either uploads the table online or
		/// marks local changes. Returns false on a missing search, a non-positive quantity or a
		/// failed upload so callers can keep the product on screen.
		/// </summary>
		private bool saveBarcodeRequest()
		{
			//조회가 되었는지 조회여부 변수 통해 확인
			if (searchBool == false)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return false;
			}

			//수량 입력되어 있는지 확인
			if (basicModul.ToInt(qtyPrintTextBox.Text, 0) <= 0)
			{
				basicModul.MsgBox("인쇄수량을 입력하세요");
				qtyPrintTextBox.Focus();
				qtyPrintTextBox.SelectAll();
				return false;
			}

			// Date and template are read again here, so they must still match the search or a
			// different row key is used.
			string ymdInsert = this.requestDateTimePicker.Value.ToString("yyyyMMdd");
			// 콤보박스 선택된 값에서 코드값만 분리
			string cdTemplate = basicModul.ToSubstring(this.templateComboBox.SelectedItem.ToString(), 1, 3); 

			DataRow[] foundRow;
			foundRow = dataSet.Tables["listDataTable"].Select("cdStore='"  + StaticClass.cdStore + "' AND dsPrint = '"  + this.dsPrint + "' AND cdTemplate = '"  + cdTemplate + "' AND id = '"  + StaticClass.id + "' AND ymdInsert = '"  + ymdInsert + "' AND cdGoods = '" + barcode + "'");

			if (foundRow.Length == 0)
			{
				DataRow newRow;

				//새로운 행을 만든 후
				newRow = dataSet.Tables["listDataTable"].NewRow();
				newRow["cdStore"]     = StaticClass.cdStore;
				newRow["dsPrint"]     = this.dsPrint;
				newRow["id"]          = StaticClass.id;
				newRow["ymdInsert"]   = ymdInsert;
				newRow["cdGoods"]     = barcode;
				newRow["nmGoods"]      = goodsNameTextBox.Text;
				// Stored without separators, e.g. "1,200" becomes "1200".
				newRow["qtyPrint"]    = qtyPrintTextBox.Text.Replace(",","");
				newRow["updateSysDate"]       = DateTime.Now.ToString("yyyyMMddHHmmss");
				newRow["noDeviceChg"]         = StaticClass.pdaNo;
				newRow["cdTemplate"]   = cdTemplate;

				//주문 데이터 테이블에 추가함
				dataSet.Tables["listDataTable"].Rows.Add(newRow); 
			}
			else
			{
				// An existing row keeps its key fields; only quantity, timestamp and template
				// change.
				foundRow[0]["qtyPrint"]   = qtyPrintTextBox.Text.Replace(",","");
				foundRow[0]["updateSysDate"]       = DateTime.Now.ToString("yyyyMMddHHmmss");
				foundRow[0]["cdTemplate"]   = cdTemplate; 
			}

			///////////////////////////////////////////////////////////////////////////
			// 네트워크 방식에 따라서
			if (StaticClass.network == "2")
			{
				// DataTable 복사
				onlineDB.dataTable = dataSet.Tables["listDataTable"];


				//. 오더를 업로드한다.
				string returnMSG = onlineDB.NewBarcodeTemp("SAVE", "", "", "", "", "");

				//결과가 true가 아니면 오류 메시지 출력하고 리턴
				if (returnMSG != "0000")
				{
					// On a failed upload the rows stay in memory and changeBool is not touched.
					basicModul.MsgBox(returnMSG);
					return false;
				}

				// 자료 삭제
				dataSet.Tables["listDataTable"].Rows.Clear();

				// After a successful upload the local rows are cleared, since the server now holds
				// them.
				changeBool = false;
			}
			else
				changeBool = true;

			// Clears the form for the next product unless autoSaveBool is set.
			if (autoSaveBool == false)
				resetControl();

			return true;
		}

		private void deletePictureBox_Click(object sender, System.EventArgs e)
		{
			// Deletes only a row that matches the current key; when none matches, the form is just
			// reset.
			if (searchBool == false)
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
			else
			{
				string ymdInsert  = this.requestDateTimePicker.Value.ToString("yyyyMMdd");
				// 콤보박스 선택된 값에서 코드값만 분리
				string cdTemplate  = basicModul.ToSubstring(this.templateComboBox.SelectedItem.ToString(), 1, 3); 

				//삭제할 행을 DataSet에서 검색 후
				DataRow[] foundRow;

				// Uses the same six-field key as save, so the row found is the one that save
				// wrote.
				foundRow = dataSet.Tables["listDataTable"].Select("cdStore='"  + StaticClass.cdStore + "' AND dsPrint = '"  + this.dsPrint + "' AND cdTemplate = '"  + cdTemplate + "' AND id = '"  + StaticClass.id + "' AND ymdInsert = '"  + ymdInsert + "' AND cdGoods = '" + barcode + "'");

				if (foundRow.Length > 0)
				{
					DialogResult dialogResult = MessageBox.Show("상품명:" + goodsNameTextBox.Text +  "\n\n삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

					if (dialogResult == DialogResult.No)
						return;

					///////////////////////////////////////////////////////////////////////////
					// 네트워크 방식에 따라서
					if (StaticClass.network == "2")
					{
						// 서버에 기록 작성
						string returnMSG = onlineDB.NewBarcodeTemp("DELETE", this.dsPrint.ToString(), cdTemplate, StaticClass.id, ymdInsert, barcode);

						// 결과값이 성공이 아니면 메시지 출력하고 조회건수 화면에 지우고 리턴
						if (returnMSG != "0000")
						{
							basicModul.MsgBox(returnMSG);
							return;
						}
					}

					// Only the row in memory is marked; changeBool has it reach the file on close in
					// local mode.
					foundRow[0].Delete();
					changeBool = true;
				}

				resetControl();
			}
		}

		#region Windows Form 디자이너에서 생성한 코드 
		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout for a 240x320 borderless, topmost form with no control box, so the close
		/// picture box is the only way out. It wires the Load, Activated, Deactivate and Closing
		/// events. It also caps the barcode and product name at 14 characters and the quantity at
		/// 8.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeForm));
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.specLabel = new System.Windows.Forms.Label();
			this.specCapLabel = new System.Windows.Forms.Label();
			this.goodsNameTextBox = new System.Windows.Forms.TextBox();
			this.searchPictureBox = new System.Windows.Forms.PictureBox();
			this.barcodeTextBox = new System.Windows.Forms.TextBox();
			this.goodsNameCapLabel = new System.Windows.Forms.Label();
			this.barcodeCapLabel = new System.Windows.Forms.Label();
			this.requestDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.qtyPrintCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.qtyPrintTextBox = new System.Windows.Forms.TextBox();
			this.templateComboBox = new System.Windows.Forms.ComboBox();
			this.templateCapLabel = new System.Windows.Forms.Label();
			this.fixPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.trdUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
			this.deletePictureBox = new System.Windows.Forms.PictureBox();
			this.savePictureBox = new System.Windows.Forms.PictureBox();
			this.helpLabel = new System.Windows.Forms.Label();
			this.prSaleLabel = new System.Windows.Forms.Label();
			this.prSaleUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.statusLabel = new System.Windows.Forms.Label();
			this.wlanPictureBox = new System.Windows.Forms.PictureBox();
			this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
			this.fixPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPictureBox
			// 
			this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
			this.topPictureBox.Location = new System.Drawing.Point(0, 0);
			this.topPictureBox.Name = "topPictureBox";
			this.topPictureBox.Size = new System.Drawing.Size(240, 27);
			// 
			// specLabel
			// 
			this.specLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.specLabel.Location = new System.Drawing.Point(66, 139);
			this.specLabel.Name = "specLabel";
			this.specLabel.Size = new System.Drawing.Size(170, 21);
			// 
			// specCapLabel
			// 
			this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.specCapLabel.ForeColor = System.Drawing.Color.White;
			this.specCapLabel.Location = new System.Drawing.Point(5, 139);
			this.specCapLabel.Name = "specCapLabel";
			this.specCapLabel.Size = new System.Drawing.Size(58, 21);
			this.specCapLabel.Text = "규   격";
			this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// goodsNameTextBox
			// 
			this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
			this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameTextBox.Location = new System.Drawing.Point(66, 116);
			this.goodsNameTextBox.MaxLength = 14;
			this.goodsNameTextBox.Name = "goodsNameTextBox";
			this.goodsNameTextBox.Size = new System.Drawing.Size(170, 21);
			this.goodsNameTextBox.TabIndex = 313;
			this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
			// 
			// searchPictureBox
			// 
			this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
			this.searchPictureBox.Location = new System.Drawing.Point(188, 92);
			this.searchPictureBox.Name = "searchPictureBox";
			this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
			this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// barcodeTextBox
			// 
			this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeTextBox.Location = new System.Drawing.Point(66, 93);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.Name = "barcodeTextBox";
			this.barcodeTextBox.Size = new System.Drawing.Size(120, 21);
			this.barcodeTextBox.TabIndex = 312;
			this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
			this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
			// 
			// goodsNameCapLabel
			// 
			this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
			this.goodsNameCapLabel.Location = new System.Drawing.Point(5, 116);
			this.goodsNameCapLabel.Name = "goodsNameCapLabel";
			this.goodsNameCapLabel.Size = new System.Drawing.Size(58, 21);
			this.goodsNameCapLabel.Text = "상품명";
			this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// barcodeCapLabel
			// 
			this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
			this.barcodeCapLabel.Location = new System.Drawing.Point(5, 93);
			this.barcodeCapLabel.Name = "barcodeCapLabel";
			this.barcodeCapLabel.Size = new System.Drawing.Size(58, 21);
			this.barcodeCapLabel.Text = "바코드";
			this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// requestDateTimePicker
			// 
			this.requestDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.requestDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.requestDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.requestDateTimePicker.Location = new System.Drawing.Point(64, 4);
			this.requestDateTimePicker.Name = "requestDateTimePicker";
			this.requestDateTimePicker.Size = new System.Drawing.Size(91, 22);
			this.requestDateTimePicker.TabIndex = 339;
			this.requestDateTimePicker.ValueChanged += new System.EventHandler(this.requestDateTimePicker_ValueChanged);
			// 
			// qtyPrintCapUserControlLabel
			// 
			this.qtyPrintCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
			this.qtyPrintCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.qtyPrintCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.qtyPrintCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.qtyPrintCapUserControlLabel.Location = new System.Drawing.Point(5, 162);
			this.qtyPrintCapUserControlLabel.Name = "qtyPrintCapUserControlLabel";
			this.qtyPrintCapUserControlLabel.Size = new System.Drawing.Size(58, 21);
			this.qtyPrintCapUserControlLabel.TabIndex = 342;
			this.qtyPrintCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.qtyPrintCapUserControlLabel.TextBox = "인쇄수량";
			this.qtyPrintCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qtyPrintCapUserControlLabel.UserText = "인쇄수량";
			// 
			// qtyPrintTextBox
			// 
			this.qtyPrintTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.qtyPrintTextBox.Location = new System.Drawing.Point(66, 162);
			this.qtyPrintTextBox.MaxLength = 8;
			this.qtyPrintTextBox.Name = "qtyPrintTextBox";
			this.qtyPrintTextBox.Size = new System.Drawing.Size(54, 21);
			this.qtyPrintTextBox.TabIndex = 341;
			this.qtyPrintTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtyPrintTextBox_KeyDown);
			this.qtyPrintTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyPrintTextBox_KeyUp);
			this.qtyPrintTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtyPrintTextBox_KeyPress);
			// 
			// templateComboBox
			// 
			this.templateComboBox.Location = new System.Drawing.Point(64, 30);
			this.templateComboBox.Name = "templateComboBox";
			this.templateComboBox.Size = new System.Drawing.Size(170, 23);
			this.templateComboBox.TabIndex = 356;
			this.templateComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.templateComboBox_KeyDown);
			// 
			// templateCapLabel
			// 
			this.templateCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.templateCapLabel.ForeColor = System.Drawing.Color.White;
			this.templateCapLabel.Location = new System.Drawing.Point(4, 31);
			this.templateCapLabel.Name = "templateCapLabel";
			this.templateCapLabel.Size = new System.Drawing.Size(58, 21);
			this.templateCapLabel.Text = "양   식";
			this.templateCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// fixPanel
			// 
			this.fixPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(171)), ((System.Byte)(249)));
			this.fixPanel.Controls.Add(this.label1);
			this.fixPanel.Controls.Add(this.requestDateTimePicker);
			this.fixPanel.Controls.Add(this.templateCapLabel);
			this.fixPanel.Controls.Add(this.templateComboBox);
			this.fixPanel.Location = new System.Drawing.Point(2, 28);
			this.fixPanel.Name = "fixPanel";
			this.fixPanel.Size = new System.Drawing.Size(237, 57);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(4, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 21);
			this.label1.Text = "작업일";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trdUserControlLabel
			// 
			this.trdUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.trdUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.trdUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trdUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.trdUserControlLabel.Location = new System.Drawing.Point(123, 162);
			this.trdUserControlLabel.Name = "trdUserControlLabel";
			this.trdUserControlLabel.Size = new System.Drawing.Size(113, 21);
			this.trdUserControlLabel.TabIndex = 372;
			this.trdUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.trdUserControlLabel.TextBox = "";
			this.trdUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trdUserControlLabel.UserText = "";
			// 
			// closePictureBox
			// 
			this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
			this.closePictureBox.Location = new System.Drawing.Point(189, 3);
			this.closePictureBox.Name = "closePictureBox";
			this.closePictureBox.Size = new System.Drawing.Size(43, 18);
			this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
			// 
			// deletePictureBox
			// 
			this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
			this.deletePictureBox.Location = new System.Drawing.Point(132, 267);
			this.deletePictureBox.Name = "deletePictureBox";
			this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
			this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
			// 
			// savePictureBox
			// 
			this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
			this.savePictureBox.Location = new System.Drawing.Point(22, 267);
			this.savePictureBox.Name = "savePictureBox";
			this.savePictureBox.Size = new System.Drawing.Size(92, 41);
			this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
			// 
			// helpLabel
			// 
			this.helpLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.helpLabel.ForeColor = System.Drawing.Color.Blue;
			this.helpLabel.Location = new System.Drawing.Point(20, 244);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(212, 20);
			this.helpLabel.Text = "다음상품 스캔시 자동저장 됩니다.";
			// 
			// prSaleLabel
			// 
			this.prSaleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.prSaleLabel.ForeColor = System.Drawing.Color.White;
			this.prSaleLabel.Location = new System.Drawing.Point(5, 185);
			this.prSaleLabel.Name = "prSaleLabel";
			this.prSaleLabel.Size = new System.Drawing.Size(58, 21);
			this.prSaleLabel.Text = "판매단가";
			this.prSaleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// prSaleUserControlLabel
			// 
			this.prSaleUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.prSaleUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.prSaleUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.prSaleUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.prSaleUserControlLabel.Location = new System.Drawing.Point(66, 185);
			this.prSaleUserControlLabel.Name = "prSaleUserControlLabel";
			this.prSaleUserControlLabel.Size = new System.Drawing.Size(113, 21);
			this.prSaleUserControlLabel.TabIndex = 381;
			this.prSaleUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.prSaleUserControlLabel.TextBox = "";
			this.prSaleUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.prSaleUserControlLabel.UserText = "";
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.statusLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.statusLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.statusLabel.Location = new System.Drawing.Point(26, 214);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(186, 20);
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// wlanPictureBox
			// 
			this.wlanPictureBox.BackColor = System.Drawing.Color.RoyalBlue;
			this.wlanPictureBox.Location = new System.Drawing.Point(158, 8);
			this.wlanPictureBox.Name = "wlanPictureBox";
			this.wlanPictureBox.Size = new System.Drawing.Size(20, 8);
			// 
			// wlanBPictureBox
			// 
			this.wlanBPictureBox.Location = new System.Drawing.Point(157, 7);
			this.wlanBPictureBox.Name = "wlanBPictureBox";
			this.wlanBPictureBox.Size = new System.Drawing.Size(30, 10);
			// 
			// batteryPictureBox
			// 
			this.batteryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("batteryPictureBox.Image")));
			this.batteryPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryPictureBox.Name = "batteryPictureBox";
			this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// batteryBPictureBox
			// 
			this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(216)), ((System.Byte)(216)));
			this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryBPictureBox.Name = "batteryBPictureBox";
			this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// BarcodeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.batteryPictureBox);
			this.Controls.Add(this.batteryBPictureBox);
			this.Controls.Add(this.wlanPictureBox);
			this.Controls.Add(this.wlanBPictureBox);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.prSaleUserControlLabel);
			this.Controls.Add(this.prSaleLabel);
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.deletePictureBox);
			this.Controls.Add(this.savePictureBox);
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.fixPanel);
			this.Controls.Add(this.trdUserControlLabel);
			this.Controls.Add(this.qtyPrintCapUserControlLabel);
			this.Controls.Add(this.qtyPrintTextBox);
			this.Controls.Add(this.specLabel);
			this.Controls.Add(this.specCapLabel);
			this.Controls.Add(this.goodsNameTextBox);
			this.Controls.Add(this.searchPictureBox);
			this.Controls.Add(this.barcodeTextBox);
			this.Controls.Add(this.goodsNameCapLabel);
			this.Controls.Add(this.barcodeCapLabel);
			this.Controls.Add(this.topPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BarcodeForm";
			this.Text = "BarcodeForm";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.BarcodeForm_Deactivate);
			this.Load += new System.EventHandler(this.BarcodeForm_Load);
			this.Activated += new System.EventHandler(this.BarcodeForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BarcodeForm_Closing);
			this.fixPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
