/*
 * Tests the bookmark and thumbnail views in the main form's left pane by raising their own event
 * handlers through Ui.Raise and Ui.Mouse. The bookmark test opens the two-page PDF from
 * FileJobsTests.OutsidePdf and checks that a renamed bookmark survives Save As, reopening and a
 * page deletion. The thumbnail test checks page activation and a Delete key that removes a page
 * only after Yes.
 */
using System.Windows.Forms;
using Amyuni.PDFCreator;
using Xunit;

namespace PDFCreatorApp.Tests
{
	/// <summary>The left pane's tabs, bookmarks and thumbnails, through AppForm's own views.</summary>
	public class LeftPaneTests
	{
		[Fact]
		public void BookmarksShowTheirPageAndKeepARenameThroughASave()
		{
			string path = FileJobsTests.OutsidePdf(), copy = FileJobsTests.Temp("renamed.pdf"), shorter = FileJobsTests.Temp("shorter.pdf");
			Ui.Run(form =>
			{
				Ui.Answer(Ui.File(path));
				Ui.Click(form, "menuItemFileOpen");
				IacDocument doc = Ui.Pdf(form).Document;
				IacBookmarkView view = (IacBookmarkView)Ui.Get(form, "bookmarkView");
				TabControl tabs = (TabControl)Ui.Get(form, "tabLeftPane");
				tabs.SelectedIndex = 1;
				// Selecting a tab must bring its view to the front, child index 0.
				Assert.Equal(0, view.Parent.Controls.GetChildIndex((Control)Ui.Get(form, "thumbnailView")));
				tabs.SelectedIndex = 0;
				Assert.Equal(0, view.Parent.Controls.GetChildIndex(view));
				TreeNode section = view.Nodes[0].Nodes[0];
				Assert.Equal("Section", section.Text);
				// Clicking the Section node must go to its page, 2.
				Ui.Raise(view, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(section, MouseButtons.Left, 1, 0, 0));
				Assert.Equal(2, doc.CurrentPage.PageNumber);
				Ui.Raise(view, "OnAfterLabelEdit", new NodeLabelEditEventArgs(section, "Renamed"));
				// Save As and the following Open both take the same copy, so the rename is read
				// back from the file.
				Ui.Answer(Ui.File(copy), Ui.File(copy));
				Ui.Click(form, "menuItemSaveAs");
				Ui.Click(form, "menuItemFileOpen");
				Assert.Equal("Renamed", view.Nodes[0].Nodes[0].Text);
				// Deleting page 1 drops the chapter that pointed to it; the renamed section
				// becomes the only root and now points to page 1.
				Ui.Answer(Ui.Ok("txtPageNumber", "1"), Ui.File(shorter), Ui.File(shorter));
				Ui.Click(form, "menuItemDeletePage");
				Assert.Equal(1, ((Bookmark)((TreeNode)Assert.Single(view.Nodes)).Tag).PageNumber);
				Ui.Click(form, "menuItemSaveAs");
				Ui.Click(form, "menuItemFileOpen");
				Assert.Equal("Renamed", view.Nodes[0].Text);
				// ReadOnly must block label editing, and clearing it must allow editing again.
				view.ReadOnly = true;
				view.Nodes[0].BeginEdit();
				Assert.False(view.Nodes[0].IsEditing);
				view.ReadOnly = false;
				view.Nodes[0].BeginEdit();
				Assert.True(view.Nodes[0].IsEditing);
			});
		}

		[Fact]
		public void ThumbnailsActivateTheirPageAndDeleteOnlyWhenConfirmed()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "menuItemInitBlank");
				IacDocument doc = Ui.Pdf(form).Document;
				Ui.Click(form, "menuItemAppendPage");
				Ui.Click(form, "menuItemAppendPage");
				IacThumbnailView view = (IacThumbnailView)Ui.Get(form, "thumbnailView");
				// A double click at y 200 must land on the second thumbnail; the press at y 50
				// then selects the first.
				Ui.Mouse(view, "OnMouseDoubleClick", 50, 200);
				Assert.Equal(2, doc.CurrentPage.PageNumber);
				Ui.Mouse(view, "OnMouseDown", 50, 50);
				// The first Delete is refused with No and keeps three pages; Yes deletes the first
				// page, so the old second page moves to index 0.
				Ui.Answer(Ui.Reply(DialogResult.No), Ui.Reply(DialogResult.Yes));
				Ui.Raise(view, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Equal(3, doc.PageCount);
				IacPage second = doc.GetPage(1);
				Ui.Raise(view, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Equal(2, doc.PageCount);
				Assert.Same(second, doc.GetPage(0));
			});
		}
	}
}
