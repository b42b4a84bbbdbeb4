/*
 * Fills a details list from the object passed to the constructor, one row per attribute with its
 * name and value text. The list is built once and is not refreshed while the form is open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Lists every attribute of one object with its value.
	/// </summary>
	public class AttributesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvAttributes;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public AttributesForm(Amyuni.PDFCreator.IacObject iacObject)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			foreach (Amyuni.PDFCreator.IacAttribute attribute in iacObject.Attributes)
			{
				// Each row holds two subitems that match the two columns, and each value becomes
				// text through its own ToString.
				lvAttributes.Items.Add(new ListViewItem(new string[] { attribute.Name, attribute.Value.ToString() }));
			}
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
			this.lvAttributes = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvAttributes
			// 
			this.lvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.colName,
																						   this.colValue});
			this.lvAttributes.FullRowSelect = true;
			this.lvAttributes.Location = new System.Drawing.Point(8, 8);
			this.lvAttributes.Name = "lvAttributes";
			this.lvAttributes.Size = new System.Drawing.Size(296, 240);
			this.lvAttributes.TabIndex = 0;
			this.lvAttributes.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			this.colName.Text = "Attribute";
			this.colName.Width = 110;
			// 
			// colValue
			// 
			this.colValue.Text = "Value";
			this.colValue.Width = 180;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(229, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// AttributesForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(312, 288);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lvAttributes,
																		  this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AttributesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Attributes";
			this.ResumeLayout(false);

		}
	}
}
