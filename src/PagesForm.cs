/*
 * A modal prompt with three public boxes, for the first page, the page count and the destination,
 * which the caller reads after OK. No range or number check is done here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks which pages to move and where: the first page, how many pages, and the page they go to.
	/// </summary>
	public class PagesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFromPage;
		/// <summary>
		/// All three values stay raw text; for example, from 2, count 3 and to 5 come back as "2",
		/// "3" and "5" for the caller to convert.
		/// </summary>
		public System.Windows.Forms.TextBox txtFromPage;
		private System.Windows.Forms.Label lblNumPages;
		public System.Windows.Forms.TextBox txtNumPages;
		private System.Windows.Forms.Label lblToPage;
		public System.Windows.Forms.TextBox txtToPage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public PagesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.lblFromPage = new System.Windows.Forms.Label();
			this.txtFromPage = new System.Windows.Forms.TextBox();
			this.lblNumPages = new System.Windows.Forms.Label();
			this.txtNumPages = new System.Windows.Forms.TextBox();
			this.lblToPage = new System.Windows.Forms.Label();
			this.txtToPage = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFromPage
			// 
			this.lblFromPage.Location = new System.Drawing.Point(8, 16);
			this.lblFromPage.Name = "lblFromPage";
			this.lblFromPage.Size = new System.Drawing.Size(96, 16);
			this.lblFromPage.TabIndex = 0;
			this.lblFromPage.Text = "From page:";
			// 
			// txtFromPage
			// 
			this.txtFromPage.Location = new System.Drawing.Point(112, 12);
			this.txtFromPage.Name = "txtFromPage";
			this.txtFromPage.Size = new System.Drawing.Size(144, 20);
			this.txtFromPage.TabIndex = 1;
			this.txtFromPage.Text = "";
			// 
			// lblNumPages
			// 
			this.lblNumPages.Location = new System.Drawing.Point(8, 44);
			this.lblNumPages.Name = "lblNumPages";
			this.lblNumPages.Size = new System.Drawing.Size(96, 16);
			this.lblNumPages.TabIndex = 2;
			this.lblNumPages.Text = "Number of pages:";
			// 
			// txtNumPages
			// 
			this.txtNumPages.Location = new System.Drawing.Point(112, 40);
			this.txtNumPages.Name = "txtNumPages";
			this.txtNumPages.Size = new System.Drawing.Size(144, 20);
			this.txtNumPages.TabIndex = 3;
			this.txtNumPages.Text = "";
			// 
			// lblToPage
			// 
			this.lblToPage.Location = new System.Drawing.Point(8, 72);
			this.lblToPage.Name = "lblToPage";
			this.lblToPage.Size = new System.Drawing.Size(96, 16);
			this.lblToPage.TabIndex = 4;
			this.lblToPage.Text = "To page:";
			// 
			// txtToPage
			// 
			this.txtToPage.Location = new System.Drawing.Point(112, 68);
			this.txtToPage.Name = "txtToPage";
			this.txtToPage.Size = new System.Drawing.Size(144, 20);
			this.txtToPage.TabIndex = 5;
			this.txtToPage.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(100, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// PagesForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 132);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblFromPage,
															  this.txtFromPage,
															  this.lblNumPages,
															  this.txtNumPages,
															  this.lblToPage,
															  this.txtToPage,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PagesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Move Pages";
			this.ResumeLayout(false);

		}
	}
}
