/*
 * PropertiesCtrl fills the list from an object, tags each row with its attribute and shows its
 * host form. Picking a row copies that row's value into the box. Apply sets the tagged attribute
 * from the box and refreshes the PDF control held in PDFCreatorCtrl, which must be set beforehand.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// The properties window: lists the attributes of the object the control hands it, and writes
	/// back a value typed for the selected attribute.
	/// </summary>
	public class PropertiesForm : System.Windows.Forms.Form
	{
		public PDFCreatorApp.PropertiesCtrl PropertiesCtrl;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.Label lblValue;
		public System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnApply;
		private System.ComponentModel.Container components = null;

		public PropertiesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// What the control hands the selected object to when the Properties tool runs.
		/// </summary>
		public Amyuni.PDFCreator.IacPropertiesCtrlInterface PropertiesCtrlInterface
		{
			get { return PropertiesCtrl; }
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
			this.PropertiesCtrl = new PDFCreatorApp.PropertiesCtrl();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PropertiesCtrl
			// 
			this.PropertiesCtrl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.colName,
																							 this.colValue});
			this.PropertiesCtrl.FullRowSelect = true;
			this.PropertiesCtrl.HideSelection = false;
			this.PropertiesCtrl.Location = new System.Drawing.Point(8, 8);
			this.PropertiesCtrl.MultiSelect = false;
			this.PropertiesCtrl.Name = "PropertiesCtrl";
			this.PropertiesCtrl.Size = new System.Drawing.Size(256, 240);
			this.PropertiesCtrl.TabIndex = 0;
			this.PropertiesCtrl.View = System.Windows.Forms.View.Details;
			this.PropertiesCtrl.SelectedIndexChanged += new System.EventHandler(this.PropertiesCtrl_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "Attribute";
			this.colName.Width = 100;
			// 
			// colValue
			// 
			this.colValue.Text = "Value";
			this.colValue.Width = 150;
			// 
			// lblValue
			// 
			this.lblValue.Location = new System.Drawing.Point(8, 260);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(40, 16);
			this.lblValue.TabIndex = 1;
			this.lblValue.Text = "Value:";
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(48, 256);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(136, 20);
			this.txtValue.TabIndex = 2;
			this.txtValue.Text = "";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(189, 254);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// PropertiesForm
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 288);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.PropertiesCtrl,
																		  this.lblValue,
																		  this.txtValue,
																		  this.btnApply});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PropertiesForm";
			this.ShowInTaskbar = false;
			this.Text = "Properties";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertiesForm_FormClosing);
			this.ResumeLayout(false);

		}

		private void PropertiesCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deselecting the old row also raises this event while nothing is selected; that call
			// is skipped, so the box keeps its text.
			if (PropertiesCtrl.SelectedItems.Count > 0)
			{
				txtValue.Text = PropertiesCtrl.SelectedItems[0].SubItems[1].Text;
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Throws when no row is selected. The catch turns that, or any exception from the
				// Value setter, into a message box, and a failing setter leaves the row's text as
				// it was.
				ListViewItem item = PropertiesCtrl.SelectedItems[0];
				Amyuni.PDFCreator.IacAttribute attribute = (Amyuni.PDFCreator.IacAttribute)item.Tag;
				// The control converts the typed text to the attribute's own type.
				attribute.Value = txtValue.Text;
				// Reads the stored value back rather than copying the box, so the row shows the
				// value as the attribute holds it after conversion.
				item.SubItems[1].Text = attribute.Value.ToString();
				PropertiesCtrl.PDFCreatorCtrl.Refresh();
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// The window is created once in AppForm_Load, so closing it by hand only hides it.
		/// </summary>
		private void PropertiesForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Other close reasons are let through, so the form really closes when its owner or the
			// application does.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}
	}

	/// <summary>
	/// The list of the object's attributes, one row each, that the control fills through
	/// IacPropertiesCtrlInterface.
	/// </summary>
	public class PropertiesCtrl : System.Windows.Forms.ListView, Amyuni.PDFCreator.IacPropertiesCtrlInterface
	{
		private Amyuni.PDFCreator.PDFCreator m_pdfCreatorCtrl;

		public Amyuni.PDFCreator.PDFCreator PDFCreatorCtrl
		{
			get { return m_pdfCreatorCtrl; }
			set { m_pdfCreatorCtrl = value; }
		}

		/// <summary>
		/// Clearing first drops the previous object's rows. Each row's Tag holds the attribute
		/// itself, so Apply writes through it with no lookup by name.
		/// </summary>
		public void ShowObject(Amyuni.PDFCreator.IacObject iacObject)
		{
			Items.Clear();
			foreach (Amyuni.PDFCreator.IacAttribute attribute in iacObject.Attributes)
			{
				ListViewItem item = new ListViewItem(new string[] { attribute.Name, attribute.Value.ToString() });
				item.Tag = attribute;
				Items.Add(item);
			}
			FindForm().Show();
		}
	}
}
