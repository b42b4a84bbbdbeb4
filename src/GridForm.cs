/*
 * Acts as the grid-spacing interface itself: GridCtrl returns the form, and AskGridSpacing fills
 * the box, shows the form modally and parses the reply. Any outcome other than a parsed OK returns
 * the spacing passed in, so the caller always gets a number.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Asks the grid spacing, in twips, for the control's grid.
	/// </summary>
	public class GridForm : System.Windows.Forms.Form, Amyuni.PDFCreator.IacGridCtrlInterface
	{
		private System.Windows.Forms.Label lblSpacing;
		public System.Windows.Forms.TextBox txtSpacing;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// What the control asks for a new grid spacing.
		/// </summary>
		public Amyuni.PDFCreator.IacGridCtrlInterface GridCtrl
		{
			get { return this; }
		}

		public GridForm()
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
			this.lblSpacing = new System.Windows.Forms.Label();
			this.txtSpacing = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSpacing
			// 
			this.lblSpacing.Location = new System.Drawing.Point(8, 16);
			this.lblSpacing.Name = "lblSpacing";
			this.lblSpacing.Size = new System.Drawing.Size(96, 16);
			this.lblSpacing.TabIndex = 0;
			this.lblSpacing.Text = "Grid spacing:";
			// 
			// txtSpacing
			// 
			this.txtSpacing.Location = new System.Drawing.Point(112, 12);
			this.txtSpacing.Name = "txtSpacing";
			this.txtSpacing.Size = new System.Drawing.Size(144, 20);
			this.txtSpacing.TabIndex = 1;
			this.txtSpacing.Text = "";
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
			// GridForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 76);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblSpacing,
															  this.txtSpacing,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GridForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Grid Properties";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Shows the current spacing and returns the one typed, or the current one on Cancel.
		/// </summary>
		public int AskGridSpacing(int spacing)
		{
			txtSpacing.Text = spacing.ToString();
			if (this.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Convert.ToInt32 throws on text such as "12a" or on values beyond the int
					// range; the message is shown and the old spacing is returned, so 120 stays
					// 120.
					return Convert.ToInt32(txtSpacing.Text);
				}
				catch(System.Exception err)
				{
					MessageBox.Show(err.Message);
				}
			}
			return spacing;
		}
	}
}
