/*
 * A modal prompt with one public box for a page number; it parses nothing, so the caller converts
 * the text and handles bad input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks for a page number.
	/// </summary>
	public class PageNumberForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPageNumber;
		/// <summary>
		/// Starts empty on each new form, and being public it can be filled before showing.
		/// </summary>
		public System.Windows.Forms.TextBox txtPageNumber;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public PageNumberForm()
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
			this.lblPageNumber = new System.Windows.Forms.Label();
			this.txtPageNumber = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPageNumber
			// 
			this.lblPageNumber.Location = new System.Drawing.Point(8, 16);
			this.lblPageNumber.Name = "lblPageNumber";
			this.lblPageNumber.Size = new System.Drawing.Size(96, 16);
			this.lblPageNumber.TabIndex = 0;
			this.lblPageNumber.Text = "Page number:";
			// 
			// txtPageNumber
			// 
			this.txtPageNumber.Location = new System.Drawing.Point(112, 12);
			this.txtPageNumber.Name = "txtPageNumber";
			this.txtPageNumber.Size = new System.Drawing.Size(144, 20);
			this.txtPageNumber.TabIndex = 1;
			this.txtPageNumber.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(100, 44);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// PageNumberForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 76);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblPageNumber,
															  this.txtPageNumber,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageNumberForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Page Number";
			this.ResumeLayout(false);

		}
	}
}
