/*
 * A modal prompt for two coordinates whose public X and Y boxes are read by the caller; the form
 * accepts any text and parses nothing itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks for a point on the current page, in twips.
	/// </summary>
	public class ObjectXYForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblX;
		/// <summary>
		/// Raw text, so conversion to a number and its error handling belong to the caller.
		/// </summary>
		public System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label lblY;
		public System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public ObjectXYForm()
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
			this.lblX = new System.Windows.Forms.Label();
			this.txtX = new System.Windows.Forms.TextBox();
			this.lblY = new System.Windows.Forms.Label();
			this.txtY = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(8, 16);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(96, 16);
			this.lblX.TabIndex = 0;
			this.lblX.Text = "X:";
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(112, 12);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(144, 20);
			this.txtX.TabIndex = 1;
			this.txtX.Text = "";
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(8, 44);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(96, 16);
			this.lblY.TabIndex = 2;
			this.lblY.Text = "Y:";
			// 
			// txtY
			// 
			this.txtY.Location = new System.Drawing.Point(112, 40);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(144, 20);
			this.txtY.TabIndex = 3;
			this.txtY.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(100, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// ObjectXYForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblX,
															  this.txtX,
															  this.lblY,
															  this.txtY,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectXYForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Object at X,Y";
			this.ResumeLayout(false);

		}
	}
}
