using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region 전역 변수 선언부
		private BasicModul basicModul = new BasicModul();
		/// <summary>
		/// Built with the window, after MdiForm_Load has set StaticClass.connectionString.
		/// </summary>
		private DBTools dbTools = new DBTools();

		private DataTable dataTable = new DataTable();
		private DataTable masterDataTable = new DataTable();
		/// <summary>
		/// 화면에 보여주는 작업목록 (dateTime, gubun, pdaNo, message)
		/// </summary>
		private DataTable listDataTable;

		private int dbRowIndex = 0;
		private int dbRowLength = 0;
		/// <summary>
		/// Rows per block, as the PDA sends and reads them.
		/// </summary>
		private int rowStringLength = 20;

		/// <summary>
		/// CONFIG.INI [PDA_NN] PDA번호 and 매장코드 of this window.
		/// </summary>
		private string noPda = "";
		private string cdStore = "";
		private string dsline = "[OFFLINE]";
		private string tempError = "";
		private string sendRowString = "";
		private string parityStringStart = "º";
		private string parityStringEnd = "№";
		private string fixDateTime = "";
		private string alertMessage = "";
		/// <summary>
		/// Days back from today that open orders are offered to the PDA.
		/// </summary>
		private string orderDays = "7";

		private TcpListener ServerTCPListner;
		private Socket TCPListnerAcceptSocket;
		/// <summary>
		/// Each connection's socket and reading thread, keyed by ConnectedSocketCount at accept.
		/// </summary>
		private Hashtable HTSocketHolder = new Hashtable();
		private Hashtable HTThreadHolder = new Hashtable();
		#endregion

		public MainForm()
		{
			InitializeComponent();
		}

		#region 서버 시작
		/// <summary>
		/// Reads this window's CONFIG.INI section (PDA_NN), then listens on its port and accepts
		/// the PDA's connections on a background thread.
		/// </summary>
		public void InitialSetting(string gubunKey)
		{
			cdStore = basicModul.ReadIni(gubunKey, "매장코드");
			string nmStore = basicModul.ReadIni(gubunKey, "매장명");
			noPda = basicModul.ReadIni(gubunKey, "PDA번호");
			int port = basicModul.ToInt(basicModul.ReadIni(gubunKey, "포트"));

			listDataTable = new DataTable();
			listDataTable.Columns.Add("dateTime");
			listDataTable.Columns.Add("gubun");
			listDataTable.Columns.Add("pdaNo");
			listDataTable.Columns.Add("message");
			dataGridView.DataSource = listDataTable;

			try
			{
				ServerTCPListner = new TcpListener(IPAddress.Any, port);
				ServerTCPListner.Start();

				Thread listenThread = new Thread(new ThreadStart(WaitingForClient));
				listenThread.IsBackground = true;
				listenThread.Start();

				expression("서버시작", noPda, nmStore + "(" + cdStore + ") 포트 " + port + " 대기");
			}
			catch (Exception ex)
			{
				expression("서버오류", noPda, "포트 " + port + " : " + ex.Message);
			}
		}

		/// <summary>
		/// Accepts each PDA connection and starts its ReadingServerSocket thread, which takes its
		/// socket from HTSocketHolder under the current ConnectedSocketCount.
		/// </summary>
		private void WaitingForClient()
		{
			while (true)
			{
				try
				{
					Socket acceptSocket = ServerTCPListner.AcceptSocket();
					lock (HTSocketHolder)
					{
						TCPListnerAcceptSocket = acceptSocket;
						ConnectedSocketCount++;
						HTSocketHolder[ConnectedSocketCount] = acceptSocket;

						Thread readingThread = new Thread(new ThreadStart(ReadingServerSocket));
						readingThread.IsBackground = true;
						HTThreadHolder[ConnectedSocketCount] = readingThread;
						readingThread.Start();
					}

					expression("접속", noPda, "PDA 연결 " + acceptSocket.RemoteEndPoint.ToString());
				}
				catch (Exception)
				{
					// The listener was stopped (endSocket).
					break;
				}
			}
		}
		#endregion

		#region 소켓 종료
		private void StopTheThread(long realIndex)
		{
			lock (HTSocketHolder)
			{
				Socket socket = (Socket)HTSocketHolder[realIndex];
				if (socket != null)
					socket.Close();

				HTSocketHolder.Remove(realIndex);
				HTThreadHolder.Remove(realIndex);
			}

			expression("접속종료", noPda, "PDA 연결 종료");
		}
		#endregion

		#region Windows Form 디자이너에서 생성한 코드
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.viewGridCheckBox = new System.Windows.Forms.CheckBox();
			this.clearButton = new System.Windows.Forms.Button();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// viewGridCheckBox
			// 
			this.viewGridCheckBox.Checked = true;
			this.viewGridCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewGridCheckBox.Location = new System.Drawing.Point(8, 6);
			this.viewGridCheckBox.Name = "viewGridCheckBox";
			this.viewGridCheckBox.Size = new System.Drawing.Size(120, 22);
			this.viewGridCheckBox.TabIndex = 0;
			this.viewGridCheckBox.Text = "작업목록 보기";
			// 
			// clearButton
			// 
			this.clearButton.Location = new System.Drawing.Point(134, 4);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 25);
			this.clearButton.TabIndex = 1;
			this.clearButton.Text = "CLEAR";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.Location = new System.Drawing.Point(0, 34);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.Size = new System.Drawing.Size(784, 330);
			this.dataGridView.TabIndex = 2;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 364);
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.viewGridCheckBox);
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.CheckBox viewGridCheckBox;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.DataGridView dataGridView;
	}
}
