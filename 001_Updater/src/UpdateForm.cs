/*
 * Checks for pending work, then updates the program over FTP and starts it. On load, the form
 * looks for non-empty NEW_*.txt files beside the program folder. If it finds any, it skips the
 * update and starts the main program. Otherwise startUpdate logs in with configured credentials,
 * downloads and parses an XML file list into fileList, and deletes the list. It then either asks
 * for a password or calls updateProcess directly. updateProcess downloads each file into a staging
 * folder, backs up the current copies, and moves the new files into place. The one-shot appStart
 * then launches the main executable and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Updater
{
	public class UpdateForm : System.Windows.Forms.Form
	{
		[DllImport("coredll.dll")]
		private static extern IntPtr FindWindow(string className, string WindowsName);

		[DllImport("coredll.dll")]
		private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        [DllImport("coredll.dll")]
        private static extern void SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Logged in by startUpdate, used for every download in updateProcess, and closed by
		/// appStart.
		/// </summary>
		private FtpClient ftpClient = new FtpClient();
		private Common common = new Common();
        /// <summary>
        /// Folder of the running module; every staging, backup and target path is built on it.
        /// </summary>
        private string currentPath = System.IO.Path.GetDirectoryName( Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName );

		/// <summary>
		/// One slot per child node of the first SHEET element, filled by startUpdate and read by
		/// updateProcess.
		/// </summary>
		private FileList[] fileList;
		private bool dateCompareBool = true;
		/// <summary>
		/// Lowercased PASSWORD attribute of SHEET; an empty value means the password panel is never
		/// shown.
		/// </summary>
		private string updatePassword = "";
		/// <summary>
		/// The timer, alertClose and the Closing event all call appStart, so this flag keeps the
		/// launch to one run.
		/// </summary>
		private bool appStarted = false;

		private string serverURL = "";
		/// <summary>
		/// Holds the list's download folder first, then updateProcess reassigns it per file to the
		/// matching staging folder.
		/// </summary>
		private string localPath = "";

		/// <summary>
		/// FILE entries land here and are later moved into currentPath; UPDATE_FILE entries go to
		/// selfPath and stay there; replaced files are copied to backupPath.
		/// </summary>
		private string normalPath = @"\Update01\";
		private string selfPath	= @"\Update02\";
		private string backupPath = @"\LastBackup\";

		private string subUrl	= "/Update/Mart/Pda/MART_PDA_CE50/";
		private string updateInfoFileName = "UpdateFiles.xml";

		private FileTools fileTools = new FileTools();

		private System.Windows.Forms.Label informationLabel;
		private System.Windows.Forms.Panel innerPanel;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Panel outerPanel;
		private System.Windows.Forms.Panel passwordPanel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordCapLabel;
		private System.Windows.Forms.Button passwordButton;
		private System.Windows.Forms.Timer timer_appStart;
		private System.ComponentModel.IContainer components = null;

		public UpdateForm()
		{
			InitializeComponent();
		}

		private void UpdateForm_Load(object sender, System.EventArgs e)
		{
			Screen screenSize = Screen.PrimaryScreen;
			int screenHeight = screenSize.Bounds.Height;
			int screenWidth	= screenSize.Bounds.Width;

			int thisHeight = this.Height;
			int thisWidth	= this.Width;

			// Centres the form; for example, a screen 240 wide and a form 220 wide give x = (240 -
			// 220) / 2 = 10.
			this.Location = new Point((screenWidth - thisWidth) / 2 , (screenHeight - thisHeight) / 2);

			bool jakuphistory = false;

			System.IO.DirectoryInfo upDir = new System.IO.DirectoryInfo(currentPath + @"\..\DB\");    
			if (upDir.Exists)              
			{
				System.IO.FileInfo[] upFileName = upDir.GetFiles("NEW_*.txt");     
				for (int i = 0; i < upFileName.Length; i++) 
				{
					// Zero-length NEW_*.txt files do not block the update; one non-empty file is
					// enough.
					if (upFileName[i].Length>0)
					{
						jakuphistory = true;
						break;
					}
				}
			}

			if (jakuphistory)
			{
				alertClose("업데이트실패!!\n\n작업내역이 있습니다.\n\n먼저 [작업 올리기]를 하세요.");
				return;
			}

			else
			{
				startUpdate();
			}

			this.Refresh();
			Application.DoEvents();
		}

		private void startUpdate()
		{
			System.Threading.Thread.Sleep(500);

			serverURL = common.ConfigureXmlRead("UPDATE");
			localPath = currentPath + @"\";	

			try
			{
				ftpClient.Server = serverURL;
				ftpClient.RemotePath = subUrl;
				ftpClient.Username = common.ConfigureXmlRead("FTP_USER");
				ftpClient.Password = common.ConfigureXmlRead("FTP_PASSWORD");
				// Timeout of 30 on the standard FTP control port 21.
				ftpClient.Timeout = 30;
				ftpClient.Port = 21;
				ftpClient.Login();
			}
			catch(Exception ex)
			{
				alertTimerClose("FTP세팅 실패!!\n\n" + ex.Message );
				return;
			}
			
			try
			{
				ftpClient.Download(updateInfoFileName, localPath + updateInfoFileName );
			}
			catch(Exception ex)
			{
				alertTimerClose("파일목록 다운로드 실패!!\n\n" + ex.Message);
				return;
			}

			try		// FILE LIST PARSING
			{
				XmlDocument xmlDoc;
				XmlNodeList xmlNodeList_upper, xmlNodeList_fileList;

				xmlDoc = new XmlDocument();
				xmlDoc.Load(localPath + updateInfoFileName);
				xmlNodeList_upper = xmlDoc.GetElementsByTagName("SHEET");
                if (xmlNodeList_upper.Count > 0)
				{
                    // A missing DATE_COMPARE or PASSWORD attribute yields null here; the resulting
                    // exception is caught below and aborts the update.
                    if (xmlNodeList_upper[0].Attributes["DATE_COMPARE"].Value.ToLower() == "false") dateCompareBool = false;
                    updatePassword = xmlNodeList_upper[0].Attributes["PASSWORD"].Value.ToLower();
				}
				else
				{
                    alertTimerClose("파일목록에서 <SHEET>검색실패!!\n\n");
					return;
				}

				xmlNodeList_fileList = xmlNodeList_upper[0].ChildNodes;

				// Nodes named neither FILE nor UPDATE_FILE still take a slot but get no entry.
				fileList = new FileList[xmlNodeList_fileList.Count];
				for(int i=0; i<xmlNodeList_fileList.Count; i++)
				{
					// Each name is the node's text; checkFileName throws on unacceptable names,
					// which the catch reports.
					if(xmlNodeList_fileList[i].Name == "FILE") fileList[i] = new FileList("FILE", checkFileName(xmlNodeList_fileList[i].FirstChild.Value) );
					else if(xmlNodeList_fileList[i].Name == "UPDATE_FILE") fileList[i] = new FileList("UPDATE_FILE", checkFileName(xmlNodeList_fileList[i].FirstChild.Value) );
				}
			}
			catch(Exception ex)
			{
				alertTimerClose("파일목록에서 정보추출 실패!!\n\n" + ex.Message); 
				return;
			}

			// The list file is removed once parsed, before any password prompt.
			fileTools.DeleteFile(localPath + updateInfoFileName);

			// With a password set, this method returns; the password handlers then call
			// updateProcess.
			if(updatePassword != "")
			{
				passwordPanel.Visible = true;
				outerPanel.Visible = false;
				
				passwordTextBox.Focus();
				Application.DoEvents();
				this.Refresh();
			}
			else updateProcess();
		}
		
		/// <summary>
		/// Runs three phases in order: download, backup, then move. A failure in any phase shows a
		/// message and returns, so later phases don't run.
		/// </summary>
		private void updateProcess()
		{
			try
			{
				if( !System.IO.Directory.Exists( currentPath+normalPath) ) System.IO.Directory.CreateDirectory( currentPath+normalPath );
				if( !System.IO.Directory.Exists( currentPath+selfPath) ) System.IO.Directory.CreateDirectory( currentPath+selfPath );
				if( !System.IO.Directory.Exists( currentPath+backupPath) ) System.IO.Directory.CreateDirectory( currentPath+backupPath );

				for(int i=0; i<fileList.Length; i++)
				{
					if(fileList[i].fileName != "")
					{
						if(fileList[i].gubun == "FILE") localPath = currentPath + normalPath; 
						else if(fileList[i].gubun == "UPDATE_FILE") localPath = currentPath + selfPath;

						string ftpFileName = fileList[i].fileName;
						string localFileName = localPath + fileList[i].fileName;

						// The remote size, converted with a default of 0, becomes the progress bar
						// maximum.
						int fileSize = common.ToInt( ftpClient.GetFileSize(ftpFileName), 0);
						setDisplay(ftpFileName, fileSize);

						try
						{
							// A failed download is retried once; a second failure reaches the
							// outer catch and stops every remaining download.
							ftpClient.Download(ftpFileName, localFileName, statusProgressBar);
						}
						catch(Exception ex)
						{
							ftpClient.Download(ftpFileName, localFileName, statusProgressBar);
						}
						System.Threading.Thread.Sleep(500);
					}
				}
			}
			catch(Exception ex )
			{
				alertTimerClose("다운로드 에러!!\n\n" + ex.Message);
				return;
			}
			
			try
			{
				for(int i=0; i<fileList.Length; i++)
				{
					// remote.exe in any letter case is excluded from backup and move, so it stays
					// in the staging folder.
					if(fileList[i].gubun == "FILE" && fileList[i].fileName.ToLower() != "remote.exe" )
					{
						string oldFile = currentPath + @"\" + fileList[i].fileName;
						string newFile = currentPath + backupPath + fileList[i].fileName;

						System.IO.FileInfo fileTest = new System.IO.FileInfo(oldFile);
						if(fileTest.Exists)
						{
							System.IO.FileInfo oldFileTest = new System.IO.FileInfo(newFile);
							// Any older backup is removed so the copy reflects the file being
							// replaced now.
							if(oldFileTest.Exists) oldFileTest.Delete();

							fileTest.CopyTo(newFile, true);
						}
					}
				}
			}
			catch(Exception ex)
			{
				alertTimerClose("파일백업 에러!!\n\n" + ex.Message);
				return;
			}

			try
			{
				// Runs only after every backup succeeded; a FILE entry absent from staging leaves
				// the current file untouched.
				for(int i=0; i<fileList.Length; i++)
				{
					if(fileList[i].gubun == "FILE" && fileList[i].fileName.ToLower() != "remote.exe" )
					{
						string newFile = currentPath + normalPath + fileList[i].fileName;
						string oldFile = currentPath + @"\" + fileList[i].fileName;

						System.IO.FileInfo fileTest = new System.IO.FileInfo(newFile);

						if(fileTest.Exists)
						{
							System.IO.FileInfo oldFileTest = new System.IO.FileInfo(oldFile);
							if(oldFileTest.Exists) oldFileTest.Delete();

							fileTest.MoveTo(oldFile);
						}
					}
				}
			}
			catch(Exception ex)
			{
				alertTimerClose("파일복사 에러! \n\n" + ex.Message);
				return;
			}

			informationLabel.Text = "업데이트 성공!";
			informationLabel.Invalidate();

			common.ConfigureXmlWrite("UPDATE_DATE", System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") );
			// Starts the main program one timer tick (1000 ms) after success.
			timer_appStart.Enabled = true;
		}

		/// <summary>
		/// Rejects rooted names and any segment made only of two or more dots. For example,
		/// "a/../b" splits into "a", "..", "b"; ".." trimmed of dots is empty, so it throws.
		/// "sub\app.exe" and a single "." pass.
		/// </summary>
		private static string checkFileName(string fileName)
		{
			if(fileName == null) return fileName;
			if(System.IO.Path.IsPathRooted(fileName)) throw new ArgumentException(fileName);
			string[] parts = fileName.Split(new char[] { '\\', '/' });
			for(int i=0; i<parts.Length; i++)
			{
				string part = parts[i].Trim();
				if(part.Length > 1 && part.Trim('.').Length == 0) throw new ArgumentException(fileName);
			}
			return fileName;
		}

		/// <summary>
		/// Zeroes the bar before changing its Maximum, then pumps messages so the label and bar
		/// repaint while downloads block the UI thread.
		/// </summary>
		private void setDisplay(string displayText, int progressMaximum)
		{
			informationLabel.Text = displayText + " ...";

			statusProgressBar.Value = 0;
			statusProgressBar.Maximum = progressMaximum;
			statusProgressBar.Invalidate();

			Application.DoEvents();
		}

		private void setProgressValue(int progressValue)
		{
			statusProgressBar.Value = progressValue;
			statusProgressBar.Invalidate();

			Application.DoEvents();
		}

		/// <summary>
		/// Enter compares the typed text with updatePassword exactly; on a mismatch the text is
		/// reselected for retyping, on a match the panels swap and the update runs.
		/// </summary>
		private void passwordTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return )
			{
				if(passwordTextBox.Text != updatePassword)
				{
					MessageBox.Show("비밀번호가 일치하지 않습니다.");
					passwordTextBox.Focus();
					passwordTextBox.SelectAll();
				}
				else
				{
					passwordPanel.Visible = false;
					outerPanel.Visible = true;
				
					passwordTextBox.Focus();
					Application.DoEvents();

					updateProcess();
				}
			}
		}

		/// <summary>
		/// Same check as the Enter key handler, for the button.
		/// </summary>
		private void passwordButton_Click(object sender, System.EventArgs e)
		{
			if(passwordTextBox.Text != updatePassword)
			{
				MessageBox.Show("비밀번호가 일치하지 않습니다.");
				passwordTextBox.Focus();
				passwordTextBox.SelectAll();
			}
			else
			{
				passwordPanel.Visible = false;
				outerPanel.Visible = true;
				
				passwordTextBox.Focus();
				Application.DoEvents();

				updateProcess();
			}
		}

		/// <summary>
		/// Shows the error in the label and a message box, then lets the timer launch the program a
		/// second later.
		/// </summary>
		private void alertTimerClose(string msg)
		{
			informationLabel.Text = msg;
			Application.DoEvents();
            MessageBox.Show(msg);
			timer_appStart.Enabled = true;
		}

		/// <summary>
		/// Launches the program right after the message box, without the timer delay.
		/// </summary>
		private void alertClose(string msg)
		{
			MessageBox.Show(msg);
			appStart();
		}

		private void timer_appStart_Tick(object sender, System.EventArgs e)
		{
			timer_appStart.Enabled = false;
			appStart();
		}

		/// <summary>
		/// Close inside appStart raises this event again; the appStarted flag makes that second
		/// call return at once.
		/// </summary>
		private void UpdateForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			appStart();
		}

		private void appStart()
		{
			if(appStarted) return;
			appStarted = true;

			if(ftpClient != null) ftpClient.Close();

			// Launches this executable path in the program folder with no arguments, then closes
			// the form.
			string pgName = currentPath + @"\MART_PDA_CE50";
            IntPtr hProcess = ProcessHandler.CreateProcess(@pgName, "");
            Application.DoEvents();

            Close();
		}

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Both panels share location and size, so toggling Visible swaps the progress view and the
		/// password view.
		/// </summary>
		private void InitializeComponent()
		{
			this.informationLabel = new System.Windows.Forms.Label();
			this.innerPanel = new System.Windows.Forms.Panel();
			this.statusProgressBar = new System.Windows.Forms.ProgressBar();
			this.outerPanel = new System.Windows.Forms.Panel();
			this.passwordPanel = new System.Windows.Forms.Panel();
			this.passwordButton = new System.Windows.Forms.Button();
			this.passwordCapLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.timer_appStart = new System.Windows.Forms.Timer();
			this.innerPanel.SuspendLayout();
			this.outerPanel.SuspendLayout();
			this.passwordPanel.SuspendLayout();
			this.SuspendLayout();
			// informationLabel
			// 
			this.informationLabel.Font = new System.Drawing.Font("굴림", 8F, System.Drawing.FontStyle.Regular );
			this.informationLabel.ForeColor = System.Drawing.Color.White;
			this.informationLabel.Location = new System.Drawing.Point(8, 41);
			this.informationLabel.Name = "informationLabel";
			this.informationLabel.Size = new System.Drawing.Size(185, 24);
			this.informationLabel.Text = "업데이트 사항 체크 ...";
			// 
			// innerPanel
			// 
			this.innerPanel.BackColor = System.Drawing.Color.White;
			this.innerPanel.Controls.Add(this.statusProgressBar);
			this.innerPanel.Location = new System.Drawing.Point(2, 2);
			this.innerPanel.Name = "innerPanel";
			this.innerPanel.Size = new System.Drawing.Size(196, 34);
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Location = new System.Drawing.Point(5, 12);
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new System.Drawing.Size(185, 12);
			// 
			// outerPanel
			// 
			this.outerPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.outerPanel.Controls.Add(this.informationLabel);
			this.outerPanel.Controls.Add(this.innerPanel);
			this.outerPanel.Location = new System.Drawing.Point(7, 8);
			this.outerPanel.Name = "outerPanel";
			this.outerPanel.Size = new System.Drawing.Size(200, 72);
			// 
			// passwordPanel
			// 
			this.passwordPanel.BackColor = System.Drawing.Color.Tomato;
			this.passwordPanel.Controls.Add(this.passwordButton);
			this.passwordPanel.Controls.Add(this.passwordCapLabel);
			this.passwordPanel.Controls.Add(this.passwordTextBox);
			this.passwordPanel.Location = new System.Drawing.Point(7, 8);
			this.passwordPanel.Name = "passwordPanel";
			this.passwordPanel.Size = new System.Drawing.Size(200, 72);
			this.passwordPanel.Visible = false;
			// 
			// passwordButton
			// 
			this.passwordButton.Location = new System.Drawing.Point(22, 40);
			this.passwordButton.Name = "passwordButton";
			this.passwordButton.Size = new System.Drawing.Size(158, 25);
			this.passwordButton.TabIndex = 2;
			this.passwordButton.Text = "입       력";
			this.passwordButton.Click += new System.EventHandler(this.passwordButton_Click);
			// 
			// passwordCapLabel
			// 
			this.passwordCapLabel.Location = new System.Drawing.Point(20, 11);
			this.passwordCapLabel.Name = "passwordCapLabel";
			this.passwordCapLabel.Size = new System.Drawing.Size(66, 17);
			this.passwordCapLabel.Text = "비밀번호";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(90, 8);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(78, 23);
			this.passwordTextBox.TabIndex = 0;
			this.passwordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordTextBox_KeyDown);
			// 
			// timer_appStart
			// 
			this.timer_appStart.Interval = 1000;
			this.timer_appStart.Tick += new System.EventHandler(this.timer_appStart_Tick);
			// 
			// UpdateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(214, 88);
			this.Controls.Add(this.outerPanel);
			this.Controls.Add(this.passwordPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateForm";
			this.Text = "라이브 업데이트 II";
			this.Load += new System.EventHandler(this.UpdateForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UpdateForm_Closing);
			this.innerPanel.ResumeLayout(false);
			this.outerPanel.ResumeLayout(false);
			this.passwordPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
