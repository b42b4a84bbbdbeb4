// Stand-in for the third-party PDF control's file work (the real control can't be had): PDF reading
// and writing handed to PdfPig, exports to HTML, RTF and SpreadsheetML written from the objects, and a
// printer that writes each printed page as a PNG into <temp>/acPrinter/, since a printer is a device.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;

namespace Amyuni.PDFCreator
{
	public partial class IacDocument
	{
		Stream saveStream;
		List<IacPage> savePages;
		string printJob;

		/// <summary>Reads page sizes, rotation, text (one object per line), bookmarks and document settings.</summary>
		public void Open(Stream stream, string password)
		{
			List<IacPage> read = new List<IacPage>();
			List<Bookmark> marks = new List<Bookmark>();
			string[] values;
			ParsingOptions options = new ParsingOptions();
			options.Password = password;
			using (PdfDocument pdf = PdfDocument.Open(stream, options))
			{
				foreach (Page pdfPage in pdf.GetPages())
				{
					PdfRectangle box = pdfPage.MediaBox.Bounds;
					IacPage page = new IacPage(this);
					page.Width = (int)Math.Round(box.Width * 20);
					page.Height = (int)Math.Round(box.Height * 20);
					page.Rotation = pdfPage.Rotation.Value;
					foreach (IGrouping<double, Word> line in pdfPage.GetWords().GroupBy(w => Math.Round(w.Letters[0].StartBaseLine.Y)).OrderByDescending(l => l.Key))
					{
						Word first = line.OrderBy(w => w.BoundingBox.Left).First();
						string font = first.FontName ?? "Helvetica";
						IacObject text = new IacObject(page, IacObjectType.acTypeText, "Text" + (read.Count + 1) + "_" + (page.objects.Count + 1));
						text["Text"] = string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text));
						text["Left"] = (int)((line.Min(w => w.BoundingBox.Left) - box.Left) * 20);
						text["Right"] = (int)((line.Max(w => w.BoundingBox.Right) - box.Left) * 20);
						text["Top"] = (int)((box.Top - line.Max(w => w.BoundingBox.Top)) * 20);
						text["Bottom"] = (int)((box.Top - line.Min(w => w.BoundingBox.Bottom)) * 20);
						text["Font"] = font.Substring(font.IndexOf('+') + 1).Split('-', ',')[0];
						text["FontSize"] = (float)first.Letters[0].PointSize;
						text["Bold"] = font.Contains("Bold") ? 1 : 0;
						text["Italic"] = font.Contains("Italic") || font.Contains("Oblique") ? 1 : 0;
						page.objects.Add(text);
					}
					read.Add(page);
				}
				Bookmarks bookmarkTree;
				if (pdf.TryGetBookmarks(out bookmarkTree))
					ReadBookmarks(bookmarkTree.Roots, marks);
				DocumentInformation information = pdf.Information;
				values = new string[] { information.Title, information.Author, information.Subject, information.Keywords };
			}
			Reset();
			pages = read;
			bookmarks = marks;
			for (int i = 0; i < settings.Count; i++)
				settings[i].value = values[i] ?? "";
			current = pages.Count > 0 ? 0 : -1;
			Modified = false;
			SelectionChanged();
		}

		static void ReadBookmarks(IEnumerable<BookmarkNode> nodes, List<Bookmark> into)
		{
			foreach (BookmarkNode node in nodes)
			{
				Bookmark bookmark = new Bookmark();
				bookmark.Title = node.Title;
				bookmark.PageNumber = node is DocumentBookmarkNode ? ((DocumentBookmarkNode)node).PageNumber : 1;
				ReadBookmarks(node.Children, bookmark.Children);
				into.Add(bookmark);
			}
		}

		static List<BookmarkNode> WriteBookmarks(List<Bookmark> bookmarks, int level)
		{
			return bookmarks.ConvertAll(b => (BookmarkNode)new DocumentBookmarkNode(b.Title, level,
				new ExplicitDestination(b.PageNumber, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), WriteBookmarks(b.Children, level + 1)));
		}

		public void Save(Stream stream, IacFileSaveOption option)
		{
			Write(stream, pages, true);
			Modified = false;
		}

		public void StartSave(Stream stream)
		{
			saveStream = stream;
			savePages = new List<IacPage>();
		}

		public void SavePageNumber(int pageNumber)
		{
			if (saveStream == null)
				throw new Exception("Start Save must come before Save Page.");
			if (pageNumber < 1 || pageNumber > pages.Count)
				throw new Exception("Page " + pageNumber + " does not exist.");
			savePages.Add(pages[pageNumber - 1]);
		}

		/// <summary>Writes the pages chosen since StartSave, in that order, and closes the stream; nothing if no save was started.</summary>
		public void EndSave()
		{
			if (saveStream == null)
				return;
			Write(saveStream, savePages, false);
			saveStream.Close();
			saveStream = null;
		}

		void Write(Stream stream, List<IacPage> which, bool withBookmarks)
		{
			PdfDocumentBuilder builder = new PdfDocumentBuilder();
			builder.DocumentInformation.Producer = "PDF editing control stand-in, evaluation copy";
			builder.DocumentInformation.Title = (string)settings[0].value;
			builder.DocumentInformation.Author = (string)settings[1].value;
			builder.DocumentInformation.Subject = (string)settings[2].value;
			builder.DocumentInformation.Keywords = (string)settings[3].value;
			Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont> fonts = new Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont>();
			foreach (IacPage page in which)
			{
				if (!Control.Raise(Control.FireSavePageHandler, new IacEventArgs(page.PageNumber)))
					continue;
				PdfPageBuilder pageBuilder = builder.AddPage(page.Width / 20.0, page.Height / 20.0);
				pageBuilder.SetRotation(new PageRotationDegrees(page.Rotation));
				foreach (IacObject iacObject in page.objects)
					WriteObject(builder, pageBuilder, fonts, iacObject);
			}
			if (withBookmarks && bookmarks.Count > 0)
				builder.Bookmarks = new Bookmarks(WriteBookmarks(bookmarks, 0));
			byte[] bytes = builder.Build();
			stream.Write(bytes, 0, bytes.Length);
		}

		static Standard14Font FontOf(IacObject iacObject)
		{
			string name = ((string)iacObject["Font"]).ToLowerInvariant();
			int style = ((int)iacObject["Bold"] != 0 ? 1 : 0) + ((int)iacObject["Italic"] != 0 ? 2 : 0);
			if (name.Contains("times") || name.Contains("serif") && !name.Contains("sans"))
				return new Standard14Font[] { Standard14Font.TimesRoman, Standard14Font.TimesBold, Standard14Font.TimesItalic, Standard14Font.TimesBoldItalic }[style];
			if (name.Contains("courier") || name.Contains("mono"))
				return new Standard14Font[] { Standard14Font.Courier, Standard14Font.CourierBold, Standard14Font.CourierOblique, Standard14Font.CourierBoldOblique }[style];
			return new Standard14Font[] { Standard14Font.Helvetica, Standard14Font.HelveticaBold, Standard14Font.HelveticaOblique, Standard14Font.HelveticaBoldOblique }[style];
		}

		static void WriteObject(PdfDocumentBuilder builder, PdfPageBuilder pageBuilder, Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont> fonts, IacObject iacObject)
		{
			IacPage page = iacObject.Page;
			Func<int, int, PdfPoint> at = (x, y) => new PdfPoint(x / 20.0, (page.Height - y) / 20.0);
			Rectangle r = iacObject.Bounds;
			PdfPoint bottomLeft = at(r.Left, r.Bottom);
			Color border = PDFCreator.ColorOf(iacObject.IsText ? 0x808080 : iacObject["BorderColor"]);
			Color back = PDFCreator.ColorOf(iacObject.IsText ? (iacObject.Type == IacObjectType.acTypeTextNote ? 0xFFFFE0 : iacObject.Type == IacObjectType.acTypeButton ? 0xD3D3D3 : 0xFFFFFF) : iacObject["BackColor"]);
			pageBuilder.SetStrokeColor(border.R, border.G, border.B);
			pageBuilder.SetTextAndFillColor(back.R, back.G, back.B);
			switch (iacObject.Type)
			{
				case IacObjectType.acTypeTextNote:
				case IacObjectType.acTypeField:
				case IacObjectType.acTypeButton:
				case IacObjectType.acTypeFrame:
				case IacObjectType.acTypeRoundFrame:
				case IacObjectType.acTypeHighlighter:
				case IacObjectType.acTypeTable:
					pageBuilder.DrawRectangle(bottomLeft, r.Width / 20.0, r.Height / 20.0, iacObject.Type == IacObjectType.acTypeHighlighter || iacObject.Type == IacObjectType.acTypeTextNote ? 0 : 1, true);
					if (iacObject.Type != IacObjectType.acTypeTable)
						break;
					for (int i = 1, rows = (int)iacObject["Rows"]; i < rows; i++)
						pageBuilder.DrawLine(at(r.Left, r.Top + r.Height * i / rows), at(r.Right, r.Top + r.Height * i / rows), 1);
					for (int i = 1, columns = (int)iacObject["Columns"]; i < columns; i++)
						pageBuilder.DrawLine(at(r.Left + r.Width * i / columns, r.Top), at(r.Left + r.Width * i / columns, r.Bottom), 1);
					break;
				case IacObjectType.acTypeEllipse:
					pageBuilder.DrawEllipsis(at(r.Left + r.Width / 2, r.Top + r.Height / 2), r.Width / 20.0, r.Height / 20.0, 1, true);
					break;
				case IacObjectType.acTypeLine:
				case IacObjectType.acTypeArrow:
					PdfPoint from = at((int)iacObject["Left"], (int)iacObject["Top"]), to = at((int)iacObject["Right"], (int)iacObject["Bottom"]);
					pageBuilder.DrawLine(from, to, 1);
					double length = Math.Max(Math.Sqrt((to.X - from.X) * (to.X - from.X) + (to.Y - from.Y) * (to.Y - from.Y)), 1);
					double ux = (to.X - from.X) / length * 6, uy = (to.Y - from.Y) / length * 6;
					pageBuilder.SetTextAndFillColor(border.R, border.G, border.B);
					if (iacObject.Type == IacObjectType.acTypeArrow)
						pageBuilder.DrawTriangle(to, new PdfPoint(to.X - ux * 2 + uy, to.Y - uy * 2 - ux), new PdfPoint(to.X - ux * 2 - uy, to.Y - uy * 2 + ux), 1, true);
					break;
				case IacObjectType.acTypePolygon:
				case IacObjectType.acTypeFreeHand:
					Point[] points = PDFCreator.PointsOf(iacObject);
					for (int i = 1; i < points.Length; i++)
						pageBuilder.DrawLine(at(points[i - 1].X, points[i - 1].Y), at(points[i].X, points[i].Y), 1);
					if (iacObject.Type == IacObjectType.acTypePolygon && points.Length > 2)
						pageBuilder.DrawLine(at(points[points.Length - 1].X, points[points.Length - 1].Y), at(points[0].X, points[0].Y), 1);
					break;
				case IacObjectType.acTypeImage:
					string file = (string)iacObject["FileName"];
					PdfRectangle place = new PdfRectangle(bottomLeft, at(r.Right, r.Top));
					if (!File.Exists(file))
						pageBuilder.DrawRectangle(bottomLeft, r.Width / 20.0, r.Height / 20.0, 1, false);
					else if (file.ToLowerInvariant().EndsWith(".png"))
						pageBuilder.AddPng(File.ReadAllBytes(file), place);
					else
						pageBuilder.AddJpeg(File.ReadAllBytes(file), place);
					break;
			}
			if (iacObject.IsText)
				WriteText(builder, pageBuilder, fonts, iacObject, at);
			pageBuilder.ResetColor();
		}

		/// <summary>Each line of the Text at its alignment, in the Standard 14 font nearest to the object's font.</summary>
		static void WriteText(PdfDocumentBuilder builder, PdfPageBuilder pageBuilder, Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont> fonts, IacObject iacObject, Func<int, int, PdfPoint> at)
		{
			Standard14Font standard = FontOf(iacObject);
			if (!fonts.ContainsKey(standard))
				fonts[standard] = builder.AddStandard14Font(standard);
			Color color = PDFCreator.ColorOf(iacObject["TextColor"]);
			pageBuilder.SetTextAndFillColor(color.R, color.G, color.B);
			pageBuilder.SetStrokeColor(color.R, color.G, color.B);
			double size = (float)iacObject["FontSize"];
			Rectangle r = iacObject.Bounds;
			string[] lines = ((string)iacObject["Text"]).Replace("\r", "").Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Trim() == "")
					continue;
				PdfPoint top = at(r.Left, r.Top);
				double baseline = top.Y - size * (0.9 + 1.15 * i);
				IReadOnlyList<Letter> letters = pageBuilder.MeasureText(lines[i], size, new PdfPoint(0, 0), fonts[standard]);
				double width = letters[letters.Count - 1].EndBaseLine.X;
				int align = (int)iacObject["HorzAlign"];
				double x = align == 2 ? top.X + (r.Width / 20.0 - width) / 2 : align == 3 ? r.Right / 20.0 - width : top.X;
				pageBuilder.AddText(lines[i], size, new PdfPoint(x, baseline), fonts[standard]);
				if ((int)iacObject["Underline"] != 0)
					pageBuilder.DrawLine(new PdfPoint(x, baseline - size / 8), new PdfPoint(x + width, baseline - size / 8), size / 16);
			}
		}

		public void Print(string printer, bool prompt)
		{
			StartPrint(printer, prompt);
			foreach (IacPage page in pages.ToArray())
				PrintPage(page);
			EndPrint();
		}

		public void StartPrint(string printer, bool prompt)
		{
			printJob = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
			Directory.CreateDirectory(PrinterFolder);
		}

		/// <summary>Where the stand-in printer puts its pages.</summary>
		internal static string PrinterFolder { get { return Path.Combine(Path.GetTempPath(), "acPrinter"); } }

		/// <summary>Prints the page, drawn as on screen at 100 %, if the program's FirePrintPage handler agrees.</summary>
		public void PrintPage(IacPage page)
		{
			if (printJob == null)
				throw new Exception("Start Print must come before Print Page.");
			if (!Control.Raise(Control.FirePrintPageHandler, new IacEventArgs(page.PageNumber)))
				return;
			using (Bitmap bitmap = PDFCreator.RenderPage(page, 1 / 15f, true))
				bitmap.Save(Path.Combine(PrinterFolder, printJob + "-page" + page.PageNumber + ".png"), ImageFormat.Png);
		}

		public void EndPrint()
		{
			printJob = null;
		}

		/// <summary>The path with each folder found ignoring case, as on the Windows file system the control was made for.</summary>
		static string Resolve(string path)
		{
			string full = Path.GetFullPath(path);
			string folder = Path.GetPathRoot(full);
			string[] parts = full.Substring(folder.Length).Split(Path.DirectorySeparatorChar);
			for (int i = 0; i < parts.Length - 1; i++)
			{
				string exact = Path.Combine(folder, parts[i]);
				if (!Directory.Exists(exact) && Directory.Exists(folder))
					exact = Array.Find(Directory.GetDirectories(folder), d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase)) ?? exact;
				folder = exact;
			}
			return Path.Combine(folder, parts[parts.Length - 1]);
		}

		IEnumerable<IacObject> TextsOf(IacPage page)
		{
			return page.objects.Where(o => o.IsText).OrderBy(o => (int)o["Top"]).ThenBy(o => (int)o["Left"]);
		}

		/// <summary>One positioned block a text object over each page's drawing, saved as a BMP beside the file.</summary>
		public void ExportToHTML(string fileName, IacHtmlExportOption option)
		{
			string path = Resolve(fileName);
			StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode((string)settings[0].value) + "</title></head><body>\n");
			foreach (IacPage page in pages)
			{
				string background = Path.GetFileNameWithoutExtension(path) + "_" + page.PageNumber + ".BMP";
				using (Bitmap bitmap = PDFCreator.RenderPage(page, 1 / 15f, false))
				{
					bitmap.Save(Path.Combine(Path.GetDirectoryName(path), background), ImageFormat.Bmp);
					html.AppendFormat("<div style=\"position:relative;width:{0}px;height:{1}px;margin:10px\"><img src=\"{2}\" style=\"position:absolute;left:0;top:0\">\n", bitmap.Width, bitmap.Height, background);
				}
				foreach (IacObject text in TextsOf(page))
				{
					Rectangle r = text.Bounds;
					int align = (int)text["HorzAlign"];
					html.AppendFormat("<div style=\"position:absolute;left:{0}px;top:{1}px;width:{2}px;font-family:'{3}';font-size:{4}pt;font-weight:{5};font-style:{6};text-decoration:{7};text-align:{8};color:#{9:X6}\">{10}</div>\n",
						r.Left / 15, r.Top / 15, r.Width / 15, text["Font"], text["FontSize"], (int)text["Bold"] != 0 ? "bold" : "normal",
						(int)text["Italic"] != 0 ? "italic" : "normal", (int)text["Underline"] != 0 ? "underline" : "none",
						new string[] { "left", "center", "right", "justify" }[Math.Min(Math.Max(align, 1), 4) - 1], (int)text["TextColor"] & 0xFFFFFF,
						WebUtility.HtmlEncode((string)text["Text"]).Replace("\n", "<br>"));
				}
				html.Append("</div>\n");
			}
			File.WriteAllText(path, html.Append("</body></html>\n").ToString());
		}

		/// <summary>The text objects in reading order with their bold, italic, underline and size; a page break between pages.</summary>
		public void ExportToRTF(string fileName, IacRtfExportOption option, bool allPages)
		{
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\n");
			for (int i = 0; i < pages.Count; i++)
			{
				if (i > 0)
					rtf.Append("\\page\n");
				foreach (IacObject text in TextsOf(pages[i]))
				{
					rtf.Append("{\\fs" + (int)((float)text["FontSize"] * 2) + ((int)text["Bold"] != 0 ? "\\b" : "") + ((int)text["Italic"] != 0 ? "\\i" : "") + ((int)text["Underline"] != 0 ? "\\ul" : "") + " ");
					foreach (char c in (string)text["Text"])
						rtf.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c == '\n' ? "\\line " : c > 127 ? "\\u" + (int)c + "?" : c.ToString());
					rtf.Append("}\\par\n");
				}
			}
			File.WriteAllText(Resolve(fileName), rtf.Append("}\n").ToString(), Encoding.ASCII);
		}

		/// <summary>SpreadsheetML: a worksheet a page, text objects in rows by Top and in columns by Left.</summary>
		public void ExportToExcel(string fileName, IacExcelExportOption option)
		{
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n");
			foreach (IacPage page in pages)
			{
				List<int> columns = TextsOf(page).Select(o => (int)o["Left"]).Distinct().OrderBy(l => l).ToList();
				xml.Append("<Worksheet ss:Name=\"Page " + page.PageNumber + "\"><Table>\n");
				foreach (IGrouping<int, IacObject> row in TextsOf(page).GroupBy(o => (int)o["Top"]))
				{
					xml.Append("<Row>");
					foreach (IacObject text in row)
						xml.Append("<Cell ss:Index=\"" + (columns.IndexOf((int)text["Left"]) + 1) + "\"><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape((string)text["Text"]) + "</Data></Cell>");
					xml.Append("</Row>\n");
				}
				xml.Append("</Table></Worksheet>\n");
			}
			File.WriteAllText(Resolve(fileName), xml.Append("</Workbook>\n").ToString());
		}
	}
}
