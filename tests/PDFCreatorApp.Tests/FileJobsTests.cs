/*
 * Tests the main form's file commands: opening outside PDFs, saving whole documents or chosen
 * pages, export, printing and exit. Input PDFs are built with PdfPig's writer and output is read
 * back with PdfPig, so results are checked apart from the PDFCreator library. Each file gets its
 * own temporary folder from Temp. File dialogs, save prompts and message boxes are answered
 * through the Ui queue in the order they open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace PDFCreatorApp.Tests
{
	/// <summary>Open, save, page save, export, print and exit, with the file dialogs answered as a user does.</summary>
	public class FileJobsTests
	{
		public static string Temp(string name)
		{
			// Each call makes a new folder named with eight hex digits of a new GUID, so calls do
			// not share a folder even when file names match.
			string folder = Path.Combine(Path.GetTempPath(), "pdfcreatorapp-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(folder);
			return Path.Combine(folder, name);
		}

		/// <summary>A PDF made outside the program: text on a Letter page, a turned A4 page, a bookmark to page 1 with a child to page 2, a title.</summary>
		public static string OutsidePdf()
		{
			PdfDocumentBuilder builder = new PdfDocumentBuilder();
			PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
			// Sizes are in points: 612 by 792 is Letter, and 595 by 842 is A4, the second page
			// turned 90 degrees.
			builder.AddPage(612, 792).AddText("Hello from outside", 14, new PdfPoint(72, 700), font);
			builder.AddPage(595, 842).SetRotation(new UglyToad.PdfPig.Content.PageRotationDegrees(90));
			// PdfPig destinations count pages from 1; the second argument of each node below is
			// its depth, 0 for the chapter and 1 for the section.
			ExplicitDestination second = new ExplicitDestination(2, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty);
			ExplicitDestination first = new ExplicitDestination(1, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty);
			builder.Bookmarks = new Bookmarks(new BookmarkNode[] { new DocumentBookmarkNode("Chapter", 0, first,
				new BookmarkNode[] { new DocumentBookmarkNode("Section", 1, second, new BookmarkNode[0]) }) });
			builder.DocumentInformation.Title = "Outside";
			string path = Temp("outside.pdf");
			File.WriteAllBytes(path, builder.Build());
			return path;
		}

		static string[] Words(string path, int page)
		{
			// PdfPig numbers pages from 1, so callers pass 1 for the first page.
			using (PdfDocument pdf = PdfDocument.Open(path))
				return pdf.GetPage(page).GetWords().Select(w => w.Text).ToArray();
		}

		[Fact]
		public void OpenReadsPagesTextBookmarksAndSettingsAfterAskingToSave()
		{
			string path = OutsidePdf();
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				// The label makes the document modified, so opening first asks to save; No
				// discards it before the file dialog.
				Ui.Answer(Ui.Reply(DialogResult.No), Ui.File(path));
				Ui.Click(form, "menuItemFileOpen");
				IacDocument doc = Ui.Pdf(form).Document;
				Assert.Equal(2, doc.PageCount);
				// GetPage counts from 0, so index 1 is the turned A4 page; 11900 is 595 points ×
				// 20, in twentieths of a point.
				Assert.Equal(90, doc.GetPage(1).Rotation);
				Assert.Equal(11900, doc.GetPage(1).GetPageFormat().Width);
				IacObject text = doc.GetPage(0).objects[0];
				Assert.Equal("Hello from outside", text.AttributeByName("Text").Value);
				Assert.Equal(14f, text.AttributeByName("FontSize").Value);
				Assert.Equal("Helvetica", text.AttributeByName("Font").Value);
				// The text starts 72 points from the left, 72 × 20 = 1440; the range allows for
				// rounding.
				Assert.InRange((int)text.AttributeByName("Left").Value, 1430, 1450);
				Assert.Equal("Outside", doc.AttributeByName("Title").Value);
				// A freshly opened file must not count as modified.
				Assert.False(doc.Modified);
				Assert.Equal("Chapter", ((TreeView)Ui.Get(form, "bookmarkView")).Nodes[0].Text);
			});
		}

		[Fact]
		public void OpenAsksThePasswordWhenCtrlIsHeldAndReportsBadFiles()
		{
			string plain = OutsidePdf(), locked = Temp("locked.pdf"), notPdf = Temp("note.pdf");
			// qpdf, which must be on the PATH, writes a 256-bit encrypted copy; its user password
			// is the one typed later.
			ProcessStartInfo qpdf = new ProcessStartInfo("qpdf", "--encrypt secret owner 256 -- " + plain + " " + locked);
			qpdf.UseShellExecute = false;
			Process.Start(qpdf).WaitForExit();
			File.WriteAllText(notPdf, "not a PDF");
			Ui.Run(form =>
			{
				IacDocument doc = Ui.Pdf(form).Document;
				// Without Ctrl no password is asked: each failed open shows one message, closed
				// here, and the empty document stays empty.
				Ui.Answer(Ui.File(locked), Ui.Close, Ui.File(notPdf), Ui.Close);
				Ui.Click(form, "menuItemFileOpen");
				Ui.Click(form, "menuItemFileOpen");
				Assert.Equal("The document was encrypted and none of the provided passwords were the user or owner password.", Ui.Messages[0]);
				Assert.Equal(2, Ui.Messages.Count);
				Assert.Equal(0, doc.PageCount);
				// Opening notPdf for writing with no sharing fails if the program still holds the
				// file after the failed open.
				File.Open(notPdf, FileMode.Open, FileAccess.Write, FileShare.None).Close();
				// Ctrl is held while the file dialog is answered, so the open asks for a password;
				// the second answer releases Ctrl and types the user password.
				Ui.Answer(f => { Ui.Ctrl(true); Ui.File(locked)(f); }, f => { Ui.Ctrl(false); Ui.Ok("txtPassword", "secret")(f); });
				Ui.Click(form, "menuItemFileOpen");
				Assert.Equal("Hello from outside", doc.GetPage(0).objects[0].AttributeByName("Text").Value);
			});
		}

		[Fact]
		public void SaveAsksAPathOnceThenRewritesItAndSaveAsWritesAnother()
		{
			string path = Temp("saved.pdf"), other = Temp("other.pdf"), third = Temp("third.pdf");
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello saved world");
				IacDocument doc = Ui.Pdf(form).Document;
				// One object of every IacObjectType goes on the page, so the save must handle each
				// type.
				foreach (IacObjectType type in Enum.GetValues(typeof(IacObjectType)))
					doc.CurrentPage.CreateObject(type, type.ToString());
				doc.ObjectByName("Greeting").AttributeByName("Underline").Value = 1;
				doc.ObjectByName("Greeting").AttributeByName("Top").Value = 9000;
				doc.ObjectByName("Greeting").AttributeByName("Bottom").Value = 9400;
				doc.AttributeByName("Author").Value = "Tester";
				Ui.Answer(Ui.File(path));
				// Toolbar position 2 saves; with no path yet it asks for one.
				Ui.Button(form, "toolBar3", 2);
				Assert.False(doc.Modified);
				using (PdfDocument pdf = PdfDocument.Open(path))
				{
					Assert.Contains("evaluation", pdf.Information.Producer);
					Assert.Equal("Tester", pdf.Information.Author);
				}
				Assert.Contains("saved", Words(path, 1));
				doc.ObjectByName("Greeting").AttributeByName("Text").Value = "Changed";
				// Save now has a path, so no answer is queued and the same file is rewritten with
				// the new text.
				Ui.Click(form, "menuItemSave");
				Assert.Contains("Changed", Words(path, 1));
				Ui.Answer(Ui.File(other));
				Ui.Click(form, "menuItemSaveAs");
				Assert.Contains("Changed", Words(other, 1));
				// A new document has no path, so Save asks again, and the file from Save As must
				// keep its content.
				Ui.Click(form, "menuItemInitBlank");
				Ui.Answer(Ui.File(third));
				Ui.Click(form, "menuItemSave");
				Assert.True(File.Exists(third));
				Assert.Contains("Changed", Words(other, 1));
			});
		}

		[Fact]
		public void StartSaveWritesOnlyTheChosenPagesInOrder()
		{
			string path = Temp("pages.pdf");
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "One", "First");
				Ui.Click(form, "menuItemAppendPage");
				// Save Page before Start Save asks a page number and then shows a message; both
				// are answered here.
				Ui.Answer(Ui.Ok("txtName", "Two", "txtValue", "Second"), Ui.Ok("txtPageNumber", "1"), Ui.Close);
				Ui.Click(form, "menuItemCreateObject");
				Ui.Click(form, "menuItemSavePage");
				// Start Save takes the file, then pages 2, 1 and 7; the missing page 7 gives a
				// message, closed last.
				Ui.Answer(Ui.File(path), Ui.Ok("txtPageNumber", "2"), Ui.Ok("txtPageNumber", "1"), Ui.Ok("txtPageNumber", "7"), Ui.Close);
				Ui.Click(form, "menuItemStartSave");
				Ui.Click(form, "menuItemSavePage");
				Ui.Click(form, "menuItemSavePage");
				Ui.Click(form, "menuItemSavePage");
				Ui.Click(form, "menuItemEndSave");
				Assert.Equal(new[] { "Start Save must come before Save Page.", "Page 7 does not exist." }, Ui.Messages);
				// The file holds page 2 then page 1, in the order chosen, and nothing for page 7.
				Assert.Equal(new[] { "Second" }, Words(path, 1));
				Assert.Equal(new[] { "First" }, Words(path, 2));
			});
		}

		[Fact]
		public void ExportWritesHtmlRtfAndXlsAtTheUpperCasedPath()
		{
			string folder = Path.GetDirectoryName(Temp("x"));
			Ui.Run(form =>
			{
				// The braces check that the RTF export escapes them.
				Ui.NewWithLabel(form, "Greeting", "Hello {export}");
				Ui.Click(form, "menuItemAppendPage");
				Ui.Answer(Ui.File(Path.Combine(folder, "doc.html")), Ui.File(Path.Combine(folder, "doc.rtf")), Ui.File(Path.Combine(folder, "doc.xls")));
				Ui.Click(form, "menuItemExportAs");
				Ui.Click(form, "menuItemExportAs");
				Ui.Click(form, "menuItemExportAs");
			});
			// These run after Ui.Run, once the form is disposed, and expect the files at
			// upper-cased names.
			Assert.Contains(">Hello {export}</div>", File.ReadAllText(Path.Combine(folder, "DOC.HTML")));
			// The HTML export also writes DOC_2.BMP for the second page.
			Assert.True(File.Exists(Path.Combine(folder, "DOC_2.BMP")));
			// In the RTF the braces are escaped, and the page ends with \par and \page.
			Assert.Contains("Hello \\{export\\}}\\par\n\\page", File.ReadAllText(Path.Combine(folder, "DOC.RTF")));
			Assert.Contains("<Worksheet ss:Name=\"Page 2\">", File.ReadAllText(Path.Combine(folder, "DOC.XLS")));
		}

		static string[] Printed(Action print)
		{
			// The printer folder may not exist before the first print, so the snapshot is empty
			// then; the result is the names of files the print added.
			string[] before = Directory.Exists(IacDocument.PrinterFolder) ? Directory.GetFiles(IacDocument.PrinterFolder) : new string[0];
			print();
			return Directory.GetFiles(IacDocument.PrinterFolder).Except(before).Select(Path.GetFileName).ToArray();
		}

		[Fact]
		public void PrintAsksBeforeEachPageAndPrintsTheYesPages()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				Ui.Click(form, "menuItemAppendPage");
				// Print asks before each page: No for page 1 and Yes for page 2, so one file is
				// written, named for page 2.
				Ui.Answer(Ui.Reply(DialogResult.No), Ui.Reply(DialogResult.Yes));
				string[] printed = Printed(() => Ui.Click(form, "menuItemPrint"));
				Assert.Equal(new[] { "Print page number 1 ?", "Print page number 2 ?" }, Ui.Messages);
				Assert.EndsWith("-page2.png", Assert.Single(printed));
				Ui.Answer(Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.Yes));
				// Toolbar position 4 prints too; two Yes answers give two files.
				Assert.Equal(2, Printed(() => Ui.Button(form, "toolBar3", 4)).Length);
			});
		}

		[Fact]
		public void PrintPageNeedsStartPrint()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				// Print Page before Start Print shows a message, closed first; the Yes answers the
				// page prompt after Start Print.
				Ui.Answer(Ui.Close, Ui.Reply(DialogResult.Yes));
				Assert.Empty(Printed(() => Ui.Click(form, "menuItemPrintPage")));
				Assert.Equal("Start Print must come before Print Page.", Ui.Messages[0]);
				Ui.Click(form, "menuItemStartPrint");
				Assert.Single(Printed(() => Ui.Click(form, "menuItemPrintPage")));
				Ui.Click(form, "menuItemEndPrint");
			});
		}

		[Fact]
		public void ExitAsksToSaveAModifiedDocument()
		{
			Ui.Run(form =>
			{
				Ui.NewWithLabel(form, "Greeting", "Hello");
				// The label makes the document modified, so Exit asks to save: Cancel keeps the
				// form open, No closes it without saving.
				Ui.Answer(Ui.Reply(DialogResult.Cancel), Ui.Reply(DialogResult.No));
				Ui.Click(form, "menuItemExit");
				Assert.True(form.Visible);
				Ui.Click(form, "menuItemExit");
				// DoEvents lets the close be processed before Visible is read.
				Application.DoEvents();
				Assert.False(form.Visible);
			});
		}
	}
}
