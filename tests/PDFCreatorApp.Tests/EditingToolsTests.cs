/*
 * Exercises the main form's editing, drawing, format, properties and view commands by clicking its
 * menu items and toolbar buttons through Ui, then reading results from the PDFCreator document or
 * private fields. Each test starts from a fresh form inside Ui.Run. Any dialog a command opens
 * must have its answer queued with Ui.Answer before the click, in the order the dialogs appear.
 * Toolbar buttons are named only by their position in the bar, so what a position does is known
 * here only from what the assertions check.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using Xunit;

namespace PDFCreatorApp.Tests
{
	/// <summary>Undo, clipboard, find, and the drawing, format and view toolbars, through AppForm's own buttons.</summary>
	public class EditingToolsTests
	{
		/// <summary>
		/// ObjectByName gives null for a missing name, as the tests assert elsewhere, so a missing
		/// object makes this throw.
		/// </summary>
		static object Text(IacDocument doc, string name)
		{
			return doc.ObjectByName(name).AttributeByName("Text").Value;
		}

		[Fact]
		public void UndoAndRedoStepThroughEachChange()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Answer(Ui.Ok("txtObjectName", "Greeting", "txtAttributeName", "Text", "txtAttributeValue", "Bye"));
				Ui.Click(form, "menuItemSetAttributeByName");
				// Three undo levels at this point are what let four undos later go back past the
				// label's creation.
				Assert.Equal(3, doc.UndoLevels());
				Ui.Click(form, "menuItemUndo");
				Assert.Equal("Hello", Text(doc, "Greeting"));
				// Redo's Enabled state is set when the Edit menu pops up, so Popup is called
				// before it is read.
				Ui.Popup(form, "menuItemEdit");
				Assert.True(((MenuItem)Ui.Get(form, "menuItemRedo")).Enabled);
				Ui.Click(form, "menuItemRedo");
				Assert.Equal("Bye", Text(doc, "Greeting"));
				// Position 10 acts as Undo; four steps go back past the label's creation, so the
				// object is gone.
				for (int i = 0; i < 4; i++)
					Ui.Button(form, "toolBar3", 10);
				Assert.Null(doc.ObjectByName("Greeting"));
				// Two redos with position 11 recreate the label but stop before the text change,
				// so it reads Hello again.
				Ui.Button(form, "toolBar3", 11);
				Ui.Button(form, "toolBar3", 11);
				Assert.Equal("Hello", Text(doc, "Greeting"));
				// Any new change, here appending a page, must clear the redo history and disable
				// Redo.
				Ui.Click(form, "menuItemAppendPage");
				Assert.Equal(0, doc.RedoLevels());
				Ui.Popup(form, "menuItemEdit");
				Assert.False(((MenuItem)Ui.Get(form, "menuItemRedo")).Enabled);
			});
		}

		[Fact]
		public void CutCopyAndPasteGivePastedObjectsNewUniqueNames()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				IacDocument doc = Ui.Pdf(form).Document;
				// Pasting the copied label twice must not reuse the name Greeting; the pastes are
				// expected as Label1 and Label2.
				Ui.Click(form, "menuItemSelectAll");
				Ui.Click(form, "menuItemCopy");
				Ui.Click(form, "menuItemPaste");
				Ui.Click(form, "menuItemPaste");
				Assert.Equal("Hello", Text(doc, "Label1"));
				Assert.Equal("Hello", Text(doc, "Label2"));
				// Position 6 cuts the selected second paste, which leaves the original and Label1
				// on the page.
				Ui.Button(form, "toolBar3", 6);
				Assert.Null(doc.ObjectByName("Label2"));
				Assert.Equal(2, doc.CurrentPage.ObjectCount());
				// Position 8 pastes the cut label back, and its name Label2 is free again.
				Ui.Button(form, "toolBar3", 8);
				Assert.Equal(IacObjectType.acTypeLabel, doc.ObjectByName("Label2").Type);
				// Copying with position 7 and pasting again yields a third name, Label3.
				Ui.Button(form, "toolBar3", 7);
				Ui.Button(form, "toolBar3", 8);
				Assert.NotNull(doc.ObjectByName("Label3"));
			});
		}

		[Fact]
		public void FindSelectsMatchesAndReplaceChangesEveryText()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "A", "Hello world");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Click(form, "menuItemAppendPage");
				Ui.Answer(Ui.Ok("txtName", "B", "txtValue", "world peace"));
				Ui.Click(form, "menuItemCreateObject");
				// The search must start from the first page, so the page holding only "world
				// peace" is made not current.
				doc.CurrentPage = doc.GetPage(0);
				// Five answers in order: find "peace", find "zzz" and close its not-found message,
				// then replace "world" by "earth" and close the count message.
				Ui.Answer(Ui.Ok("txtFind", "peace"), Ui.Ok("txtFind", "zzz"), Ui.Close, Ui.Ok("txtFind", "world", "txtReplace", "earth"), Ui.Close);
				Ui.Click(form, "menuItemFind");
				// PageNumber is 1-based, so 2 means the search moved to the second page and
				// selected its one match.
				Assert.Equal(2, doc.CurrentPage.PageNumber);
				Assert.Equal(1, doc.GetSelectedObjectCount());
				Ui.Click(form, "menuItemFind");
				Ui.Click(form, "menuItemReplace");
				// Messages holds each answered message box and would also hold any unexpected
				// dialog, so this equality shows nothing else opened.
				Assert.Equal(new[] { "\"zzz\" was not found.", "2 replaced." }, Ui.Messages);
				// Replace covers both pages: one match in each text gives the count of 2.
				Assert.Equal("Hello earth", Text(doc, "A"));
				Assert.Equal("earth peace", Text(doc, "B"));
			});
		}

		[Fact]
		public void EachDrawingToolMakesItsObjectFromADrag()
		{
			// A 4 by 4 bitmap gives the image tool a real file to pick.
			string png = Path.Combine(Path.GetTempPath(), "pdfcreatorapp-test.png");
			using (Bitmap bitmap = new Bitmap(4, 4))
				bitmap.Save(png);
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				IacPage page = Ui.Pdf(form).Document.CurrentPage;
				// Tool positions on toolBar1, paired by index with the expected types below;
				// positions 0 and 16 are used later for selecting.
				int[] buttons = { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 14, 15, 18 };
				IacObjectType[] types = { IacObjectType.acTypeLabel, IacObjectType.acTypeLine, IacObjectType.acTypeFrame, IacObjectType.acTypeRoundFrame,
					IacObjectType.acTypeEllipse, IacObjectType.acTypePolygon, IacObjectType.acTypeFreeHand, IacObjectType.acTypeImage, IacObjectType.acTypeTextNote,
					IacObjectType.acTypeHighlighter, IacObjectType.acTypeArrow, IacObjectType.acTypeField, IacObjectType.acTypeButton, IacObjectType.acTypeTable };
				for (int i = 0; i < buttons.Length; i++)
				{
					// Only the image tool opens a file dialog, so its answer is queued just before
					// that click.
					if (buttons[i] == 8)
						Ui.Answer(Ui.File(png));
					Ui.Button(form, "toolBar1", buttons[i]);
					// Each drag starts 10 pixels lower than the last and runs horizontally from
					// 140 to 332, a 192-pixel span.
					Ui.Drag(form, 140, 140 + i * 10, 332, 188 + i * 10);
					IacObject drawn = page.objects[page.objects.Count - 1];
					Assert.Equal(types[i], drawn.Type);
					// For every tool the 192 pixels must become 4320 - 1440 = 2880 units, 15 units
					// per pixel.
					Assert.Equal(1440, drawn.AttributeByName("Left").Value);
					Assert.Equal(4320, drawn.AttributeByName("Right").Value);
					// After each object the tool must fall back to select, read from the control's
					// private tool field.
					Assert.Equal(IacCommandTool.acToolSelect, Ui.Get(Ui.Pdf(form), "tool"));
				}
				Assert.Equal(png, page.ObjectByName("Image1").AttributeByName("FileName").Value);
				Assert.NotEqual("", page.ObjectByName("Polygon1").AttributeByName("Points").Value);
				// A second polygon: the move reaches x 400 but the release is at x 200; Right 5340
				// = 1440 + (400 - 140) × 15 shows the box follows the farthest point.
				Ui.Button(form, "toolBar1", 6);
				Ui.Mouse(Ui.Pdf(form), "OnMouseDown", 140, 600);
				Ui.Mouse(Ui.Pdf(form), "OnMouseMove", 400, 700);
				Ui.Mouse(Ui.Pdf(form), "OnMouseUp", 200, 620);
				Assert.Equal(5340, page.ObjectByName("Polygon2").AttributeByName("Right").Value);
				// A click with no movement must still draw a line, expected at the default
				// 2880-unit width.
				Ui.Button(form, "toolBar1", 2);
				Ui.Drag(form, 140, 600, 140, 600);
				Assert.Equal(1440 + 2880, page.ObjectByName("Line2").AttributeByName("Right").Value);
				// Position 16 drags a selection box over the fourteen objects; Polygon2 and Line2
				// at y 600 lie outside it.
				Ui.Button(form, "toolBar1", 16);
				Ui.Drag(form, 100, 100, 400, 400);
				Assert.Equal(buttons.Length, Ui.Pdf(form).Document.GetSelectedObjectCount());
				// Position 0, the select tool, must replace the selection with the one object
				// under the click.
				Ui.Button(form, "toolBar1", 0);
				Ui.Mouse(Ui.Pdf(form), "OnMouseDown", 250, 300);
				Assert.Equal(1, Ui.Pdf(form).Document.GetSelectedObjectCount());
			});
		}
	
		[Fact]
		public void FormatToolsActOnTheSelectionAgainstTheFirstSelected()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "A", "First");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Answer(Ui.Ok("txtName", "B", "txtValue", "Second"));
				Ui.Click(form, "menuItemCreateObject");
				IacObject a = doc.ObjectByName("A"), b = doc.ObjectByName("B");
				// B is moved away from A so that each alignment and size step below has something
				// to change.
				b.AttributeByName("Left").Value = 3000;
				b.AttributeByName("Top").Value = 3000;
				b.AttributeByName("Bottom").Value = 4000;
				ToolBar bar = (ToolBar)Ui.Get(form, "toolBar2");
				// A click on A selects only it: position 12 is enabled then, while 15 and 22 need
				// both objects.
				Ui.Mouse(Ui.Pdf(form), "OnMouseDown", 150, 150);
				Assert.True(bar.Buttons[12].Enabled);
				Assert.False(bar.Buttons[15].Enabled || bar.Buttons[22].Enabled);
				Ui.Click(form, "menuItemSelectAll");
				Assert.True(bar.Buttons[15].Enabled && bar.Buttons[23].Enabled);
				// Position 1 toggles bold over the whole selection: on, checked on B, then off,
				// checked on A.
				Ui.Button(form, "toolBar2", 1);
				Assert.Equal(1, b.AttributeByName("Bold").Value);
				Ui.Button(form, "toolBar2", 1);
				Assert.Equal(0, a.AttributeByName("Bold").Value);
				// Position 6 sets HorzAlign 2 and unpushes position 5, so these positions act as
				// one choice.
				Ui.Button(form, "toolBar2", 6);
				Assert.Equal(2, b.AttributeByName("HorzAlign").Value);
				Assert.False(bar.Buttons[5].Pushed);
				// Positions 15 and 17 move B's left and top to 1440, taken from A, the first
				// selected.
				Ui.Button(form, "toolBar2", 15);
				Assert.Equal(1440, b.AttributeByName("Left").Value);
				Ui.Button(form, "toolBar2", 17);
				Assert.Equal(1440, b.AttributeByName("Top").Value);
				// With B's top now 1440, a bottom of 1800 gives B a 360-unit height.
				Ui.Button(form, "toolBar2", 22);
				Assert.Equal(1800, b.AttributeByName("Bottom").Value);
				// B is widened to 9000 and reselected; position 23 must set its right to 4320, a
				// 2880-unit width from left 1440.
				b.AttributeByName("Right").Value = 9000;
				Ui.Click(form, "menuItemSelectAll");
				Ui.Button(form, "toolBar2", 23);
				Assert.Equal(4320, b.AttributeByName("Right").Value);
				// Position 13 must bring B in front where the two overlap, so the point lookup
				// finds B.
				Ui.Button(form, "toolBar2", 13);
				Assert.Same(b, doc.CurrentPage.ObjectByXY(2000, 1500));
				// Accepts the dialog that position 0 opens without changes; A's font size must
				// stay 12.
				Ui.Answer(f => ((Button)f.AcceptButton).PerformClick());
				Ui.Button(form, "toolBar2", 0);
				Assert.Equal(12f, a.AttributeByName("FontSize").Value);
			});
		}

		[Fact]
		public void PropertiesAndGridPropertiesEditThroughTheProgramsWindows()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "A", "First");
				Ui.Button(form, "toolBar3", 22);
				Ui.Click(form, "menuItemSelectAll");
				// Position 10 opens a modeless properties window, so it is read from a private
				// field and no answer is queued.
				Ui.Button(form, "toolBar2", 10);
				PropertiesForm properties = (PropertiesForm)Ui.Get(form, "m_propertiesForm");
				Assert.True(properties.Visible);
				// Item 5 is expected to be the Text attribute; selecting it fills txtValue.
				properties.PropertiesCtrl.Items[5].Selected = true;
				Assert.Equal("First", properties.txtValue.Text);
				properties.txtValue.Text = "Changed";
				((Button)properties.AcceptButton).PerformClick();
				Assert.Equal("Changed", Ui.Pdf(form).Document.ObjectByName("A").AttributeByName("Text").Value);
				// Position 25 asks for the grid spacing; 720 must reach the private gridSpacing
				// field.
				Ui.Answer(Ui.Ok("txtSpacing", "720"));
				Ui.Button(form, "toolBar2", 25);
				Assert.Equal(720, Ui.Get(Ui.Pdf(form), "gridSpacing"));
			});
		}

		[Fact]
		public void ViewToolsZoomShowTheGridAndEditDocumentSettings()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				PDFCreator pdf = Ui.Pdf(form);
				// Position 13 fits the page: zoom must fall below 100, and the page at that zoom,
				// plus the ruler and 40 pixels, must fit the client area both ways.
				Ui.Button(form, "toolBar3", 13);
				Assert.InRange((int)Ui.Get(pdf, "zoom"), 10, 99);
				// DisplaySize is given the zoom divided by 1500 as its scale.
				Size shown = PDFCreator.DisplaySize(pdf.Document.CurrentPage, (int)Ui.Get(pdf, "zoom") / 1500f);
				Assert.True(shown.Width + pdf.RulerSize + 40 <= pdf.ClientSize.Width && shown.Height + pdf.RulerSize + 40 <= pdf.ClientSize.Height);
				// Position 14 restores 100, then 18 and 17 step it to 125 and back.
				Ui.Button(form, "toolBar3", 14);
				Assert.Equal(100, Ui.Get(pdf, "zoom"));
				Ui.Button(form, "toolBar3", 18);
				Assert.Equal(125, Ui.Get(pdf, "zoom"));
				Ui.Button(form, "toolBar3", 17);
				Assert.Equal(100, Ui.Get(pdf, "zoom"));
				// Position 15 turns the grid on; position 23 opens the document settings, whose
				// title and keywords must land in the document attributes.
				Ui.Button(form, "toolBar3", 15);
				Assert.Equal(true, Ui.Get(pdf, "showGrid"));
				Ui.Answer(Ui.Ok("txtTitle", "Report", "txtAuthor", "Me", "txtSubject", "Tests", "txtKeywords", "pdf"));
				Ui.Button(form, "toolBar3", 23);
				Assert.Equal("Report", pdf.Document.AttributeByName("Title").Value);
				Assert.Equal("pdf", pdf.Document.AttributeByName("Keywords").Value);
			});
		}
	}
}
