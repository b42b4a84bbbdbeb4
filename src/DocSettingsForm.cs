/*
 * Mirrors four document attributes into four text boxes. Each time the form becomes visible it
 * reads them from the document of the control set through PDF, and OK writes the box texts back.
 * Errors are shown in a message box rather than passed on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Edits the Title, Author, Subject and Keywords of the control's document.
	/// </summary>
	public class DocSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblAuthor;
		public System.Windows.Forms.TextBox txtAuthor;
		private System.Windows.Forms.Label lblSubject;
		public System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblKeywords;
		public System.Windows.Forms.TextBox txtKeywords;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private Amyuni.PDFCreator.PDFCreator m_pdf;
		/// <summary>
		/// Index i pairs with SettingBoxes[i]; for example, 2 is Subject and txtSubject.
		/// </summary>
		private static readonly string[] m_settings = { "Title", "Author", "Subject", "Keywords" };

		/// <summary>
		/// The control whose document settings are shown each time the form opens.
		/// </summary>
		public Amyuni.PDFCreator.PDFCreator PDF
		{
			get { return m_pdf; }
			set { m_pdf = value; }
		}

		private System.Windows.Forms.TextBox[] SettingBoxes
		{
			// Built anew on each call, in the same order as m_settings.
			get { return new System.Windows.Forms.TextBox[] { txtTitle, txtAuthor, txtSubject, txtKeywords }; }
		}

		public DocSettingsForm()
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.txtAuthor = new System.Windows.Forms.TextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblKeywords = new System.Windows.Forms.Label();
			this.txtKeywords = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(96, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(112, 12);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(144, 20);
			this.txtTitle.TabIndex = 1;
			this.txtTitle.Text = "";
			// 
			// lblAuthor
			// 
			this.lblAuthor.Location = new System.Drawing.Point(8, 44);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new System.Drawing.Size(96, 16);
			this.lblAuthor.TabIndex = 2;
			this.lblAuthor.Text = "Author:";
			// 
			// txtAuthor
			// 
			this.txtAuthor.Location = new System.Drawing.Point(112, 40);
			this.txtAuthor.Name = "txtAuthor";
			this.txtAuthor.Size = new System.Drawing.Size(144, 20);
			this.txtAuthor.TabIndex = 3;
			this.txtAuthor.Text = "";
			// 
			// lblSubject
			// 
			this.lblSubject.Location = new System.Drawing.Point(8, 72);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(96, 16);
			this.lblSubject.TabIndex = 4;
			this.lblSubject.Text = "Subject:";
			// 
			// txtSubject
			// 
			this.txtSubject.Location = new System.Drawing.Point(112, 68);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(144, 20);
			this.txtSubject.TabIndex = 5;
			this.txtSubject.Text = "";
			// 
			// lblKeywords
			// 
			this.lblKeywords.Location = new System.Drawing.Point(8, 100);
			this.lblKeywords.Name = "lblKeywords";
			this.lblKeywords.Size = new System.Drawing.Size(96, 16);
			this.lblKeywords.TabIndex = 6;
			this.lblKeywords.Text = "Keywords:";
			// 
			// txtKeywords
			// 
			this.txtKeywords.Location = new System.Drawing.Point(112, 96);
			this.txtKeywords.Name = "txtKeywords";
			this.txtKeywords.Size = new System.Drawing.Size(144, 20);
			this.txtKeywords.TabIndex = 7;
			this.txtKeywords.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(100, 128);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// DocSettingsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															  this.lblTitle,
															  this.txtTitle,
															  this.lblAuthor,
															  this.txtAuthor,
															  this.lblSubject,
															  this.txtSubject,
															  this.lblKeywords,
															  this.txtKeywords,
															  this.btnOK,
															  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DocSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Document Settings";
			this.VisibleChanged += new System.EventHandler(this.DocSettingsForm_VisibleChanged);
			this.ResumeLayout(false);

		}

		private void DocSettingsForm_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				// VisibleChanged also fires when the form hides, so the read runs only on show; if
				// PDF is unset, the failure lands in the catch.
				if (this.Visible)
				{
					// The cast fails for a non-string value, and the loop then stops with the
					// later boxes unchanged.
					for (int i = 0; i < m_settings.Length; i++)
						SettingBoxes[i].Text = (string)m_pdf.Document.AttributeByName(m_settings[i]).Value;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The button's DialogResult closes the dialog even when a write fails, and any
				// writes done before the failure stay applied.
				for (int i = 0; i < m_settings.Length; i++)
					m_pdf.Document.AttributeByName(m_settings[i]).Value = SettingBoxes[i].Text;
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
	}
}
