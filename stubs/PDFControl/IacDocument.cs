// Stand-in for the third-party PDF control's document model (the real control can't be had):
// pages, objects, attributes, selection, clipboard and snapshot undo/redo, written from the calls
// that PDFCreatorApp makes. Positions and sizes are twips; a new page is Letter.
using System;
using System.Collections.Generic;

namespace Amyuni.PDFCreator
{
	public enum IacAttributeType { acTypeString, acTypeInteger, acTypeColor, acTypeBoolean, acTypeWithUndo, acTypeFloat }
	public enum IacObjectType { acTypeLabel, acTypeText, acTypeTextNote, acTypeField, acTypeButton, acTypeLine, acTypeArrow, acTypeFrame, acTypeRoundFrame, acTypeEllipse, acTypeHighlighter, acTypePolygon, acTypeFreeHand, acTypeImage, acTypeTable }
	public enum IacRotatePageOption { acRotatePageMinus90, acRotatePagePlus90, acRotatePage180 }
	public enum IacFileSaveOption { acFileSaveDefault }
	public enum IacHtmlExportOption { acHtmlExportBMPBackground }
	public enum IacRtfExportOption { acRtfExportTextWithFormat }
	public enum IacExcelExportOption { acExcelExportStructured }
	public enum IacReportState { ReportOptional }
	public enum IacCommandTool
	{
		acToolSelect, acToolLabel, acToolLine, acToolFrame, acToolRoundRect, acToolEllipse, acToolPolygon, acToolFreeHand,
		acToolImage, acToolTextNote, acToolHighlighter, acToolLineArrow, acToolField, acToolButtonSink, acToolSelection, acToolTable,
		acToolPDFText, acToolPDFImage, acToolObjectFont, acToolObjectFontBold, acToolObjectFontItalic, acToolObjectFontUnderline,
		acToolObjectJustifyText, acToolObjectCenterText, acToolObjectRightAlignText, acToolObjectFullJustifyText, acToolObjectProperty,
		acToolObjectBringFront, acToolObjectBringBack, acToolObjectAlignLeftSide, acToolObjectAlignRightSide, acToolObjectAlignTop,
		acToolObjectAlignBottom, acToolObjectAlignXCenters, acToolObjectAlignYCenters, acToolObjectMakeWidthsEqual,
		acToolObjectMakeHeightsEqual, acToolObjectGridProperties, acToolFilePrint, acToolSelectionCut, acToolSelectionCopy,
		acToolSelectionPaste, acToolEditUndo, acToolEditRedo, acToolEditFind, acToolEditReplace, acToolDocPageFit, acToolDocNormalFit,
		acToolDocShowGrid, acToolDocZoomOut, acToolDocZoomIn, acToolDocRotateLeft, acToolDocRotateRight, acToolDocInitView,
		acToolPageAdd, acToolPageAppend, acToolPageDuplicate
	}

	public class IacEventArgs : EventArgs
	{
		public object value;
		public IacEventArgs(object value) { this.value = value; }
	}

	public class IacEventArgsEvaluateExpression : EventArgs
	{
	}

	/// <summary>The program's properties window; the control hands it the selected object.</summary>
	public interface IacPropertiesCtrlInterface
	{
		void ShowObject(IacObject iacObject);
	}

	/// <summary>The program's grid window; the control asks it for a new grid spacing in twips.</summary>
	public interface IacGridCtrlInterface
	{
		int AskGridSpacing(int spacing);
	}

	public class IacAttribute
	{
		internal object value;
		internal IacObject owner;
		internal IacDocument document;

		internal IacAttribute(string name, IacAttributeType type, object value)
		{
			Name = name;
			Type = type;
			this.value = value;
		}

		public string Name { get; private set; }
		public IacAttributeType Type { get; private set; }

		/// <summary>Setting converts to the attribute's own value type, records an undo step and redraws.</summary>
		public object Value
		{
			get { return value; }
			set
			{
				IacDocument doc = owner != null ? owner.Page.Document : document;
				object converted = Convert.ChangeType(value, this.value.GetType());
				doc.Change();
				this.value = converted;
				if (Name == "Text" && owner != null)
					doc.Control.Raise(doc.Control.FireObjectTextChangeHandler, new IacEventArgs(owner));
				doc.Refresh();
			}
		}
	}

	public class IacObject
	{
		internal List<IacAttribute> attributes = new List<IacAttribute>();

		internal IacObject(IacPage page, IacObjectType type, string name)
		{
			Page = page;
			Type = type;
			Add("Name", IacAttributeType.acTypeString, name);
			Add("Left", IacAttributeType.acTypeInteger, 1440);
			Add("Top", IacAttributeType.acTypeInteger, 1440);
			Add("Right", IacAttributeType.acTypeInteger, 4320);
			Add("Bottom", IacAttributeType.acTypeInteger, 1800);
			if (IsText)
			{
				Add("Text", IacAttributeType.acTypeString, name);
				Add("Font", IacAttributeType.acTypeString, "Arial");
				Add("FontSize", IacAttributeType.acTypeFloat, 12f);
				Add("Bold", IacAttributeType.acTypeBoolean, 0);
				Add("Italic", IacAttributeType.acTypeBoolean, 0);
				Add("Underline", IacAttributeType.acTypeBoolean, 0);
				Add("HorzAlign", IacAttributeType.acTypeInteger, 1);
				Add("TextColor", IacAttributeType.acTypeColor, 0);
				return;
			}
			Add("BorderColor", IacAttributeType.acTypeColor, 0);
			Add("BackColor", IacAttributeType.acTypeColor, type == IacObjectType.acTypeHighlighter ? 0xFFFF00 : 0xFFFFFF);
			if (type == IacObjectType.acTypePolygon || type == IacObjectType.acTypeFreeHand)
				Add("Points", IacAttributeType.acTypeString, "");
			if (type == IacObjectType.acTypeImage)
				Add("FileName", IacAttributeType.acTypeString, "");
			if (type == IacObjectType.acTypeTable)
			{
				Add("Rows", IacAttributeType.acTypeInteger, 3);
				Add("Columns", IacAttributeType.acTypeInteger, 3);
			}
		}

		void Add(string name, IacAttributeType type, object value)
		{
			IacAttribute attribute = new IacAttribute(name, type, value);
			attribute.owner = this;
			attributes.Add(attribute);
		}

		public IacObjectType Type { get; private set; }
		public IacPage Page { get; internal set; }
		public IacAttribute[] Attributes { get { return attributes.ToArray(); } }
		internal bool IsText { get { return Type <= IacObjectType.acTypeButton; } }
		internal string Name { get { return (string)this["Name"]; } }

		public IacAttribute AttributeByName(string name)
		{
			foreach (IacAttribute attribute in attributes)
				if (attribute.Name == name)
					return attribute;
			throw new Exception("Attribute not found: " + name);
		}

		/// <summary>Reads or writes a value without an undo step, for the control's own batch changes.</summary>
		internal object this[string name]
		{
			get { return AttributeByName(name).value; }
			set { AttributeByName(name).value = value; }
		}

		/// <summary>The bounds in twips, whatever way a line was drawn.</summary>
		internal System.Drawing.Rectangle Bounds
		{
			get
			{
				int l = (int)this["Left"], t = (int)this["Top"], r = (int)this["Right"], b = (int)this["Bottom"];
				return System.Drawing.Rectangle.FromLTRB(Math.Min(l, r), Math.Min(t, b), Math.Max(l, r), Math.Max(t, b));
			}
		}

		internal void Move(int dx, int dy)
		{
			this["Left"] = (int)this["Left"] + dx;
			this["Right"] = (int)this["Right"] + dx;
			this["Top"] = (int)this["Top"] + dy;
			this["Bottom"] = (int)this["Bottom"] + dy;
		}

		internal IacObject Clone(IacPage page)
		{
			IacObject copy = new IacObject(page, Type, Name);
			for (int i = 0; i < attributes.Count; i++)
				copy.attributes[i].value = attributes[i].value;
			return copy;
		}

		public void Delete(bool redraw)
		{
			IacDocument doc = Page.Document;
			if (!doc.Control.Raise(doc.Control.FireBeforeDeleteHandler, EventArgs.Empty))
				return;
			doc.Change();
			Page.objects.Remove(this);
			doc.selection.Remove(this);
			doc.SelectionChanged();
		}

		public void Activate()
		{
			IacDocument doc = Page.Document;
			if (!doc.Control.Raise(doc.Control.FireActivateObjectHandler, new IacEventArgs(this)))
				return;
			doc.selection.Clear();
			doc.selection.Add(this);
			doc.SelectionChanged();
			ScrollIntoView();
		}

		public void Redraw()
		{
			Page.Document.Refresh();
		}

		public void ScrollIntoView()
		{
			Page.Document.CurrentPage = Page;
			Page.Document.Control.ScrollTo(this);
		}
	}

	public class IacPageFormat
	{
		IacPage page;

		internal IacPageFormat(IacPage page)
		{
			this.page = page;
		}

		public int Width
		{
			get { return page.Width; }
			set { page.Document.Change(); page.Width = value; page.Document.Refresh(); }
		}

		public int Height
		{
			get { return page.Height; }
			set { page.Document.Change(); page.Height = value; page.Document.Refresh(); }
		}
	}

	public class IacPage
	{
		internal List<IacObject> objects = new List<IacObject>();
		internal int Width = 12240, Height = 15840, Rotation;

		internal IacPage(IacDocument document)
		{
			Document = document;
		}

		public IacDocument Document { get; private set; }
		public int PageNumber { get { return Document.pages.IndexOf(this) + 1; } }

		internal IacPage Clone(IacDocument document)
		{
			IacPage copy = new IacPage(document);
			copy.Width = Width;
			copy.Height = Height;
			copy.Rotation = Rotation;
			foreach (IacObject iacObject in objects)
				copy.objects.Add(iacObject.Clone(copy));
			return copy;
		}

		/// <summary>Makes an object under the name as given; a name that an object of the document has already is refused.</summary>
		public IacObject CreateObject(IacObjectType type, string name)
		{
			if (Document.ObjectByName(name) != null)
				throw new Exception("An object named \"" + name + "\" exists already.");
			IacObject iacObject = new IacObject(this, type, name);
			return Document.AddObject(iacObject) ? iacObject : null;
		}

		public IacObject ObjectByName(string name)
		{
			foreach (IacObject iacObject in objects)
				if (iacObject.Name == name)
					return iacObject;
			return null;
		}

		/// <summary>The topmost object whose bounds, widened by 60 twips for thin lines, hold the point.</summary>
		public IacObject ObjectByXY(int x, int y)
		{
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				System.Drawing.Rectangle bounds = objects[i].Bounds;
				bounds.Inflate(60, 60);
				if (bounds.Contains(x, y))
					return objects[i];
			}
			return null;
		}

		public int ObjectCount()
		{
			return objects.Count;
		}

		public void Clear()
		{
			Document.Change();
			objects.Clear();
			Document.selection.RemoveAll(o => o.Page == this);
			Document.SelectionChanged();
		}

		public void Delete(bool redraw)
		{
			if (!Document.Control.Raise(Document.Control.FireBeforeDeleteHandler, EventArgs.Empty))
				return;
			Document.Change();
			IacPage shown = Document.CurrentPage;
			Document.pages.Remove(this);
			Document.FollowPages();
			Document.selection.RemoveAll(o => o.Page == this);
			Document.current = shown == this ? Math.Min(Document.current, Document.pages.Count - 1) : Document.pages.IndexOf(shown);
			Document.SelectionChanged();
		}

		public IacPageFormat GetPageFormat()
		{
			return new IacPageFormat(this);
		}
	}

	/// <summary>A bookmark: its title, the 1-based page it goes to, and the bookmarks under it.</summary>
	internal class Bookmark
	{
		internal string Title;
		internal int PageNumber;
		internal List<Bookmark> Children = new List<Bookmark>();
	}

	public partial class IacDocument
	{
		internal List<IacPage> pages = new List<IacPage>();
		internal List<IacObject> selection = new List<IacObject>();
		internal List<Bookmark> bookmarks = new List<Bookmark>();
		internal int current = -1;
		static List<IacObject> clipboard = new List<IacObject>();
		Stack<(List<IacPage> pages, List<Bookmark> bookmarks)> undo = new Stack<(List<IacPage>, List<Bookmark>)>();
		Stack<(List<IacPage> pages, List<Bookmark> bookmarks)> redo = new Stack<(List<IacPage>, List<Bookmark>)>();
		/// <summary>The pages in their order at the last change, for FollowPages.</summary>
		List<IacPage> pagesBefore = new List<IacPage>();
		List<IacAttribute> settings = new List<IacAttribute>();

		internal IacDocument(PDFCreator control)
		{
			Control = control;
			foreach (string name in new string[] { "Title", "Author", "Subject", "Keywords" })
			{
				IacAttribute attribute = new IacAttribute(name, IacAttributeType.acTypeString, "");
				attribute.document = this;
				settings.Add(attribute);
			}
		}

		internal PDFCreator Control { get; private set; }
		public bool Modified { get; set; }
		public IacReportState ReportState { get; set; }
		public int PageCount { get { return pages.Count; } }

		public IacPage CurrentPage
		{
			get { return current >= 0 ? pages[current] : null; }
			set
			{
				if (!Control.Raise(Control.FireLoadPageHandler, new IacEventArgs(value.PageNumber)))
					return;
				current = pages.IndexOf(value);
				Refresh();
			}
		}

		public IacPage GetPage(int index)
		{
			return pages[index];
		}

		public IacAttribute AttributeByName(string name)
		{
			return settings.Find(a => a.Name == name);
		}

		/// <summary>Empties the document: no pages, objects, bookmarks, settings or undo steps.</summary>
		void Reset()
		{
			pages.Clear();
			selection.Clear();
			bookmarks.Clear();
			undo.Clear();
			redo.Clear();
			foreach (IacAttribute attribute in settings)
				attribute.value = "";
			current = -1;
		}

		public void InitBlank()
		{
			Reset();
			pages.Add(new IacPage(this));
			current = 0;
			Modified = false;
			SelectionChanged();
		}

		/// <summary>Records an undo step before a change and marks the document modified.</summary>
		internal void Change()
		{
			undo.Push((ClonePages(), bookmarks));
			pagesBefore = new List<IacPage>(pages);
			redo.Clear();
			Modified = true;
		}

		/// <summary>After pages were added, deleted or moved: new bookmarks that go to the same pages as before;
		/// one whose page is gone gives its place to its children.</summary>
		internal void FollowPages()
		{
			bookmarks = Follow(bookmarks);
		}

		List<Bookmark> Follow(List<Bookmark> marks)
		{
			List<Bookmark> kept = new List<Bookmark>();
			foreach (Bookmark mark in marks)
			{
				Bookmark copy = new Bookmark();
				copy.Title = mark.Title;
				copy.Children = Follow(mark.Children);
				copy.PageNumber = mark.PageNumber < 1 || mark.PageNumber > pagesBefore.Count ? mark.PageNumber : pages.IndexOf(pagesBefore[mark.PageNumber - 1]) + 1;
				if (copy.PageNumber == 0)
					kept.AddRange(copy.Children);
				else
					kept.Add(copy);
			}
			return kept;
		}

		List<IacPage> ClonePages()
		{
			return pages.ConvertAll(p => p.Clone(this));
		}

		void Restore(Stack<(List<IacPage> pages, List<Bookmark> bookmarks)> from, Stack<(List<IacPage> pages, List<Bookmark> bookmarks)> to)
		{
			to.Push((ClonePages(), bookmarks));
			(pages, bookmarks) = from.Pop();
			current = Math.Min(Math.Max(current, 0), pages.Count - 1);
			Modified = true;
			selection.Clear();
			SelectionChanged();
		}

		public void Undo()
		{
			if (undo.Count > 0)
				Restore(undo, redo);
		}

		public void Redo()
		{
			if (redo.Count > 0)
				Restore(redo, undo);
		}

		public int UndoLevels()
		{
			return undo.Count;
		}

		public int RedoLevels()
		{
			return redo.Count;
		}

		internal void Refresh()
		{
			Control.RefreshView();
		}

		internal void SelectionChanged()
		{
			Control.Raise(Control.FireSelectedObjectChangeHandler, EventArgs.Empty);
			Control.Raise(Control.FireSelectedObjectChange2Handler, EventArgs.Empty);
			Refresh();
		}

		public int GetSelectedObjectCount()
		{
			return selection.Count;
		}

		public void SelectAllObjects(bool select)
		{
			selection.Clear();
			if (select && CurrentPage != null)
				selection.AddRange(CurrentPage.objects);
			SelectionChanged();
		}

		/// <summary>Looks through every page; null when no object has the name.</summary>
		public IacObject ObjectByName(string name)
		{
			foreach (IacPage page in pages)
			{
				IacObject found = page.ObjectByName(name);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The type's word and the first number that no object of the document has yet.</summary>
		internal string UniqueName(IacObjectType type)
		{
			string prefix = type.ToString().Substring(6);
			int i = 1;
			while (ObjectByName(prefix + i) != null)
				i++;
			return prefix + i;
		}

		/// <summary>Adds a new object to its page unless the program's FireNewObject handler refuses it.</summary>
		internal bool AddObject(IacObject iacObject)
		{
			if (!Control.Raise(Control.FireNewObjectHandler, new IacEventArgs(iacObject)))
				return false;
			Change();
			iacObject.Page.objects.Add(iacObject);
			Refresh();
			return true;
		}

		/// <summary>Inserts a blank Letter page after the 1-based page number (0 puts it first) and shows it.</summary>
		public void AddPage(int pageNumber)
		{
			Change();
			pages.Insert(pageNumber, new IacPage(this));
			FollowPages();
			CurrentPage = pages[pageNumber];
		}

		public void DoCommandTool(IacCommandTool tool)
		{
			switch (tool)
			{
				case IacCommandTool.acToolPageAdd:
					AddPage(current + 1);
					break;
				case IacCommandTool.acToolPageAppend:
					AddPage(pages.Count);
					break;
				case IacCommandTool.acToolPageDuplicate:
					Change();
					pages.Insert(current + 1, CurrentPage.Clone(this));
					FollowPages();
					CurrentPage = pages[current + 1];
					break;
			}
		}

		public void RotatePage(int pageNumber, IacRotatePageOption option)
		{
			IacPage page = pages[pageNumber - 1];
			Change();
			page.Rotation = (page.Rotation + (option == IacRotatePageOption.acRotatePageMinus90 ? 270 : option == IacRotatePageOption.acRotatePagePlus90 ? 90 : 180)) % 360;
			Refresh();
		}

		/// <summary>Moves count pages starting at the 1-based fromPage so that the first of them becomes page toPage.</summary>
		public void MovePages(int fromPage, int count, int toPage)
		{
			if (fromPage < 1 || count < 1 || toPage < 1 || fromPage + count - 1 > pages.Count || toPage + count - 1 > pages.Count)
				throw new Exception("Invalid page range");
			Change();
			IacPage shown = CurrentPage;
			List<IacPage> moved = pages.GetRange(fromPage - 1, count);
			pages.RemoveRange(fromPage - 1, count);
			pages.InsertRange(toPage - 1, moved);
			FollowPages();
			current = pages.IndexOf(shown);
			Refresh();
		}

		internal void Copy()
		{
			clipboard = selection.ConvertAll(o => o.Clone(null));
		}

		internal void Cut()
		{
			if (selection.Count == 0 || !Control.Raise(Control.FireBeforeDeleteHandler, EventArgs.Empty))
				return;
			Copy();
			Change();
			foreach (IacObject iacObject in selection)
				iacObject.Page.objects.Remove(iacObject);
			selection.Clear();
			SelectionChanged();
		}

		/// <summary>Pastes the clipboard on the current page, each object under a new unique name, and selects it.</summary>
		internal void Paste()
		{
			if (clipboard.Count == 0 || CurrentPage == null)
				return;
			Change();
			selection.Clear();
			foreach (IacObject iacObject in clipboard)
			{
				IacObject copy = iacObject.Clone(CurrentPage);
				copy["Name"] = UniqueName(copy.Type);
				CurrentPage.objects.Add(copy);
				selection.Add(copy);
			}
			SelectionChanged();
		}
	}
}
