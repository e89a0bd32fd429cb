/*
 * Lets the user pick a goods position from a hierarchy shown as a tree and hands the choice back
 * through public fields. The caller supplies the dataset, and may set CdPosition before showing
 * the form so the matching node is preselected on load. Enter or the save image copy the selected
 * node's text, full name and code into NmPosition, NmFullPosition and CdPosition. Backspace or
 * cancel close without changing them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
	public class GoodsPositionHelpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.TreeView positionTreeView;
		private System.Windows.Forms.ImageList treeImageList;
		private BasicModul basicModul = new BasicModul();
		/// <summary>
		/// Receives the selected node's display text, which includes the bracketed code.
		/// </summary>
		public string NmPosition = "";
		public string NmFullPosition = "";
		public string CdPosition = "";
		private System.Data.DataSet goodsPositionDataSet = null;
		
private System.ComponentModel.IContainer components = null;

		public GoodsPositionHelpForm(System.Data.DataSet goodsPositionDataSetArg)
		{
			InitializeComponent();
			goodsPositionDataSet = goodsPositionDataSetArg;
		}

		private void GoodsPositionHelpForm_Load(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();

			// Sorting by code puts each parent before its children. The last node built one level
			// up is therefore the parent of the next longer code.
			DataRow[] row = goodsPositionDataSet.Tables["listDataTable"].Select("", "cdPosition ASC");

			TreeNode tn1 = null;
			TreeNode tn2 = null;
			TreeNode tn3 = null;
			TreeNode tn4 = null;
			string cdPosition = "";
			string nmPosition = "";
			string nmFullPosition = "";

			for (int i = 0; i < row.Length; i++)
			{
				cdPosition = row[i]["cdPosition"].ToString();
				nmPosition = row[i]["nmPosition"].ToString();
				nmFullPosition = row[i]["nmFullPosition"].ToString();
				// Code length sets the level: 2, 4, 6 and 8 characters make levels one to four,
				// and codes of other lengths are skipped.
				if (cdPosition.Length == 2)
				{
					tn1 = new TreeNode("[" + cdPosition + "]" + nmPosition);
					// The tag packs code and full name around a '†' separator, which okPosition
					// splits apart again.
					tn1.Tag = cdPosition + "†" + nmFullPosition;
					// Each level shows its own image from treeImageList, at indexes 0 to 3.
					tn1.ImageIndex = 0;
					tn1.SelectedImageIndex = 0;
					positionTreeView.Nodes.Add(tn1);
					if (cdPosition == CdPosition)
						positionTreeView.SelectedNode = tn1;
				}
				else if (cdPosition.Length == 4)
				{
					tn2 = new TreeNode("[" + cdPosition + "]" + nmPosition);
					tn2.Tag = cdPosition + "†" + nmFullPosition;
					tn2.ImageIndex = 1;
					tn2.SelectedImageIndex = 1;
					tn1.Nodes.Add(tn2);
					if (cdPosition == CdPosition)
						positionTreeView.SelectedNode = tn2;
				}
				else if (cdPosition.Length == 6)
				{
					tn3 = new TreeNode("[" + cdPosition + "]" + nmPosition);
					tn3.Tag = cdPosition + "†" + nmFullPosition;
					tn3.ImageIndex = 2;
					tn3.SelectedImageIndex = 2;
					tn2.Nodes.Add(tn3);
					if (cdPosition == CdPosition)
						positionTreeView.SelectedNode = tn3;
				}
				else if (cdPosition.Length == 8)
				{
					tn4 = new TreeNode("[" + cdPosition + "]" + nmPosition);
					tn4.Tag = cdPosition + "†" + nmFullPosition;
					tn4.ImageIndex = 3;
					tn4.SelectedImageIndex = 3;
					tn3.Nodes.Add(tn4);
					if (cdPosition == CdPosition)
						positionTreeView.SelectedNode = tn4;
				}
			}

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			okPosition();
		}

		private void okPosition()
		{
			// Results are only updated when rows exist and a node is selected; the form closes
			// either way.
			if (goodsPositionDataSet.Tables["listDataTable"].Rows.Count > 0 && positionTreeView.SelectedNode != null)
			{
				NmPosition = positionTreeView.SelectedNode.Text;
				NmFullPosition = positionTreeView.SelectedNode.Tag.ToString().Split('†')[1];
				CdPosition = positionTreeView.SelectedNode.Tag.ToString().Split('†')[0];
			}
			this.Close();
		}

		/// <summary>
		/// KeyPreview on the form lets these keys arrive here before the tree view handles them.
		/// </summary>
		private void GoodsPositionHelpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				okPosition();
			}
			else if(e.KeyCode == Keys.Back)
			{
				this.Close();
			}
		}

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

#region Windows Form Designer generated code
/// <summary>
/// Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsPositionHelpForm));
this.cancelPictureBox = new System.Windows.Forms.PictureBox();
this.savePictureBox = new System.Windows.Forms.PictureBox();
this.positionTreeView = new System.Windows.Forms.TreeView();
this.treeImageList = new System.Windows.Forms.ImageList();
this.SuspendLayout();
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
// positionTreeView
// 
this.positionTreeView.ImageIndex = 0;
this.positionTreeView.ImageList = this.treeImageList;
this.positionTreeView.Location = new System.Drawing.Point(3, 3);
this.positionTreeView.Name = "positionTreeView";
this.positionTreeView.SelectedImageIndex = 0;
this.positionTreeView.Size = new System.Drawing.Size(222, 143);
this.positionTreeView.TabIndex = 4;
// 
// treeImageList
// 
this.treeImageList.Images.Clear();
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
// 
// GoodsPositionHelpForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
this.ClientSize = new System.Drawing.Size(228, 202);
this.Controls.Add(this.positionTreeView);
this.Controls.Add(this.cancelPictureBox);
this.Controls.Add(this.savePictureBox);
this.KeyPreview = true;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "GoodsPositionHelpForm";
this.Text = "상품위치 선택";
this.TopMost = true;
this.Load += new System.EventHandler(this.GoodsPositionHelpForm_Load);
this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoodsPositionHelpForm_KeyDown);
this.ResumeLayout(false);
}
#endregion
	}
}
