/*
 * A modal prompt whose public name and text boxes are read by the caller after it closes. The
 * constructor flag decides whether the text row is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks for an object name and, unless only the name is wanted, a text value.
	/// </summary>
	public class ObjectForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		public System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblValue;
		public System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public ObjectForm(bool nameOnly)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the name is asked for when nameOnly is true.
			lblValue.Visible = !nameOnly;
			// Hidden controls keep their place, so the dialog keeps its full height with an empty
			// gap, and txtValue keeps its empty designer text.
			txtValue.Visible = !nameOnly;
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
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(96, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(144, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			// 
			// lblValue
			// 
			this.lblValue.Location = new System.Drawing.Point(8, 44);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(96, 16);
			this.lblValue.TabIndex = 2;
			this.lblValue.Text = "Text:";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(112, 40);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(144, 20);
			this.txtValue.TabIndex = 3;
			this.txtValue.Text = "";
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
			// ObjectForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblName,
															  this.txtName,
															  this.lblValue,
															  this.txtValue,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Object";
			this.ResumeLayout(false);

		}
	}
}
