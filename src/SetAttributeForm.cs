/*
 * A fixed-size dialog with three text boxes, for an object name, an attribute name and a value,
 * and OK and Cancel buttons. When shown with ShowDialog, either button closes it with its
 * DialogResult, and Enter or Escape presses them. The boxes are public, so the caller fills and
 * reads them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks for an object name, one of its attribute names and the new value.
	/// </summary>
	public class SetAttributeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblObjectName;
		public System.Windows.Forms.TextBox txtObjectName;
		private System.Windows.Forms.Label lblAttributeName;
		public System.Windows.Forms.TextBox txtAttributeName;
		private System.Windows.Forms.Label lblAttributeValue;
		public System.Windows.Forms.TextBox txtAttributeValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public SetAttributeForm()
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
			this.lblObjectName = new System.Windows.Forms.Label();
			this.txtObjectName = new System.Windows.Forms.TextBox();
			this.lblAttributeName = new System.Windows.Forms.Label();
			this.txtAttributeName = new System.Windows.Forms.TextBox();
			this.lblAttributeValue = new System.Windows.Forms.Label();
			this.txtAttributeValue = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblObjectName
			// 
			this.lblObjectName.Location = new System.Drawing.Point(8, 16);
			this.lblObjectName.Name = "lblObjectName";
			this.lblObjectName.Size = new System.Drawing.Size(96, 16);
			this.lblObjectName.TabIndex = 0;
			this.lblObjectName.Text = "Object name:";
			// 
			// txtObjectName
			// 
			this.txtObjectName.Location = new System.Drawing.Point(112, 12);
			this.txtObjectName.Name = "txtObjectName";
			this.txtObjectName.Size = new System.Drawing.Size(144, 20);
			this.txtObjectName.TabIndex = 1;
			this.txtObjectName.Text = "";
			// 
			// lblAttributeName
			// 
			this.lblAttributeName.Location = new System.Drawing.Point(8, 44);
			this.lblAttributeName.Name = "lblAttributeName";
			this.lblAttributeName.Size = new System.Drawing.Size(96, 16);
			this.lblAttributeName.TabIndex = 2;
			this.lblAttributeName.Text = "Attribute name:";
			// 
			// txtAttributeName
			// 
			this.txtAttributeName.Location = new System.Drawing.Point(112, 40);
			this.txtAttributeName.Name = "txtAttributeName";
			this.txtAttributeName.Size = new System.Drawing.Size(144, 20);
			this.txtAttributeName.TabIndex = 3;
			this.txtAttributeName.Text = "";
			// 
			// lblAttributeValue
			// 
			this.lblAttributeValue.Location = new System.Drawing.Point(8, 72);
			this.lblAttributeValue.Name = "lblAttributeValue";
			this.lblAttributeValue.Size = new System.Drawing.Size(96, 16);
			this.lblAttributeValue.TabIndex = 4;
			this.lblAttributeValue.Text = "Value:";
			// 
			// txtAttributeValue
			// 
			this.txtAttributeValue.Location = new System.Drawing.Point(112, 68);
			this.txtAttributeValue.Name = "txtAttributeValue";
			this.txtAttributeValue.Size = new System.Drawing.Size(144, 20);
			this.txtAttributeValue.TabIndex = 5;
			this.txtAttributeValue.Text = "";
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
			// SetAttributeForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 132);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblObjectName,
															  this.txtObjectName,
															  this.lblAttributeName,
															  this.txtAttributeName,
															  this.lblAttributeValue,
															  this.txtAttributeValue,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetAttributeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Attribute";
			this.ResumeLayout(false);

		}
	}
}
