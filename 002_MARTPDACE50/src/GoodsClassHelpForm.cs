/*
 * Shows a goods-class hierarchy as a tree inside a modal-style help form and returns the user's
 * choice. The caller passes a DataSet to the constructor and can set CdClass first so that class
 * is preselected. On load, rows of "listDataTable" are sorted by code and nested by code length.
 * Confirming through the save picture or the Return key copies the selected node's display text,
 * full name and code into the three public fields before closing. Cancel or Back closes without
 * touching them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Microsoft.WindowsCE.Forms;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 상품분류 선택
	/// </summary>
	public class GoodsClassHelpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView positionTreeView;
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;
        private System.Windows.Forms.ImageList treeImageList;

        protected override void Dispose( bool disposing )
		{
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
		}

        /// <summary>
        /// 필수 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsClassHelpForm));
            this.positionTreeView = new System.Windows.Forms.TreeView();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.savePictureBox = new System.Windows.Forms.PictureBox();
            this.treeImageList = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // positionTreeView
            // 
            this.positionTreeView.ImageIndex = 0;
            this.positionTreeView.ImageList = this.treeImageList;
            this.positionTreeView.Location = new System.Drawing.Point(3, 3);
            this.positionTreeView.Name = "positionTreeView";
            this.positionTreeView.SelectedImageIndex = 0;
            this.positionTreeView.Size = new System.Drawing.Size(222, 143);
            this.positionTreeView.TabIndex = 5;
            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(124, 152);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
            // 
            // savePictureBox
            // 
            this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
            this.savePictureBox.Location = new System.Drawing.Point(14, 152);
            this.savePictureBox.Name = "savePictureBox";
            this.savePictureBox.Size = new System.Drawing.Size(92, 41);
            this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
            // 
            // treeImageList
            // 
            this.treeImageList.Images.Clear();
            this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            // 
            // GoodsClassHelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(228, 202);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.savePictureBox);
            this.Controls.Add(this.positionTreeView);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodsClassHelpForm";
            this.Text = "상품분류 선택";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.GoodsClassHelpForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoodsClassHelpForm_KeyDown);
            this.ResumeLayout(false);

        }
        
        private System.ComponentModel.IContainer components = null;
		BasicModul basicModul = new BasicModul();

		/// <summary>
		/// The three public fields are the form's result, read by the caller after it closes;
		/// CdClass is also read during load to choose the initially selected node.
		/// </summary>
		public string NmClass = "";
		public string NmFullClass = "";
        public string CdClass = "";

        private System.Data.DataSet goodsClassDataSet = null;

        /// <summary>
        /// 상품분류 선택
        /// </summary>
        /// <param name="goodsClassDataSetArg"></param>
        public GoodsClassHelpForm(System.Data.DataSet goodsClassDataSetArg)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			this.goodsClassDataSet = goodsClassDataSetArg;
		}
		

        /// <summary>
        /// Form_Load
        /// </summary>
		private void GoodsClassHelpForm_Load(object sender, System.EventArgs e)
		{
			// The wait cursor is set and the form repainted before the loop so the user sees
			// feedback while a large tree is built.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();

			// Sorting by cdClass ascending puts each parent code before its children, for example
			// 01, 0101, 010101, which the nesting below relies on.
			System.Data.DataRow[] rows = goodsClassDataSet.Tables["listDataTable"].Select("", "cdClass ASC");

			TreeNode treeNode1 = null;
			TreeNode treeNode2 = null;
			TreeNode treeNode3 = null;
			TreeNode treeNode4 = null;

			string cdClass = "";
			string nmClass = "";
			string nmFullClass = "";

			for(int i=0 ; i<rows.Length ; i++)
			{
				cdClass = rows[i]["cdClass"].ToString();
				nmClass = rows[i]["nmClass"].ToString();
				nmFullClass = rows[i]["nmFullClass"].ToString();

				// Tree depth comes from code length: 2 characters is level 1, 4 is level 2, 6 is
				// level 3, 8 is level 4; codes of any other length are skipped.
				if(cdClass.Length == 2)
				{
					treeNode1 = new TreeNode("[" + cdClass + "]" + nmClass);
					// The tag packs code and full name with a † separator, for example
					// "0101†Food>Snacks", and okClass splits it back apart.
					treeNode1.Tag = cdClass + "†" + nmFullClass;						//데이터 덤프
					treeNode1.ImageIndex = 0;
					treeNode1.SelectedImageIndex = 0;
					positionTreeView.Nodes.Add(treeNode1);
					if(cdClass == CdClass) positionTreeView.SelectedNode = treeNode1;	//자동 포쿠싱
				}
				else if(cdClass.Length == 4)
				{
					treeNode2 = new TreeNode("[" + cdClass + "]" + nmClass);
					treeNode2.Tag = cdClass + "†" + nmFullClass;						//데이터 덤프
					treeNode2.ImageIndex = 1;
					treeNode2.SelectedImageIndex = 1;
					// A level-2 node is attached to the most recently added level-1 node, so this
					// depends on the sorted order above.
					treeNode1.Nodes.Add(treeNode2);
					if(cdClass == CdClass) positionTreeView.SelectedNode = treeNode2;	//자동 포쿠싱
				}
				else if(cdClass.Length == 6)
				{
					treeNode3 = new TreeNode("[" + cdClass + "]" + nmClass);
					treeNode3.Tag = cdClass + "†" + nmFullClass;						//데이터 덤프
					treeNode3.ImageIndex = 2;
					treeNode3.SelectedImageIndex = 2;
					treeNode2.Nodes.Add(treeNode3);
					if(cdClass == CdClass) positionTreeView.SelectedNode = treeNode3;	//자동 포쿠싱
				}
				else if(cdClass.Length == 8)
				{
					treeNode4 = new TreeNode("[" + cdClass + "]" + nmClass);
					treeNode4.Tag = cdClass + "†" + nmFullClass;						//데이터 덤프
					treeNode4.ImageIndex = 3;
					treeNode4.SelectedImageIndex = 3;
					treeNode3.Nodes.Add(treeNode4);
					if(cdClass == CdClass) positionTreeView.SelectedNode = treeNode4;	//자동 포쿠싱
				}
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

        /// <summary>
        /// 닫기
        /// </summary>
		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// 확인
        /// </summary>
		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			okClass();
		}

        /// <summary>
        /// 확인
        /// </summary>
		private void okClass()
		{
			// Results are copied only when the table has rows and a node is selected; otherwise
			// the public fields keep their previous values, but the form still closes.
			if(goodsClassDataSet.Tables["listDataTable"].Rows.Count > 0 && positionTreeView.SelectedNode != null)
			{
                // NmClass takes the display text, so it includes the bracketed code prefix, for
                // example "[0101]Snacks".
                NmClass = positionTreeView.SelectedNode.Text;
                NmFullClass = positionTreeView.SelectedNode.Tag.ToString().Split('†')[1];    //데이터 덤프
                CdClass = positionTreeView.SelectedNode.Tag.ToString().Split('†')[0];        //데이터 덤프
			}

			this.Close();
		}

        /// <summary>
        /// 키 이벤트
        /// </summary>
		private void GoodsClassHelpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees these keys before the tree does: Return confirms
			// like the save picture, and Back cancels.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				okClass();
			}
            else if (e.KeyCode == Keys.Back)
            {
                this.Close();
            }
		}
	}
}
