/*
 * These tests drive the application's main window through its own toolbars and menu items and then
 * check the document or the messages shown. Each test runs inside Ui.Run, which hands it the form.
 * Ui.Answer is given, in order, one handler for each dialog or message box that the following
 * clicks open. Ui.Messages collects message-box texts, so a test can assert exactly which errors
 * appeared. Many tests start from Ui.NewWithLabel, which leaves one page holding a label with the
 * given name and text.
 */
using System.Windows.Forms;
using Amyuni.PDFCreator;
using Xunit;

namespace PDFCreatorApp.Tests
{
	/// <summary>Start, New, and the Object, Page, Edit and Help menu jobs, through AppForm's own menu items.</summary>
	public class DocumentJobsTests
	{
		[Fact]
		public void StartShowsTheMainWindowWithOnlyNewAndOpenEnabled()
		{
			// Before any document exists, only the first two toolbar3 buttons (New and Open, as
			// the test name says) are enabled. Editing buttons and the PDF control itself stay
			// disabled.
			Ui.Run(form =>
			{
				ToolBar bar = (ToolBar)Ui.Get(form, "toolBar3");
				Assert.True(bar.Buttons[0].Enabled && bar.Buttons[1].Enabled);
				Assert.False(bar.Buttons[2].Enabled || ((ToolBar)Ui.Get(form, "toolBar1")).Buttons[0].Enabled);
				Assert.True(((ToolBar)Ui.Get(form, "toolBar3")).ImageList.Images.Count > 20);
				Assert.Equal("Align Left", ((ToolBar)Ui.Get(form, "toolBar2")).Buttons[5].ToolTipText);
				Assert.Equal(2, ((TabControl)Ui.Get(form, "tabLeftPane")).TabPages.Count);
				Assert.False(Ui.Pdf(form).Enabled);
			});
		}

		[Fact]
		public void NewShowsABlankLetterPageAndEnablesTheToolbars()
		{
			Ui.Run(form =>
			{
				Ui.Button(form, "toolBar3", 0);
				IacDocument doc = Ui.Pdf(form).Document;
				Assert.Equal(1, doc.PageCount);
				// The sizes are in twips (1440 per inch). A Letter page is 8.5 × 1440 = 12240 wide
				// and 11 × 1440 = 15840 high.
				Assert.Equal(12240, doc.CurrentPage.GetPageFormat().Width);
				Assert.Equal(15840, doc.CurrentPage.GetPageFormat().Height);
				Assert.True(((ToolBar)Ui.Get(form, "toolBar1")).Buttons[0].Enabled && Ui.Pdf(form).Enabled);
			});
		}

		[Fact]
		public void CreateObjectMakesANamedLabelThatSelectAllSelects()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				IacDocument doc = Ui.Pdf(form).Document;
				Assert.Equal("Hello", doc.ObjectByName("Greeting").AttributeByName("Text").Value);
				Assert.Equal(IacObjectType.acTypeLabel, doc.ObjectByName("Greeting").Type);
				// The first answer reuses "Greeting", which is refused with one message, and
				// Ui.Close dismisses that message box. The third answer creates a second label
				// with an empty name, so the page ends with two objects.
				Ui.Answer(Ui.Ok("txtName", "Greeting", "txtValue", "Again"), Ui.Close, Ui.Ok("txtName", "", "txtValue", "Nameless"));
				Ui.Click(form, "menuItemCreateObject");
				Ui.Click(form, "menuItemCreateObject");
				// Only the duplicate name produced a message, and the existing label's text stayed
				// "Hello". An empty name is accepted.
				Assert.Equal(new[] { "An object named \"Greeting\" exists already." }, Ui.Messages);
				Assert.Equal("Hello", doc.ObjectByName("Greeting").AttributeByName("Text").Value);
				Assert.Equal("Nameless", doc.ObjectByName("").AttributeByName("Text").Value);
				Ui.Click(form, "menuItemSelectAll");
				Assert.Equal(2, doc.GetSelectedObjectCount());
			});
		}

		[Fact]
		public void ObjectByNameAndByXYShowEveryAttribute()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				string listed = null;
				// Reads every row of the attribute list as name=value; and then accepts the
				// dialog, so the same handler serves both lookup dialogs.
				System.Action<Form> read = f =>
				{
					listed = "";
					foreach (ListViewItem item in ((ListView)f.Controls.Find("lvAttributes", true)[0]).Items)
						listed += item.Text + "=" + item.SubItems[1].Text + ";";
					((Button)f.AcceptButton).PerformClick();
				};
				Ui.Answer(Ui.Ok("txtName", "Greeting"), read);
				Ui.Click(form, "menuItemGetObjectByName");
				Assert.Contains("Name=Greeting;", listed);
				Assert.Contains("Text=Hello;", listed);
				listed = null;
				// Point 1500,1500 falls on the label, while 9000,9000 further down falls on
				// nothing.
				Ui.Answer(Ui.Ok("txtX", "1500", "txtY", "1500"), read);
				Ui.Click(form, "menuItemObjectByXY");
				Assert.Contains("Name=Greeting;", listed);
				Ui.Answer(Ui.Ok("txtName", "Nobody"), Ui.Close, Ui.Ok("txtX", "9000", "txtY", "9000"), Ui.Close);
				Ui.Click(form, "menuItemGetObjectByName");
				Ui.Click(form, "menuItemObjectByXY");
				Assert.Equal(new[] { "Object not found", "Object not found" }, Ui.Messages);
			});
		}

		[Fact]
		public void GetAttributeShowsNameEqualsValue()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				Ui.Answer(Ui.Ok("txtObjectName", "Greeting", "txtAttributeName", "Text"), Ui.Close,
					Ui.Ok("txtObjectName", "Greeting", "txtAttributeName", "Colour"), Ui.Close);
				Ui.Click(form, "menuItemGetAttributeByName");
				Ui.Click(form, "menuItemGetAttributeByName");
				Assert.Equal(new[] { "Text = Hello", "Object or attribute not set" }, Ui.Messages);
			});
		}

		[Fact]
		public void SetAttributeConvertsTheTypedTextByTheAttributeType()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				// The float is turned into text with the current culture, so the decimal separator
				// matches what the dialog parses back. The checks below show each text converted
				// to the attribute's own type: string, int or float.
				string[,] typed = { { "Text", "Bye" }, { "Left", "2000" }, { "TextColor", "255" }, { "Bold", "1" }, { "FontSize", (20.5f).ToString() } };
				for (int i = 0; i < typed.GetLength(0); i++)
				{
					Ui.Answer(Ui.Ok("txtObjectName", "Greeting", "txtAttributeName", typed[i, 0], "txtAttributeValue", typed[i, 1]));
					Ui.Click(form, "menuItemSetAttributeByName");
				}
				IacObject label = Ui.Pdf(form).Document.ObjectByName("Greeting");
				Assert.Equal("Bye", label.AttributeByName("Text").Value);
				Assert.Equal(2000, label.AttributeByName("Left").Value);
				Assert.Equal(255, label.AttributeByName("TextColor").Value);
				Assert.Equal(1, label.AttributeByName("Bold").Value);
				Assert.Equal(20.5f, label.AttributeByName("FontSize").Value);
				// Text that does not parse for an int attribute is rejected with a message, and
				// the old value 2000 is kept.
				Ui.Answer(Ui.Ok("txtObjectName", "Greeting", "txtAttributeName", "Left", "txtAttributeValue", "wide"), Ui.Close);
				Ui.Click(form, "menuItemSetAttributeByName");
				Assert.Equal(new[] { "Object or Attribute not found" }, Ui.Messages);
				Assert.Equal(2000, label.AttributeByName("Left").Value);
			});
		}

		[Fact]
		public void ActivateRedrawScrollAndDeleteWorkByName()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Click(form, "menuItemAppendPage");
				// Activate, Redraw and ScrollIntoView each open a name dialog, so there is one
				// answer per click. After the append, page 2 is current, and Activate brings the
				// label's page 1 back and selects the label.
				Ui.Answer(Ui.Ok("txtName", "Greeting"), Ui.Ok("txtName", "Greeting"), Ui.Ok("txtName", "Greeting"));
				Ui.Click(form, "menuItemActivate");
				Assert.Equal(1, doc.CurrentPage.PageNumber);
				Assert.Equal(1, doc.GetSelectedObjectCount());
				Ui.Click(form, "menuItemRedraw");
				Ui.Click(form, "menuItemScrollIntoView");
				Ui.Answer(Ui.Ok("txtName", "Greeting"), Ui.Ok("txtName", "Greeting"), Ui.Close);
				Ui.Click(form, "menuItemDeleteObject");
				Assert.Null(doc.ObjectByName("Greeting"));
				Ui.Click(form, "menuItemDeleteObject");
				Assert.Equal(new[] { "Object not found" }, Ui.Messages);
			});
		}

		[Fact]
		public void NewAppendAndDuplicatePageAddPages()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				IacDocument doc = Ui.Pdf(form).Document;
				// The trace shows New Page inserting right after the current page. Duplicate makes
				// page 2 (with the label) current, and New adds an empty page 3. With page 1
				// current, New inserts at index 1, pushing the duplicate to index 2. Append then
				// adds page 5 at the end and makes it current.
				Ui.Click(form, "menuItemDuplicatePage");
				Assert.Equal(2, doc.CurrentPage.PageNumber);
				Assert.Equal(1, doc.CurrentPage.ObjectCount());
				Ui.Click(form, "menuItemNewPage");
				Assert.Equal(3, doc.CurrentPage.PageNumber);
				Assert.Equal(0, doc.CurrentPage.ObjectCount());
				doc.CurrentPage = doc.GetPage(0);
				Ui.Click(form, "menuItemNewPage");
				Ui.Click(form, "menuItemAppendPage");
				Assert.Equal(5, doc.PageCount);
				Assert.Equal(1, doc.GetPage(2).ObjectCount());
				Assert.Equal(5, doc.CurrentPage.PageNumber);
			});
		}

		[Fact]
		public void RotateTurnsTheCurrentPageFromTheMenuAndTheToolbar()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				IacPage page = Ui.Pdf(form).Document.CurrentPage;
				// Rotation is kept modulo 360. 0 − 90 gives 270, and 270 + 180 = 450 gives 90.
				// Plus 90 gives 180, toolbar button 21 adds 90 to reach 270, and button 20
				// subtracts 90 back to 180.
				Ui.Click(form, "menuItemMinus90");
				Assert.Equal(270, page.Rotation);
				Ui.Click(form, "menuItem180");
				Assert.Equal(90, page.Rotation);
				Ui.Click(form, "menuItemPlus90");
				Ui.Button(form, "toolBar3", 21);
				Assert.Equal(270, page.Rotation);
				Ui.Button(form, "toolBar3", 20);
				Assert.Equal(180, page.Rotation);
				// With the page gone, those toolbar buttons must do nothing and show no message.
				page.Delete(true);
				Ui.Button(form, "toolBar3", 21);
				Ui.Button(form, "toolBar3", 13);
				Assert.Empty(Ui.Messages);
			});
		}

		[Fact]
		public void MovePagesPutsTheRangeAtTheTargetPage()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				IacDocument doc = Ui.Pdf(form).Document;
				IacPage first = doc.GetPage(0);
				Ui.Click(form, "menuItemAppendPage");
				Ui.Click(form, "menuItemAppendPage");
				IacPage last = doc.GetPage(2);
				// Pages start as [first, middle, last]. Moving page 1, one page long, to page 3
				// gives [middle, last, first].
				Ui.Answer(Ui.Ok("txtFromPage", "1", "txtNumPages", "1", "txtToPage", "3"));
				Ui.Click(form, "menuItemMovePage");
				Assert.Same(first, doc.GetPage(2));
				Assert.Same(last, doc.GetPage(1));
				// Moving two pages from page 2 to page 3 is rejected as an invalid range. A
				// non-numeric start page is also rejected, and the order stays unchanged.
				Ui.Answer(Ui.Ok("txtFromPage", "2", "txtNumPages", "2", "txtToPage", "3"), Ui.Close, Ui.Ok("txtFromPage", "x", "txtNumPages", "1", "txtToPage", "1"), Ui.Close);
				Ui.Click(form, "menuItemMovePage");
				Ui.Click(form, "menuItemMovePage");
				Assert.Equal("Invalid page range", Ui.Messages[0]);
				Assert.Same(first, doc.GetPage(2));
			});
		}

		[Fact]
		public void ObjectCountAndClearActOnTheCurrentPage()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				// The two Close answers dismiss the two count messages. Clear opens no dialog.
				Ui.Answer(Ui.Ok("txtName", "Other", "txtValue", "Text"), Ui.Close, Ui.Close);
				Ui.Click(form, "menuItemCreateObject");
				Ui.Click(form, "menuItemObjectCount");
				Ui.Click(form, "menuItemClear");
				Ui.Click(form, "menuItemObjectCount");
				Assert.Equal(new[] { "Number of objects on current page = 2", "Number of objects on current page = 0" }, Ui.Messages);
			});
		}

		[Fact]
		public void PageFormatWritesTheTypedSizeBack()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				Ui.Answer(Ui.Ok("txtWidth", "11906", "txtHeight", "16838"));
				Ui.Click(form, "menuItemPageFormat");
				IacPageFormat format = Ui.Pdf(form).Document.CurrentPage.GetPageFormat();
				Assert.Equal(11906, format.Width);
				Assert.Equal(16838, format.Height);
				bool stayed = false;
				// The timer fires after the dialog has had its OK click with a bad height. If the
				// dialog is still visible then, invalid input kept it open. The timer records that
				// and cancels the dialog, so the width must stay 11906.
				Timer later = new Timer();
				later.Interval = 500;
				Ui.Answer(f =>
				{
					later.Tick += (sender, e) => { later.Stop(); stayed = f.Visible; f.DialogResult = DialogResult.Cancel; };
					later.Start();
					// BeginInvoke delays the OK click until the dialog's message loop is running.
					f.BeginInvoke((System.Action)(() => Ui.Ok("txtWidth", "15000", "txtHeight", "1x")(f)));
				}, Ui.Close);
				Ui.Click(form, "menuItemPageFormat");
				later.Dispose();
				Assert.True(stayed);
				Assert.Equal(11906, format.Width);
			});
		}

		[Fact]
		public void DeletePageTakesAOneBasedNumber()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Click(form, "menuItemAppendPage");
				IacPage second = doc.GetPage(1);
				Ui.Click(form, "menuItemAppendPage");
				doc.CurrentPage = second;
				// With three pages and the second current, deleting page 1 leaves [second, third],
				// and the current page stays the same page object. Page 3 then no longer exists,
				// so that deletion fails and the count stays 2.
				Ui.Answer(Ui.Ok("txtPageNumber", "1"), Ui.Ok("txtPageNumber", "3"), Ui.Close);
				Ui.Click(form, "menuItemDeletePage");
				Assert.Same(second, doc.GetPage(0));
				Assert.Same(second, doc.CurrentPage);
				Ui.Click(form, "menuItemDeletePage");
				Assert.Equal(new[] { "Page not found" }, Ui.Messages);
				Assert.Equal(2, doc.PageCount);
			});
		}

		[Fact]
		public void AboutNamesTheControlAndItsEvaluationCopyright()
		{
			Ui.Run(form =>
			{
				Ui.Answer(Ui.Close);
				Ui.Click(form, "menuItemAbout");
				Assert.Contains("Control Product Name: PDF editing control (stand-in)", Ui.Messages[0]);
				Assert.Contains("Evaluation copy", Ui.Messages[0]);
			});
		}

		[Fact]
		public void MenusEnableTheirItemsFromTheDocumentState()
		{
			Ui.Run(form =>
			{
				// Menu items are enabled from the document state, so each check opens the popup
				// first. Cut and Paste become enabled only after Select All and Copy.
				Assert.False(Ui.Popup(form, "menuItemFile").MenuItems[3].Enabled);
				Assert.False(Ui.Popup(form, "menuItemPage").MenuItems[0].Enabled);
				Assert.False(Ui.Popup(form, "menuItemObject").MenuItems[0].Enabled);
				Ui.NewWithLabel(form, "Greeting", "Hello");
				Assert.True(Ui.Popup(form, "menuItemFile").MenuItems[3].Enabled);
				Assert.True(((MenuItem)Ui.Get(form, "menuItemSavePage")).Enabled);
				Assert.True(Ui.Popup(form, "menuItemPage").MenuItems[8].Enabled);
				Assert.True(Ui.Popup(form, "menuItemObject").MenuItems[0].Enabled);
				Ui.Popup(form, "menuItemEdit");
				Assert.True(((MenuItem)Ui.Get(form, "menuItemUndo")).Enabled);
				Assert.False(((MenuItem)Ui.Get(form, "menuItemCut")).Enabled || ((MenuItem)Ui.Get(form, "menuItemPaste")).Enabled);
				Ui.Click(form, "menuItemSelectAll");
				Ui.Click(form, "menuItemCopy");
				Ui.Popup(form, "menuItemEdit");
				Assert.True(((MenuItem)Ui.Get(form, "menuItemCut")).Enabled && ((MenuItem)Ui.Get(form, "menuItemPaste")).Enabled);
			});
		}
	}
}
