// Stand-in for the third-party PDF control's bookmark tree and page thumbnail views (the real control
// can't be had), written from the calls that PDFCreatorApp makes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Amyuni.PDFCreator
{
	/// <summary>The document's bookmarks as a tree, built anew when the document's bookmarks follow its pages;
	/// a click shows the bookmark's page, and a label edit renames it unless ReadOnly.</summary>
	public class IacBookmarkView : System.Windows.Forms.TreeView
	{
		IacDocument document;
		List<Bookmark> shown;

		public bool ReadOnly { get; set; }

		public void Initialize(IacDocument document)
		{
			this.document = document;
			document.Control.FireRefresh -= OnDocumentRefresh;
			document.Control.FireRefresh += OnDocumentRefresh;
			shown = document.bookmarks;
			Nodes.Clear();
			Fill(Nodes, shown);
			ExpandAll();
		}

		void OnDocumentRefresh(object sender, EventArgs e)
		{
			if (document.bookmarks != shown)
				Initialize(document);
		}

		static void Fill(TreeNodeCollection nodes, List<Bookmark> bookmarks)
		{
			foreach (Bookmark bookmark in bookmarks)
			{
				TreeNode node = nodes.Add(bookmark.Title);
				node.Tag = bookmark;
				Fill(node.Nodes, bookmark.Children);
			}
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			int pageNumber = ((Bookmark)e.Node.Tag).PageNumber;
			if (pageNumber >= 1 && pageNumber <= document.PageCount)
				document.CurrentPage = document.GetPage(pageNumber - 1);
		}

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			e.CancelEdit = ReadOnly;
			base.OnBeforeLabelEdit(e);
		}

		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			if (ReadOnly)
				e.CancelEdit = true;
			else if (e.Label != null)
			{
				((Bookmark)e.Node.Tag).Title = e.Label;
				document.Modified = true;
			}
			base.OnAfterLabelEdit(e);
		}
	}

	/// <summary>A thumbnail a page, drawn as the page is; click selects, double click activates, Delete deletes the selected page.</summary>
	public class IacThumbnailView : System.Windows.Forms.Panel
	{
		public class acThumbnailViewEvenArgs : EventArgs
		{
			public int Page;
			public bool Cancel;

			public acThumbnailViewEvenArgs(int page)
			{
				Page = page;
			}
		}

		public delegate void PageActivatedEventHandler(object sender, acThumbnailViewEvenArgs e);
		public delegate void PageSelectedEventHandler(object sender, acThumbnailViewEvenArgs e);
		public delegate void DeleteSelectedPagesEventHandler(object sender, acThumbnailViewEvenArgs e);

		public event PageActivatedEventHandler PageActivated;
		public event PageSelectedEventHandler PageSelected;
		public event DeleteSelectedPagesEventHandler DeleteSelectedPages;

		PDFCreator pdf;
		int thumbSizeFactor = 14;
		int selected = -1;

		public IacThumbnailView()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.Selectable, true);
		}

		public PDFCreator PDF
		{
			get { return pdf; }
			set
			{
				if (pdf != null)
					pdf.FireRefresh -= OnDocumentRefresh;
				pdf = value;
				if (pdf != null)
					pdf.FireRefresh += OnDocumentRefresh;
				OnDocumentRefresh(this, EventArgs.Empty);
			}
		}

		/// <summary>A thumbnail's size in percent of the page at 100 % zoom.</summary>
		public int ThumbSizeFactor
		{
			get { return thumbSizeFactor; }
			set { thumbSizeFactor = value; OnDocumentRefresh(this, EventArgs.Empty); }
		}

		public void Initialize(PDFCreator pdf)
		{
			PDF = pdf;
		}

		void OnDocumentRefresh(object sender, EventArgs e)
		{
			int count = pdf == null ? 0 : pdf.Document.PageCount;
			selected = Math.Min(selected, count - 1);
			AutoScrollMinSize = new Size(0, count == 0 ? 0 : ThumbRect(count - 1).Bottom + 24);
			Invalidate();
		}

		/// <summary>Where page index i's thumbnail sits, before scrolling: one under the other, each with its number below.</summary>
		Rectangle ThumbRect(int index)
		{
			int top = 10;
			for (int i = 0; i < index; i++)
				top += PDFCreator.DisplaySize(pdf.Document.GetPage(i), thumbSizeFactor / 1500f).Height + 24;
			return new Rectangle(new Point(10, top), PDFCreator.DisplaySize(pdf.Document.GetPage(index), thumbSizeFactor / 1500f));
		}

		int HitTest(Point point)
		{
			for (int i = 0; pdf != null && i < pdf.Document.PageCount; i++)
				if (ThumbRect(i).Contains(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y))
					return i;
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; pdf != null && i < pdf.Document.PageCount; i++)
			{
				Rectangle r = ThumbRect(i);
				r.Offset(AutoScrollPosition);
				using (Bitmap bitmap = PDFCreator.RenderPage(pdf.Document.GetPage(i), thumbSizeFactor / 1500f, true))
					e.Graphics.DrawImage(bitmap, r.Location);
				e.Graphics.DrawRectangle(i == selected ? new Pen(Color.Blue, 3) : Pens.Gray, r);
				e.Graphics.DrawString((i + 1).ToString(), Font, Brushes.Black, r.Left + r.Width / 2 - 6, r.Bottom + 4);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			selected = HitTest(e.Location);
			if (selected >= 0 && PageSelected != null)
				PageSelected(this, new acThumbnailViewEvenArgs(selected));
			Invalidate();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			int index = HitTest(e.Location);
			if (index >= 0 && PageActivated != null)
				PageActivated(this, new acThumbnailViewEvenArgs(index));
		}

		/// <summary>Delete asks the program first through DeleteSelectedPages; the page goes unless it sets Cancel.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Delete || selected < 0)
				return;
			acThumbnailViewEvenArgs args = new acThumbnailViewEvenArgs(selected);
			if (DeleteSelectedPages != null)
				DeleteSelectedPages(this, args);
			if (!args.Cancel)
				pdf.Document.GetPage(selected).Delete(true);
		}
	}
}
