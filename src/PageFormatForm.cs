/*
 * Copies the width and height of the page format passed in into two boxes at construction, and
 * writes both back only when OK parses them. The OK button has no DialogResult of its own: its
 * handler sets OK after the writes succeed, so a bad entry keeps the dialog open for correction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Shows the current page's width and height in twips and writes them back on OK.
	/// </summary>
	public class PageFormatForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblWidth;
		public System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label lblHeight;
		public System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private Amyuni.PDFCreator.IacPageFormat m_pageFormat;

		public PageFormatForm(Amyuni.PDFCreator.IacPageFormat pageFormat)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_pageFormat = pageFormat;
			txtWidth.Text = pageFormat.Width.ToString();
			txtHeight.Text = pageFormat.Height.ToString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblWidth = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(8, 16);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(96, 16);
			this.lblWidth.TabIndex = 0;
			this.lblWidth.Text = "Width:";
			// 
			// txtWidth
			// 
			this.txtWidth.Location = new System.Drawing.Point(112, 12);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(144, 20);
			this.txtWidth.TabIndex = 1;
			this.txtWidth.Text = "";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(8, 44);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(96, 16);
			this.lblHeight.TabIndex = 2;
			this.lblHeight.Text = "Height:";
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(112, 40);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(144, 20);
			this.txtHeight.TabIndex = 3;
			this.txtHeight.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(100, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// PageFormatForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblWidth,
															  this.txtWidth,
															  this.lblHeight,
															  this.txtHeight,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageFormatForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Page Format";
			this.ResumeLayout(false);

		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both values are parsed before either is assigned, so text such as "abc" in the
				// height box leaves the width unchanged too.
				int width = Convert.ToInt32(txtWidth.Text);
				int height = Convert.ToInt32(txtHeight.Text);
				m_pageFormat.Width = width;
				m_pageFormat.Height = height;
				this.DialogResult = DialogResult.OK;
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
	}
}
