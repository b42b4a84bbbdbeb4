/*
 * Hosts a PDF editing control in a main window and routes menu, toolbar and side-pane actions to
 * that control and its document. The constructor wires the control's events and disables editing
 * until New or Open runs; AppForm_Load then creates the helper forms that New and Open later bind
 * to the control. The m_ fields hold the state the handlers share: whether a document is loaded,
 * the file it saves to, and whether the menu Cut or Copy was used. Toolbar handlers dispatch on a
 * button's position in its toolbar, separators included, so the order set in InitializeComponent
 * fixes every case number. Menu Popup handlers recompute which items are enabled each time a menu
 * opens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFCreatorApp
{
	/// <summary>
	/// Summary description for AppForm.
	/// </summary>
	public class AppForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for the designer-created components; the three image lists register with it,
		/// so Dispose releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemFileOpen;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemPrint;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemStartSave;
        private System.Windows.Forms.MenuItem menuItemEndSave;
        private System.Windows.Forms.MenuItem menuItemSavePage;
        private System.Windows.Forms.MenuItem menuItemUndo;
        private System.Windows.Forms.MenuItem menuItemRedo;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        /// <summary>
        /// Images for the left tool strip; each button's ImageIndex points into this list, with
        /// Silver treated as transparent.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBarButton toolBarButton0;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton toolBarButton4;
        private System.Windows.Forms.ToolBarButton toolBarButton5;
        private System.Windows.Forms.ToolBarButton toolBarButton6;
        private System.Windows.Forms.ToolBarButton toolBarButton7;
        private System.Windows.Forms.ToolBarButton toolBarButton8;
        private System.Windows.Forms.ToolBarButton toolBarButtonSep1;
        private System.Windows.Forms.ToolBarButton toolBarButton9;
        private System.Windows.Forms.ToolBarButton toolBarButton10;
        private System.Windows.Forms.ToolBarButton toolBarButton11;
        private System.Windows.Forms.ToolBarButton toolBarButtonSep2;
        private System.Windows.Forms.ToolBarButton toolBarButton12;
        private System.Windows.Forms.ToolBarButton toolBarButton13;
        private System.Windows.Forms.ToolBarButton toolBarButton14;
        private System.Windows.Forms.ToolBarButton toolBarButtonSep3;
        private System.Windows.Forms.ToolBarButton toolBarButton15;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Formatting strip; its handler and EnableMultipleSelectionButtons address buttons by
        /// index (0 to 25), so inserting or reordering a button shifts every case that follows.
        /// </summary>
        private System.Windows.Forms.ToolBar toolBar2;
        private System.Windows.Forms.ToolBarButton toolBarButton21;
        private System.Windows.Forms.ToolBarButton toolBarButton22;
        private System.Windows.Forms.ToolBarButton toolBarButton23;
        private System.Windows.Forms.ToolBarButton toolBarButton24;
        private System.Windows.Forms.ToolBarButton toolBarButton25;
        private System.Windows.Forms.ToolBarButton toolBarButton26;
        private System.Windows.Forms.ToolBarButton toolBarButtonSep5;
        private System.Windows.Forms.ToolBarButton toolBarButton27;
        private System.Windows.Forms.ToolBarButton toolBarButton29;
        private System.Windows.Forms.ToolBarButton toolBarButton30;
        private System.Windows.Forms.ToolBarButton toolBarButton31;
        private System.Windows.Forms.ToolBarButton toolBarButton32;
        private System.Windows.Forms.ToolBarButton toolBarButton33;
        private System.Windows.Forms.ToolBarButton toolBarButton34;
        private System.Windows.Forms.ToolBarButton toolBarButton35;
        private System.Windows.Forms.ToolBarButton toolBarButton36;
        private System.Windows.Forms.ToolBarButton toolBarButton37;
        private System.Windows.Forms.ToolBarButton toolBarButton38;
        private System.Windows.Forms.ToolBarButton toolBarButton39;
        private System.Windows.Forms.ToolBarButton toolBarButton40;
        private System.Windows.Forms.ToolBarButton toolBarButton43;
        private System.Windows.Forms.ImageList imageList3;
        /// <summary>
        /// File, edit and view strip; buttons 0 and 1 stay enabled even while everything else is
        /// disabled, so a document can always be created or opened.
        /// </summary>
        private System.Windows.Forms.ToolBar toolBar3;
        private System.Windows.Forms.ToolBarButton toolBarButton55;
        private System.Windows.Forms.ToolBarButton toolBarButton57;
		private System.Windows.Forms.MenuItem menuItemActivate;
		private System.Windows.Forms.MenuItem menuItemSelectAll;
        private System.Windows.Forms.MenuItem menuItemRotate;
        private System.Windows.Forms.MenuItem menuItemMinus90;
        private System.Windows.Forms.MenuItem menuItemPlus90;
        private System.Windows.Forms.MenuItem menuItem180;
		private System.Windows.Forms.MenuItem menuItemRedraw;
		private System.Windows.Forms.ToolBarButton toolBarButton59;
        private System.Windows.Forms.ToolBarButton toolBarButton42;
        private System.Windows.Forms.ToolBarButton toolBarButton60;
		private System.Windows.Forms.ToolBarButton toolBarButton63;
		private System.Windows.Forms.ToolBarButton toolBarButton67;
		private System.Windows.Forms.MenuItem menuItemGetObjectByName;
		private System.Windows.Forms.MenuItem menuItemGetAttributeByName;
		private System.Windows.Forms.MenuItem menuItemSetAttributeByName;
		private System.Windows.Forms.MenuItem menuItemNewPage;
		private System.Windows.Forms.MenuItem menuItemInitBlank;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItemAppendPage;
		private System.Windows.Forms.MenuItem menuItemDuplicatePage;
		private System.Windows.Forms.MenuItem menuItemDeletePage;
		private System.Windows.Forms.ToolBarButton toolBarButton68;
		private System.Windows.Forms.ToolBarButton toolBarButton28;
		private System.Windows.Forms.MenuItem menuItemMovePage;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonOpen;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.ToolBarButton toolBarButtonCut;
		private System.Windows.Forms.ToolBarButton toolBarButtonCopy;
		private System.Windows.Forms.ToolBarButton toolBarButtonPaste;
		private System.Windows.Forms.ToolBarButton toolBarButtonUndo;
		private System.Windows.Forms.ToolBarButton toolBarButtonRedo;
		private System.Windows.Forms.ToolBarButton toolBarButtonPageView;
		private System.Windows.Forms.ToolBarButton toolBarButtonTableView;
		private System.Windows.Forms.ToolBarButton toolBarButtonGridView;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomOut;
		private System.Windows.Forms.ToolBarButton toolBarButtonSeparator;
		private System.Windows.Forms.ToolBarButton toolBarButtonRotateLeft;
		private System.Windows.Forms.ToolBarButton toolBarButtonRotateRight;
		private System.Windows.Forms.MenuItem menuItemStartPrint;
		private System.Windows.Forms.MenuItem menuItemPrintPage;
		private System.Windows.Forms.MenuItem menuItemEndPrint;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep16;
		private System.Windows.Forms.ToolBarButton toolBarButtonZoomIn;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Public so code outside this form can write to the status text; it starts as "Ready" and
		/// springs to fill the bar.
		/// </summary>
		public System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.MenuItem menuItemFind;
		private System.Windows.Forms.MenuItem menuItemReplace;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemExportAs;
		private System.Windows.Forms.MenuItem menuItemDeleteObject;
		private System.Windows.Forms.MenuItem menuItemScrollIntoView;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemObject;
		private System.Windows.Forms.MenuItem menuItemPage;
		/// <summary>
		/// Vertical tool strip selecting the drawing tool; its handler switches on button index,
		/// where separators occupy positions 9, 13 and 17.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItemObjectCount;
		private System.Windows.Forms.MenuItem menuItemClear;
		private System.Windows.Forms.MenuItem menuItemCreateObject;
		private System.Windows.Forms.MenuItem menuItemPageFormat;
		private System.Windows.Forms.MenuItem menuItemObjectByXY;
        /// <summary>
        /// Bookmark tree; it shares its bounds with thumbnailView, and the tab selection decides
        /// which one is brought to the front.
        /// </summary>
        private Amyuni.PDFCreator.IacBookmarkView bookmarkView;
        private System.Windows.Forms.ToolBarButton toolBarButtonDocSettings;
		/// <summary>
		/// The editing control every handler drives, either through DoCommandTool or through its
		/// Document; it stays disabled until New or Open enables it.
		/// </summary>
		private Amyuni.PDFCreator.PDFCreator pdfCreator;
		private System.Windows.Forms.Panel panelLeftPane;
		private System.Windows.Forms.TabControl tabLeftPane;
		/// <summary>
		/// Page thumbnail list; Open binds it by setting PDF, New by calling Initialize, and its
		/// events move the current page or confirm page deletion.
		/// </summary>
		private Amyuni.PDFCreator.IacThumbnailView thumbnailView;
		private System.Windows.Forms.ToolBarButton toolBarButtonDesignView;

		/// <summary>
		/// Set only by the menu Cut handler and cleared by New and Open; together with m_copy it
		/// decides whether Paste is enabled in the Edit menu.
		/// </summary>
		bool m_cut = false;
		bool m_copy = false;
		/// <summary>
		/// True once New or Open has run; the File, Page and Object menus enable their items only
		/// when this is set.
		/// </summary>
		bool m_doc = false;
		/// <summary>
		/// Target path for plain Save; null after New, so the next Save asks for a name, and set by
		/// Open, Save and Save As.
		/// </summary>
		string m_filename = null;
		/// <summary>
		/// Created once in AppForm_Load; the design-view toolbar button hands its control interface
		/// to the PDF control.
		/// </summary>
		PropertiesForm m_propertiesForm = null;
		/// <summary>
		/// Created once in AppForm_Load and reused by every Document Settings click, so its fields
		/// persist between showings.
		/// </summary>
		DocSettingsForm m_docSettingsForm = null;
		/// <summary>
		/// Created in AppForm_Load; New and Open read its GridCtrl, so those handlers rely on Load
		/// having already run.
		/// </summary>
		GridForm m_gridForm = null;

		public AppForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Parents the control to the form before any event is wired; the designer already
			// added it to Controls.
			pdfCreator.Parent = this;
			// Subscribes this form to sixteen control events; most handlers below just return 1 to
			// the control, while print, refresh and selection events drive dialogs and button
			// states.
			pdfCreator.FireBeforeDelete += new Amyuni.PDFCreator.PDFCreator.OnFireBeforeDeleteDelegate(this.pdfControl_FireBeforeDelete);
			pdfCreator.FireRefresh += new Amyuni.PDFCreator.PDFCreator.OnFireRefreshDelegate(this.pdfControl_FireRefresh);
			pdfCreator.FireClickHyperlink+= new Amyuni.PDFCreator.PDFCreator.OnFireClickHyperlinkDelegate(this.pdfControl_FireClickHyperlink);
			pdfCreator.FirePrintPage+= new Amyuni.PDFCreator.PDFCreator.OnFirePrintPageDelegate(this.pdfControl_FirePrintPage);
			pdfCreator.FireActivateObject += new Amyuni.PDFCreator.PDFCreator.OnFireActivateObjectDelegate(this.pdfControl_FireActivateObject);
			pdfCreator.FireContextSensitiveMenu+= new Amyuni.PDFCreator.PDFCreator.OnFireContextSensitiveMenuDelegate(this.pdfControl_FireContextSensitiveMenu);
			pdfCreator.FireLoadPage+= new Amyuni.PDFCreator.PDFCreator.OnFireLoadPageDelegate(this.pdfControl_FireLoadPage);
			pdfCreator.FireMouseDown+= new Amyuni.PDFCreator.PDFCreator.OnFireMouseDownDelegate(this.pdfControl_FireMouseDown);
			pdfCreator.FireMouseMove+= new Amyuni.PDFCreator.PDFCreator.OnFireMouseMoveDelegate(this.pdfControl_FireMouseMove);
			pdfCreator.FireMouseUp+= new Amyuni.PDFCreator.PDFCreator.OnFireMouseUpDelegate(this.pdfControl_FireMouseUp);
			pdfCreator.FireNewObject+= new Amyuni.PDFCreator.PDFCreator.OnFireNewObjectDelegate(this.pdfControl_FireNewObject);
			pdfCreator.FireObjectTextChange+= new Amyuni.PDFCreator.PDFCreator.OnFireObjectTextChangeDelegate(this.pdfControl_FireObjectTextChange);
			pdfCreator.FireSavePage+= new Amyuni.PDFCreator.PDFCreator.OnFireSavePageDelegate(this.pdfControl_FireSavePage);
			pdfCreator.FireSelectedObjectChange2+= new Amyuni.PDFCreator.PDFCreator.OnFireSelectedObjectChange2Delegate(this.pdfControl_FireSelectedObjectChange2);
			pdfCreator.FireSelectedObjectChange +=new Amyuni.PDFCreator.PDFCreator.OnFireSelectedObjectChangeDelegate(this.pdfCreator_FireSelectedObjectChange);
			pdfCreator.FireEvaluateExpression += new Amyuni.PDFCreator.PDFCreator.OnFireEvaluateExpressionDelegate(this.pdfControl_FireEvaluateExpression);
       
            // Starts with every toolbar button disabled except New and Open; EnableToolbars then
            // recomputes the selection-dependent buttons.
            EnableToolbars(false);
			// Index 5 is the first toggle of the four text-alignment buttons, so one of that group
			// starts pushed.
			toolBar2.Buttons[5].Pushed = true;

			// Blocks editing until New or Open enables the control.
			pdfCreator.Enabled = false;
			// Matches the Silver transparent colour of the image lists; any form pixel drawn in
			// exactly Silver is shown see-through.
			this.TransparencyKey = System.Drawing.Color.Silver;
		}

		/// <summary>
		/// Disposes the designer container only for an explicit dispose, then lets the base Form
		/// release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
                components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the menus, toolbars, side panel and PDF control, and hooks their events. The
		/// order of each Buttons.AddRange array is what the ButtonClick switches rely on.
		/// toolBarButton25's tooltip is read from application settings under the key
		/// "toolBarButton25.ToolTipText"; AppSettingsReader throws if that key is absent, so
		/// construction fails without it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppForm));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton0 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton15 = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemInitBlank = new System.Windows.Forms.MenuItem();
			this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItemStartSave = new System.Windows.Forms.MenuItem();
			this.menuItemSavePage = new System.Windows.Forms.MenuItem();
			this.menuItemEndSave = new System.Windows.Forms.MenuItem();
			this.menuItemExportAs = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemPrint = new System.Windows.Forms.MenuItem();
			this.menuItemStartPrint = new System.Windows.Forms.MenuItem();
			this.menuItemPrintPage = new System.Windows.Forms.MenuItem();
			this.menuItemEndPrint = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemRedo = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemFind = new System.Windows.Forms.MenuItem();
			this.menuItemReplace = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemSelectAll = new System.Windows.Forms.MenuItem();
			this.menuItemObject = new System.Windows.Forms.MenuItem();
			this.menuItemGetObjectByName = new System.Windows.Forms.MenuItem();
			this.menuItemObjectByXY = new System.Windows.Forms.MenuItem();
			this.menuItemGetAttributeByName = new System.Windows.Forms.MenuItem();
			this.menuItemSetAttributeByName = new System.Windows.Forms.MenuItem();
			this.menuItemActivate = new System.Windows.Forms.MenuItem();
			this.menuItemRedraw = new System.Windows.Forms.MenuItem();
			this.menuItemScrollIntoView = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteObject = new System.Windows.Forms.MenuItem();
			this.menuItemPage = new System.Windows.Forms.MenuItem();
			this.menuItemNewPage = new System.Windows.Forms.MenuItem();
			this.menuItemAppendPage = new System.Windows.Forms.MenuItem();
			this.menuItemDuplicatePage = new System.Windows.Forms.MenuItem();
			this.menuItemRotate = new System.Windows.Forms.MenuItem();
			this.menuItemMinus90 = new System.Windows.Forms.MenuItem();
			this.menuItemPlus90 = new System.Windows.Forms.MenuItem();
			this.menuItem180 = new System.Windows.Forms.MenuItem();
			this.menuItemMovePage = new System.Windows.Forms.MenuItem();
			this.menuItemCreateObject = new System.Windows.Forms.MenuItem();
			this.menuItemObjectCount = new System.Windows.Forms.MenuItem();
			this.menuItemClear = new System.Windows.Forms.MenuItem();
			this.menuItemPageFormat = new System.Windows.Forms.MenuItem();
			this.menuItemDeletePage = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar2 = new System.Windows.Forms.ToolBar();
			this.toolBarButton21 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton22 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton23 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton24 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton25 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton26 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton27 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton42 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton60 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton29 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton30 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton31 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton32 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton28 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton33 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton34 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton35 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton36 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton37 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton38 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton39 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton59 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton40 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton68 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton43 = new System.Windows.Forms.ToolBarButton();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar3 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton63 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton55 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonCut = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonCopy = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPaste = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton67 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonUndo = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRedo = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton57 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPageView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonTableView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonGridView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep16 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomOut = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonZoomIn = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSeparator = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRotateLeft = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRotateRight = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonDesignView = new System.Windows.Forms.ToolBarButton();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.toolBarButtonDocSettings = new System.Windows.Forms.ToolBarButton();
			this.bookmarkView = new Amyuni.PDFCreator.IacBookmarkView();
			this.panelLeftPane = new System.Windows.Forms.Panel();
			this.thumbnailView = new Amyuni.PDFCreator.IacThumbnailView();
			this.tabLeftPane = new System.Windows.Forms.TabControl();
			this.pdfCreator = new Amyuni.PDFCreator.PDFCreator();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.panelLeftPane.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton0,
																						this.toolBarButton1,
																						this.toolBarButton2,
																						this.toolBarButton3,
																						this.toolBarButton4,
																						this.toolBarButton5,
																						this.toolBarButton6,
																						this.toolBarButton7,
																						this.toolBarButton8,
																						this.toolBarButtonSep1,
																						this.toolBarButton9,
																						this.toolBarButton10,
																						this.toolBarButton11,
																						this.toolBarButtonSep2,
																						this.toolBarButton12,
																						this.toolBarButton13,
																						this.toolBarButton14,
																						this.toolBarButtonSep3,
																						this.toolBarButton15});
			this.toolBar1.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 64);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(26, 422);
			this.toolBar1.TabIndex = 2;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButton0
			// 
			this.toolBarButton0.ImageIndex = 0;
			this.toolBarButton0.ToolTipText = "Select";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 1;
			this.toolBarButton1.ToolTipText = "Label";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 2;
			this.toolBarButton2.ToolTipText = "Line";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 3;
			this.toolBarButton3.ToolTipText = "Frame";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 4;
			this.toolBarButton4.ToolTipText = "Round Frame";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 5;
			this.toolBarButton5.ToolTipText = "Ellipse";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 6;
			this.toolBarButton6.ToolTipText = "Polygon";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.ImageIndex = 7;
			this.toolBarButton7.ToolTipText = "Freehand";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.ImageIndex = 8;
			this.toolBarButton8.ToolTipText = "Image";
			// 
			// toolBarButtonSep1
			// 
			this.toolBarButtonSep1.Enabled = false;
			this.toolBarButtonSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.ImageIndex = 9;
			this.toolBarButton9.ToolTipText = "Note";
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 10;
			this.toolBarButton10.ToolTipText = "Hightlighter";
			// 
			// toolBarButton11
			// 
			this.toolBarButton11.ImageIndex = 11;
			this.toolBarButton11.ToolTipText = "Arrow";
			// 
			// toolBarButtonSep2
			// 
			this.toolBarButtonSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.ImageIndex = 12;
			this.toolBarButton12.ToolTipText = "Field";
			// 
			// toolBarButton13
			// 
			this.toolBarButton13.ImageIndex = 13;
			this.toolBarButton13.ToolTipText = "Button";
			// 
			// toolBarButton14
			// 
			this.toolBarButton14.ImageIndex = 14;
			this.toolBarButton14.ToolTipText = "Selection";
			// 
			// toolBarButtonSep3
			// 
			this.toolBarButtonSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton15
			// 
			this.toolBarButton15.ImageIndex = 15;
			this.toolBarButton15.ToolTipText = "Table";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Silver;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemFile,
																					  this.menuItemEdit,
																					  this.menuItemObject,
																					  this.menuItemPage,
																					  this.menuItemHelp});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemInitBlank,
																						 this.menuItemFileOpen,
																						 this.menuItem1,
																						 this.menuItemSave,
																						 this.menuItemSaveAs,
																						 this.menuItemStartSave,
																						 this.menuItemSavePage,
																						 this.menuItemEndSave,
																						 this.menuItemExportAs,
																						 this.menuItem5,
																						 this.menuItemPrint,
																						 this.menuItemStartPrint,
																						 this.menuItemPrintPage,
																						 this.menuItemEndPrint,
																						 this.menuItem3,
																						 this.menuItemExit});
			this.menuItemFile.Text = "&File";
			this.menuItemFile.Popup += new System.EventHandler(this.menuItemFile_Popup);
			// 
			// menuItemInitBlank
			// 
			this.menuItemInitBlank.Index = 0;
			this.menuItemInitBlank.Text = "&New";
			this.menuItemInitBlank.Click += new System.EventHandler(this.menuItemInitBlank_Click);
			// 
			// menuItemFileOpen
			// 
			this.menuItemFileOpen.Index = 1;
			this.menuItemFileOpen.Text = "&Open...";
			this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 3;
			this.menuItemSave.Text = "&Save";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 4;
			this.menuItemSaveAs.Text = "Save As...";
			this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
			// 
			// menuItemStartSave
			// 
			this.menuItemStartSave.Index = 5;
			this.menuItemStartSave.Text = "S&tart Save";
			this.menuItemStartSave.Click += new System.EventHandler(this.menuItemStartSave_Click);
			// 
			// menuItemSavePage
			// 
			this.menuItemSavePage.Index = 6;
			this.menuItemSavePage.Text = "Sa&ve Page";
			this.menuItemSavePage.Click += new System.EventHandler(this.menuItemSavePage_Click);
			// 
			// menuItemEndSave
			// 
			this.menuItemEndSave.Index = 7;
			this.menuItemEndSave.Text = "&End Save";
			this.menuItemEndSave.Click += new System.EventHandler(this.menuItemEndSave_Click);
			// 
			// menuItemExportAs
			// 
			this.menuItemExportAs.Index = 8;
			this.menuItemExportAs.Text = "E&xport As...";
			this.menuItemExportAs.Click += new System.EventHandler(this.menuItemExportAs_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 9;
			this.menuItem5.Text = "-";
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Index = 10;
			this.menuItemPrint.Text = "&Print...";
			this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
			// 
			// menuItemStartPrint
			// 
			this.menuItemStartPrint.Index = 11;
			this.menuItemStartPrint.Text = "St&art Print";
			this.menuItemStartPrint.Click += new System.EventHandler(this.menuItemStartPrint_Click);
			// 
			// menuItemPrintPage
			// 
			this.menuItemPrintPage.Index = 12;
			this.menuItemPrintPage.Text = "P&rint Page";
			this.menuItemPrintPage.Click += new System.EventHandler(this.menuItemPrintPage_Click);
			// 
			// menuItemEndPrint
			// 
			this.menuItemEndPrint.Index = 13;
			this.menuItemEndPrint.Text = "E&nd Print";
			this.menuItemEndPrint.Click += new System.EventHandler(this.menuItemEndPrint_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 14;
			this.menuItem3.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 15;
			this.menuItemExit.Text = "E&xit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 1;
			this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemUndo,
																						 this.menuItemRedo,
																						 this.menuItem10,
																						 this.menuItemCut,
																						 this.menuItemCopy,
																						 this.menuItemPaste,
																						 this.menuItem4,
																						 this.menuItemFind,
																						 this.menuItemReplace,
																						 this.menuItem2,
																						 this.menuItemSelectAll});
			this.menuItemEdit.Text = "&Edit";
			this.menuItemEdit.Popup += new System.EventHandler(this.menuItemEdit_Popup);
			// 
			// menuItemUndo
			// 
			this.menuItemUndo.Index = 0;
			this.menuItemUndo.Text = "&Undo";
			this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
			// 
			// menuItemRedo
			// 
			this.menuItemRedo.Index = 1;
			this.menuItemRedo.Text = "&Redo";
			this.menuItemRedo.Click += new System.EventHandler(this.menuItemRedo_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 2;
			this.menuItem10.Text = "-";
			// 
			// menuItemCut
			// 
			this.menuItemCut.Index = 3;
			this.menuItemCut.Text = "Cu&t";
			this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 4;
			this.menuItemCopy.Text = "&Copy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 5;
			this.menuItemPaste.Text = "&Paste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 6;
			this.menuItem4.Text = "-";
			// 
			// menuItemFind
			// 
			this.menuItemFind.Index = 7;
			this.menuItemFind.Text = "Find...";
			this.menuItemFind.Click += new System.EventHandler(this.menuItemFind_Click);
			// 
			// menuItemReplace
			// 
			this.menuItemReplace.Index = 8;
			this.menuItemReplace.Text = "Replace...";
			this.menuItemReplace.Click += new System.EventHandler(this.menuItemReplace_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 9;
			this.menuItem2.Text = "-";
			// 
			// menuItemSelectAll
			// 
			this.menuItemSelectAll.Index = 10;
			this.menuItemSelectAll.Text = "Select &All";
			this.menuItemSelectAll.Click += new System.EventHandler(this.menuItemSelectAll_Click);
			// 
			// menuItemObject
			// 
			this.menuItemObject.Index = 2;
			this.menuItemObject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemGetObjectByName,
																							this.menuItemObjectByXY,
																							this.menuItemGetAttributeByName,
																							this.menuItemSetAttributeByName,
																							this.menuItemActivate,
																							this.menuItemRedraw,
																							this.menuItemScrollIntoView,
																							this.menuItemDeleteObject});
			this.menuItemObject.Text = "&Object";
			this.menuItemObject.Popup += new System.EventHandler(this.menuItemObject_Popup);
			// 
			// menuItemGetObjectByName
			// 
			this.menuItemGetObjectByName.Index = 0;
			this.menuItemGetObjectByName.Text = "Get&ObjectByName...";
			this.menuItemGetObjectByName.Click += new System.EventHandler(this.menuItemGetObjectByName_Click);
			// 
			// menuItemObjectByXY
			// 
			this.menuItemObjectByXY.Index = 1;
			this.menuItemObjectByXY.Text = "GetObjectBy&XY...";
			this.menuItemObjectByXY.Click += new System.EventHandler(this.menuItemObjectByXY_Click);
			// 
			// menuItemGetAttributeByName
			// 
			this.menuItemGetAttributeByName.Index = 2;
			this.menuItemGetAttributeByName.Text = "Get&Attribute...";
			this.menuItemGetAttributeByName.Click += new System.EventHandler(this.menuItemGetAttributeByName_Click);
			// 
			// menuItemSetAttributeByName
			// 
			this.menuItemSetAttributeByName.Index = 3;
			this.menuItemSetAttributeByName.Text = "SetA&ttribute...";
			this.menuItemSetAttributeByName.Click += new System.EventHandler(this.menuItemSetAttributeByName_Click);
			// 
			// menuItemActivate
			// 
			this.menuItemActivate.Index = 4;
			this.menuItemActivate.Text = "Acti&vate...";
			this.menuItemActivate.Click += new System.EventHandler(this.menuItemActivate_Click);
			// 
			// menuItemRedraw
			// 
			this.menuItemRedraw.Index = 5;
			this.menuItemRedraw.Text = "&Redraw...";
			this.menuItemRedraw.Click += new System.EventHandler(this.menuItemRedraw_Click);
			// 
			// menuItemScrollIntoView
			// 
			this.menuItemScrollIntoView.Index = 6;
			this.menuItemScrollIntoView.Text = "&ScrollIntoView...";
			this.menuItemScrollIntoView.Click += new System.EventHandler(this.menuItemScrollIntoView_Click);
			// 
			// menuItemDeleteObject
			// 
			this.menuItemDeleteObject.Index = 7;
			this.menuItemDeleteObject.Text = "&Delete...";
			this.menuItemDeleteObject.Click += new System.EventHandler(this.menuItemDeleteObject_Click);
			// 
			// menuItemPage
			// 
			this.menuItemPage.Index = 3;
			this.menuItemPage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemNewPage,
																						 this.menuItemAppendPage,
																						 this.menuItemDuplicatePage,
																						 this.menuItemRotate,
																						 this.menuItemMovePage,
																						 this.menuItemCreateObject,
																						 this.menuItemObjectCount,
																						 this.menuItemClear,
																						 this.menuItemPageFormat,
																						 this.menuItemDeletePage});
			this.menuItemPage.Text = "&Page";
			this.menuItemPage.Popup += new System.EventHandler(this.menuItemPage_Popup);
			// 
			// menuItemNewPage
			// 
			this.menuItemNewPage.Index = 0;
			this.menuItemNewPage.Text = "&New";
			this.menuItemNewPage.Click += new System.EventHandler(this.menuItemNewPage_Click);
			// 
			// menuItemAppendPage
			// 
			this.menuItemAppendPage.Index = 1;
			this.menuItemAppendPage.Text = "&Append";
			this.menuItemAppendPage.Click += new System.EventHandler(this.menuItemAppendPage_Click);
			// 
			// menuItemDuplicatePage
			// 
			this.menuItemDuplicatePage.Index = 2;
			this.menuItemDuplicatePage.Text = "&Duplicate";
			this.menuItemDuplicatePage.Click += new System.EventHandler(this.menuItemDuplicatePage_Click);
			// 
			// menuItemRotate
			// 
			this.menuItemRotate.Index = 3;
			this.menuItemRotate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemMinus90,
																							this.menuItemPlus90,
																							this.menuItem180});
			this.menuItemRotate.Text = "&Rotate";
			this.menuItemRotate.Click += new System.EventHandler(this.menuItemRotate_Click);
			// 
			// menuItemMinus90
			// 
			this.menuItemMinus90.Index = 0;
			this.menuItemMinus90.Text = "-90";
			this.menuItemMinus90.Click += new System.EventHandler(this.menuItemMinus90_Click);
			// 
			// menuItemPlus90
			// 
			this.menuItemPlus90.Index = 1;
			this.menuItemPlus90.Text = "90";
			this.menuItemPlus90.Click += new System.EventHandler(this.menuItemPlus90_Click);
			// 
			// menuItem180
			// 
			this.menuItem180.Index = 2;
			this.menuItem180.Text = "180";
			this.menuItem180.Click += new System.EventHandler(this.menuItem180_Click);
			// 
			// menuItemMovePage
			// 
			this.menuItemMovePage.Index = 4;
			this.menuItemMovePage.Text = "&Move...";
			this.menuItemMovePage.Click += new System.EventHandler(this.menuItemMovePage_Click);
			// 
			// menuItemCreateObject
			// 
			this.menuItemCreateObject.Index = 5;
			this.menuItemCreateObject.Text = "&CreateObject...";
			this.menuItemCreateObject.Click += new System.EventHandler(this.menuItemCreateObject_Click);
			// 
			// menuItemObjectCount
			// 
			this.menuItemObjectCount.Index = 6;
			this.menuItemObjectCount.Text = "&ObjectCount";
			this.menuItemObjectCount.Click += new System.EventHandler(this.menuItemObjectCount_Click);
			// 
			// menuItemClear
			// 
			this.menuItemClear.Index = 7;
			this.menuItemClear.Text = "C&lear";
			this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
			// 
			// menuItemPageFormat
			// 
			this.menuItemPageFormat.Index = 8;
			this.menuItemPageFormat.Text = "Page&Format";
			this.menuItemPageFormat.Click += new System.EventHandler(this.menuItemPageFormat_Click);
			// 
			// menuItemDeletePage
			// 
			this.menuItemDeletePage.Index = 9;
			this.menuItemDeletePage.Text = "&Delete";
			this.menuItemDeletePage.Click += new System.EventHandler(this.menuItemDeletePage_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 4;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemAbout});
			this.menuItemHelp.Text = "&Help";
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 0;
			this.menuItemAbout.Text = "&About...";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Silver;
			// 
			// toolBar2
			// 
			this.toolBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton21,
																						this.toolBarButton22,
																						this.toolBarButton23,
																						this.toolBarButton24,
																						this.toolBarButtonSep5,
																						this.toolBarButton25,
																						this.toolBarButton26,
																						this.toolBarButton27,
																						this.toolBarButton42,
																						this.toolBarButton60,
																						this.toolBarButton29,
																						this.toolBarButton30,
																						this.toolBarButton31,
																						this.toolBarButton32,
																						this.toolBarButton28,
																						this.toolBarButton33,
																						this.toolBarButton34,
																						this.toolBarButton35,
																						this.toolBarButton36,
																						this.toolBarButton37,
																						this.toolBarButton38,
																						this.toolBarButton39,
																						this.toolBarButton59,
																						this.toolBarButton40,
																						this.toolBarButton68,
																						this.toolBarButton43});
			this.toolBar2.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBar2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar2.DropDownArrows = true;
			this.toolBar2.ImageList = this.imageList2;
			this.toolBar2.Location = new System.Drawing.Point(0, 32);
			this.toolBar2.Name = "toolBar2";
			this.toolBar2.ShowToolTips = true;
			this.toolBar2.Size = new System.Drawing.Size(945, 28);
			this.toolBar2.TabIndex = 3;
			this.toolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar2_ButtonClick);
			// 
			// toolBarButton21
			// 
			this.toolBarButton21.ImageIndex = 0;
			this.toolBarButton21.ToolTipText = "Font";
			// 
			// toolBarButton22
			// 
			this.toolBarButton22.ImageIndex = 1;
			this.toolBarButton22.ToolTipText = "Bold";
			// 
			// toolBarButton23
			// 
			this.toolBarButton23.ImageIndex = 2;
			this.toolBarButton23.ToolTipText = "Italic";
			// 
			// toolBarButton24
			// 
			this.toolBarButton24.ImageIndex = 3;
			this.toolBarButton24.ToolTipText = "Underline";
			// 
			// toolBarButtonSep5
			// 
			this.toolBarButtonSep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton25
			// 
			this.toolBarButton25.ImageIndex = 4;
			this.toolBarButton25.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton25.ToolTipText = ((string)(configurationAppSettings.GetValue("toolBarButton25.ToolTipText", typeof(string))));
			// 
			// toolBarButton26
			// 
			this.toolBarButton26.ImageIndex = 5;
			this.toolBarButton26.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton26.ToolTipText = "Center";
			// 
			// toolBarButton27
			// 
			this.toolBarButton27.ImageIndex = 6;
			this.toolBarButton27.ToolTipText = "Align Right";
			// 
			// toolBarButton42
			// 
			this.toolBarButton42.ImageIndex = 7;
			this.toolBarButton42.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton42.ToolTipText = "Justify";
			// 
			// toolBarButton60
			// 
			this.toolBarButton60.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton29
			// 
			this.toolBarButton29.ImageIndex = 8;
			this.toolBarButton29.ToolTipText = "Properties";
			// 
			// toolBarButton30
			// 
			this.toolBarButton30.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton31
			// 
			this.toolBarButton31.ImageIndex = 9;
			this.toolBarButton31.ToolTipText = "Bring to Front";
			// 
			// toolBarButton32
			// 
			this.toolBarButton32.ImageIndex = 10;
			this.toolBarButton32.ToolTipText = "Send to Back";
			// 
			// toolBarButton28
			// 
			this.toolBarButton28.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton33
			// 
			this.toolBarButton33.ImageIndex = 11;
			this.toolBarButton33.ToolTipText = "Align Lefts";
			// 
			// toolBarButton34
			// 
			this.toolBarButton34.ImageIndex = 12;
			this.toolBarButton34.ToolTipText = "Align Rights";
			// 
			// toolBarButton35
			// 
			this.toolBarButton35.ImageIndex = 13;
			this.toolBarButton35.ToolTipText = "Align Tops";
			// 
			// toolBarButton36
			// 
			this.toolBarButton36.ImageIndex = 14;
			this.toolBarButton36.ToolTipText = "Align Bottoms";
			// 
			// toolBarButton37
			// 
			this.toolBarButton37.ImageIndex = 15;
			this.toolBarButton37.ToolTipText = "Center Horizontal";
			// 
			// toolBarButton38
			// 
			this.toolBarButton38.ImageIndex = 16;
			this.toolBarButton38.ToolTipText = "Center Vertical";
			// 
			// toolBarButton39
			// 
			this.toolBarButton39.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton59
			// 
			this.toolBarButton59.ImageIndex = 18;
			this.toolBarButton59.ToolTipText = "Make Same Heights";
			// 
			// toolBarButton40
			// 
			this.toolBarButton40.ImageIndex = 17;
			this.toolBarButton40.ToolTipText = "Make Same Widths";
			// 
			// toolBarButton68
			// 
			this.toolBarButton68.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton43
			// 
			this.toolBarButton43.ImageIndex = 19;
			this.toolBarButton43.ToolTipText = "Grid Properties";
			// 
			// imageList3
			// 
			this.imageList3.ImageSize = new System.Drawing.Size(18, 18);
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Lime;
			// 
			// toolBar3
			// 
			this.toolBar3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolBar3.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar3.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButtonNew,
																						this.toolBarButtonOpen,
																						this.toolBarButtonSave,
																						this.toolBarButton63,
																						this.toolBarButtonPrint,
																						this.toolBarButton55,
																						this.toolBarButtonCut,
																						this.toolBarButtonCopy,
																						this.toolBarButtonPaste,
																						this.toolBarButton67,
																						this.toolBarButtonUndo,
																						this.toolBarButtonRedo,
																						this.toolBarButton57,
																						this.toolBarButtonPageView,
																						this.toolBarButtonTableView,
																						this.toolBarButtonGridView,
																						this.toolBarButtonSep16,
																						this.toolBarButtonZoomOut,
																						this.toolBarButtonZoomIn,
																						this.toolBarButtonSeparator,
																						this.toolBarButtonRotateLeft,
																						this.toolBarButtonRotateRight,
																						this.toolBarButtonDesignView,
																						this.toolBarButtonDocSettings});
			this.toolBar3.ButtonSize = new System.Drawing.Size(20, 20);
			this.toolBar3.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar3.DropDownArrows = true;
			this.toolBar3.ImageList = this.imageList3;
			this.toolBar3.Location = new System.Drawing.Point(0, 0);
			this.toolBar3.Name = "toolBar3";
			this.toolBar3.ShowToolTips = true;
			this.toolBar3.Size = new System.Drawing.Size(944, 30);
			this.toolBar3.TabIndex = 4;
			this.toolBar3.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar3_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.ToolTipText = "New";
			// 
			// toolBarButtonOpen
			// 
			this.toolBarButtonOpen.ImageIndex = 1;
			this.toolBarButtonOpen.ToolTipText = "Open";
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 2;
			this.toolBarButtonSave.ToolTipText = "Save";
			// 
			// toolBarButton63
			// 
			this.toolBarButton63.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 3;
			this.toolBarButtonPrint.ToolTipText = "Print";
			// 
			// toolBarButton55
			// 
			this.toolBarButton55.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonCut
			// 
			this.toolBarButtonCut.ImageIndex = 13;
			this.toolBarButtonCut.ToolTipText = "Cut";
			// 
			// toolBarButtonCopy
			// 
			this.toolBarButtonCopy.ImageIndex = 14;
			this.toolBarButtonCopy.ToolTipText = "Copy";
			// 
			// toolBarButtonPaste
			// 
			this.toolBarButtonPaste.ImageIndex = 15;
			this.toolBarButtonPaste.ToolTipText = "Paste";
			// 
			// toolBarButton67
			// 
			this.toolBarButton67.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonUndo
			// 
			this.toolBarButtonUndo.ImageIndex = 4;
			this.toolBarButtonUndo.ToolTipText = "Undo";
			// 
			// toolBarButtonRedo
			// 
			this.toolBarButtonRedo.ImageIndex = 5;
			this.toolBarButtonRedo.ToolTipText = "Redo";
			// 
			// toolBarButton57
			// 
			this.toolBarButton57.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonPageView
			// 
			this.toolBarButtonPageView.ImageIndex = 6;
			this.toolBarButtonPageView.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonPageView.ToolTipText = "Page View";
			// 
			// toolBarButtonTableView
			// 
			this.toolBarButtonTableView.ImageIndex = 7;
			this.toolBarButtonTableView.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonTableView.ToolTipText = "Normal View";
			// 
			// toolBarButtonGridView
			// 
			this.toolBarButtonGridView.ImageIndex = 8;
			this.toolBarButtonGridView.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonGridView.ToolTipText = "View Grids";
			// 
			// toolBarButtonSep16
			// 
			this.toolBarButtonSep16.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonZoomOut
			// 
			this.toolBarButtonZoomOut.ImageIndex = 9;
			this.toolBarButtonZoomOut.ToolTipText = "Zoom Out";
			// 
			// toolBarButtonZoomIn
			// 
			this.toolBarButtonZoomIn.ImageIndex = 10;
			this.toolBarButtonZoomIn.ToolTipText = "Zoom In";
			// 
			// toolBarButtonSeparator
			// 
			this.toolBarButtonSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonRotateLeft
			// 
			this.toolBarButtonRotateLeft.ImageIndex = 11;
			this.toolBarButtonRotateLeft.ToolTipText = "Rotate Left";
			// 
			// toolBarButtonRotateRight
			// 
			this.toolBarButtonRotateRight.ImageIndex = 12;
			this.toolBarButtonRotateRight.ToolTipText = "Rotate Right";
			// 
			// toolBarButtonDesignView
			// 
			this.toolBarButtonDesignView.ImageIndex = 18;
			this.toolBarButtonDesignView.ToolTipText = "Switch to Design View";
			// 
			// toolBarButtonDocSettings
			// 
			this.toolBarButtonDocSettings.ImageIndex = 20;
			this.toolBarButtonDocSettings.ToolTipText = "Document Settings";
			// 
			// statusBar1
			// 
			this.statusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusBar1.Location = new System.Drawing.Point(0, 592);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.Size = new System.Drawing.Size(944, 24);
			this.statusBar1.TabIndex = 5;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Text = "Ready";
			this.statusBarPanel1.Width = 97;
			// 
			// bookmarkView
			// 
			this.bookmarkView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.bookmarkView.LabelEdit = true;
			this.bookmarkView.Location = new System.Drawing.Point(2, 32);
			this.bookmarkView.Name = "bookmarkView";
			this.bookmarkView.ReadOnly = true;
			this.bookmarkView.SelectedImageIndex = 1;
			this.bookmarkView.Size = new System.Drawing.Size(212, 461);
			this.bookmarkView.TabIndex = 1;
			// 
			// panelLeftPane
			// 
			this.panelLeftPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.panelLeftPane.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.thumbnailView,
																						this.bookmarkView,
																						this.tabLeftPane});
			this.panelLeftPane.Location = new System.Drawing.Point(40, 64);
			this.panelLeftPane.Name = "panelLeftPane";
			this.panelLeftPane.Size = new System.Drawing.Size(216, 496);
			this.panelLeftPane.TabIndex = 1;
			// 
			// thumbnailView
			// 
			this.thumbnailView.AllowDrop = true;
			this.thumbnailView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.thumbnailView.AutoScroll = true;
			this.thumbnailView.BackColor = System.Drawing.Color.White;
			this.thumbnailView.Location = new System.Drawing.Point(2, 32);
			this.thumbnailView.Name = "thumbnailView";
			this.thumbnailView.PDF = null;
			this.thumbnailView.Size = new System.Drawing.Size(212, 461);
			this.thumbnailView.TabIndex = 2;
			this.thumbnailView.ThumbSizeFactor = 14;
			this.thumbnailView.PageActivated += new Amyuni.PDFCreator.IacThumbnailView.PageActivatedEventHandler(this.thumbnailView_PageActivated);
			this.thumbnailView.DeleteSelectedPages += new Amyuni.PDFCreator.IacThumbnailView.DeleteSelectedPagesEventHandler(this.thumbnailView_DeleteSelectedPages);
			this.thumbnailView.PageSelected += new Amyuni.PDFCreator.IacThumbnailView.PageSelectedEventHandler(this.thumbnailView_PageSelected);
			// 
			// tabLeftPane
			// 
			this.tabLeftPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabLeftPane.Location = new System.Drawing.Point(0, 0);
			this.tabLeftPane.Name = "tabLeftPane";
			this.tabLeftPane.SelectedIndex = 0;
			this.tabLeftPane.Size = new System.Drawing.Size(216, 496);
			this.tabLeftPane.TabIndex = 0;
			this.tabLeftPane.SelectedIndexChanged += new System.EventHandler(this.tabLeftPane_SelectedIndexChanged);
			// 
			// pdfCreator
			// 
			this.pdfCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pdfCreator.BackColor = System.Drawing.SystemColors.Control;
			this.pdfCreator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pdfCreator.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pdfCreator.Location = new System.Drawing.Point(256, 64);
			this.pdfCreator.MeasurementUnit = 0;
			this.pdfCreator.Name = "pdfCreator";
			this.pdfCreator.RulerSize = 24;
			this.pdfCreator.Size = new System.Drawing.Size(680, 496);
			this.pdfCreator.TabIndex = 0;
			// 
			// AppForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(944, 617);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelLeftPane,
																		  this.pdfCreator,
																		  this.toolBar3,
																		  this.toolBar2,
																		  this.toolBar1,
																		  this.statusBar1});
			this.Menu = this.mainMenu1;
			this.Name = "AppForm";
			this.Text = "PDF Creator Sample";
			this.Load += new System.EventHandler(this.AppForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.panelLeftPane.ResumeLayout(false);
			this.ResumeLayout(false);

		}		

		/// <summary>
		/// Windows Forms and its common file dialogs need a single-threaded apartment on the UI
		/// thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until the form closes or Application.Exit is called.
			Application.Run(new AppForm());
		}

		/// <summary>
		/// Offers to save pending changes, asks for a file, optionally asks for a password, loads
		/// the file into the control, then resets the shared state and binds the side panes to the
		/// new document.
		/// </summary>
		private void menuItemFileOpen_Click(object sender, System.EventArgs e)
		{
			// Yes saves first and then continues, No continues without saving, and Cancel aborts
			// the open.
			if (pdfCreator.Document.Modified)
			{
				DialogResult result;

				result = MessageBox.Show(this,"Do you want to save your changes ?","Save document",MessageBoxButtons.YesNoCancel);
				if (result == DialogResult.Yes)
				{
					// If the user cancels the save dialog inside this call, nothing is written and
					// the open still proceeds.
					menuItemSave_Click(this,null);
				}
				else if (result == DialogResult.Cancel)
					return;
			}

			try 
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*" ;
				openFileDialog.FilterIndex = 1 ;
				openFileDialog.RestoreDirectory = true ;

				if(openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string password;

					password = "";

					// This tests the dialog's CheckFileExists option, which is left at its default
					// here, not the chosen file itself.
					if(openFileDialog.CheckFileExists) 
					{
						// The password prompt appears only if Ctrl is held down at the moment the
						// file dialog closes; otherwise the empty password is passed.
						if ((ModifierKeys&Keys.Control) == Keys.Control)
						{			
							PasswordForm passwordForm;
						
							passwordForm = new PasswordForm();
							if (passwordForm.ShowDialog()==DialogResult.OK)
							{
								password = passwordForm.Password;
							}
						}
				
						// The control and toolbars are enabled before loading; if Open throws, the
						// catch reports it, and the m_ fields and pane bindings keep their
						// previous values.
						pdfCreator.Enabled = true;
						this.EnableToolbars(true);

						System.IO.Stream pdfStream;
						pdfStream = openFileDialog.OpenFile();
						try
						{
							// The stream is closed as soon as Open returns or throws, so Open has
							// to read everything it needs during this call.
							pdfCreator.Document.Open(pdfStream,password);
						}
						finally
						{
							pdfStream.Close();
						}
						pdfStream = null;
						// A new document clears the paste flags and records the path that plain
						// Save will overwrite.
						m_cut=false;
						m_copy=false;
						m_doc= true;
						m_filename = openFileDialog.FileName;

						bookmarkView.Initialize(pdfCreator.Document);
						bookmarkView.ReadOnly= false;
						thumbnailView.PDF = pdfCreator;
						// Uses the grid form created in AppForm_Load, so this branch relies on the
						// form having loaded.
						pdfCreator.GridCtrlInterface = m_gridForm.GridCtrl;

						// Re-applies the tab choice so that whichever of bookmarks or thumbnails
						// is selected ends up in front after rebinding.
						this.tabLeftPane_SelectedIndexChanged(null,null);
						pdfCreator.Document.ReportState = Amyuni.PDFCreator.IacReportState.ReportOptional;
					}
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
	  
		/// <summary>
		/// Sets every button on the three toolbars to the given state, forces New and Open back on,
		/// then lets the selection count decide the alignment and ordering buttons.
		/// </summary>
		private void EnableToolbars(bool enable)
		{
				int i;

				for (i=0;i<toolBar3.Buttons.Count;i++)
				{
					toolBar3.Buttons[i].Enabled=enable;
				}

				for (i=0;i<toolBar2.Buttons.Count;i++)
				{
					toolBar2.Buttons[i].Enabled=enable;
				}

				for (i=0;i<toolBar1.Buttons.Count;i++)
				{
					toolBar1.Buttons[i].Enabled=enable;
				}

				// Re-enables New and Open after the loops so a disabled UI can still start a
				// document.
				toolBar3.Buttons[0].Enabled = true;
				toolBar3.Buttons[1].Enabled = true;

			// Runs last so that, even after enabling everything, buttons needing a selection
			// follow the real selection count.
			this.EnableMultipleSelectionButtons();
		}

		/// <summary>
		/// Starts a blank document, binds both side panes and the grid control to it, and resets
		/// the shared state; m_filename becomes null so the first Save asks for a name.
		/// </summary>
		private void menuItemInitBlank_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.Enabled = true;
				pdfCreator.Document.InitBlank();

				bookmarkView.Initialize(pdfCreator.Document);
				thumbnailView.Initialize(pdfCreator);
				pdfCreator.GridCtrlInterface = m_gridForm.GridCtrl;

				EnableToolbars(true);
				m_cut=false;
				m_copy=false;
				m_doc= true;
				m_filename = null;
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Adds a page to the document, passing 0 as the argument, and reports any exception in a
		/// message box.
		/// </summary>
		private void menuItemAddPage_Click(object sender, System.EventArgs e)
		{
			try 
			{
				pdfCreator.Document.AddPage(0);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Writes the document to m_filename when one is known, otherwise asks for a path first and
		/// remembers it.
		/// </summary>
		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if (m_filename==null)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*" ;
					saveFileDialog.FilterIndex = 1 ;
					saveFileDialog.RestoreDirectory = true ;

					if(saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						System.IO.Stream saveStream = saveFileDialog.OpenFile();
						try
						{
							// All three save paths here pass this same option value, cast
							// unchecked because the literal lies outside the int range.
							pdfCreator.Document.Save(saveStream,unchecked((Amyuni.PDFCreator.IacFileSaveOption)0xFFFFFFFF));
						}
						finally
						{
							saveStream.Close();
						}
						// Only a completed dialog records the path; a cancelled dialog writes
						// nothing and leaves m_filename null.
						m_filename= saveFileDialog.FileName;
					}
				}
				else
				{
					System.IO.FileStream pdfFile;

					// File.Create truncates an existing file, so the previous contents are gone
					// once this line runs, even if Save then fails.
					pdfFile = System.IO.File.Create(m_filename);
					try
					{
						pdfCreator.Document.Save(pdfFile,unchecked((Amyuni.PDFCreator.IacFileSaveOption)0xFFFFFFFF));
					}
					finally
					{
						pdfFile.Close();
					}
					pdfFile=null;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(this,err.Message);
			}
			
		}

		/// <summary>
		/// Always asks for a path, even if one is known, saves there, and makes it the target of
		/// later plain saves.
		/// </summary>
		private void menuItemSaveAs_Click(object sender, System.EventArgs e)
		{
			try 
			{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*" ;
					saveFileDialog.FilterIndex = 1 ;
					saveFileDialog.RestoreDirectory = true ;

					if(saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						System.IO.Stream saveStream = saveFileDialog.OpenFile();
						try
						{
							pdfCreator.Document.Save(saveStream,unchecked((Amyuni.PDFCreator.IacFileSaveOption)0xFFFFFFFF));
						}
						finally
						{
							saveStream.Close();
						}
						m_filename= saveFileDialog.FileName;
					}
					}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
				
		}

		/// <summary>
		/// Reads an object name, attribute name and value from a dialog, then converts the text to
		/// match the attribute's declared type before assigning it.
		/// </summary>
		private void menuItemSetAttributeByName_Click(object sender, System.EventArgs e)
		{
			SetAttributeForm setAttributeForm;

			setAttributeForm = new SetAttributeForm();
			if (setAttributeForm.ShowDialog()==DialogResult.OK)
			{
				string objectName;
				string attributeName;
				string attributeValue;

				objectName = setAttributeForm.txtObjectName.Text;
				attributeName = setAttributeForm.txtAttributeName.Text;
				attributeValue = setAttributeForm.txtAttributeValue.Text;
				try 
				{
					Amyuni.PDFCreator.IacAttribute attribute = pdfCreator.Document.ObjectByName(objectName).AttributeByName(attributeName);
					switch (attribute.Type)
					{
						case Amyuni.PDFCreator.IacAttributeType.acTypeString:
							attribute.Value = attributeValue;
							break;			
						// These four types take an integer; for example "255" becomes 255, while
						// "true" makes Convert.ToInt32 throw.
						case Amyuni.PDFCreator.IacAttributeType.acTypeInteger:
						case Amyuni.PDFCreator.IacAttributeType.acTypeColor:
						case Amyuni.PDFCreator.IacAttributeType.acTypeBoolean:
						case Amyuni.PDFCreator.IacAttributeType.acTypeWithUndo:
							attribute.Value = Convert.ToInt32(attributeValue); 
							break;
						// Parsing uses the current culture, so the decimal separator follows the
						// user's regional settings.
						case Amyuni.PDFCreator.IacAttributeType.acTypeFloat:
							attribute.Value = Convert.ToSingle(attributeValue);
							break;
						default:
							attribute.Value = attributeValue.ToString();
							break;
					}
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object or Attribute not found");
				}
			}
		}

		private void menuItemPrint_Click(object sender, System.EventArgs e)
		{
			// Prints with an empty first argument and true as the second; this handler has no
			// try/catch, so an exception here is not reported by this form.
			pdfCreator.Document.Print("",true);
		}

		/// <summary>
		/// Offers to save changes, then exits; Cancel is the only answer that keeps the application
		/// running.
		/// </summary>
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if(pdfCreator.Document.Modified ==true)
			{
				DialogResult result;
				result = MessageBox.Show(this,"Do you want to save your changes ?","Save document",MessageBoxButtons.YesNoCancel);
				if (result == DialogResult.Cancel)
				return;
				if (result == DialogResult.Yes)
				{
					// If the save dialog is cancelled here, the application still exits without
					// saving.
					menuItemSave_Click(this,null);
				}
			}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

			// Runs even when the Modified check threw, since the catch only reports the error.
			Application.Exit();
		}

		/// <summary>
		/// Returns 1 to the control for every delete; this form does not inspect the object.
		/// </summary>
		public int pdfControl_FireBeforeDelete(object obj,System.EventArgs args)
		{		
			return 1;
		}

		/// <summary>
		/// Selection-dependent buttons are recalculated whenever the control refreshes.
		/// </summary>
		public void pdfControl_FireRefresh(object sender,System.EventArgs args)
		{
			EnableMultipleSelectionButtons();
		}

		public int pdfControl_FireClickHyperlink(object obj,Amyuni.PDFCreator.IacEventArgs args)
		{
			return 1;
		}

		/// <summary>
		/// Asks before each page the control prints; the answer goes back as 1 for Yes and 0 for
		/// No. For example, args.value 3 shows "Print page number 3 ?".
		/// </summary>
		public int pdfControl_FirePrintPage(object obj,Amyuni.PDFCreator.IacEventArgs args)
		{
			int ret=0;
			string msg;

			msg = String.Format("Print page number {0} ?",args.value.ToString());

			string caption = "Print";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			DialogResult result;

			// Displays the MessageBox.
			result = MessageBox.Show(this, msg, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (result == DialogResult.Yes)
			{
				ret = 1;
			}
			return ret;
		}

		/// <summary>
		/// Like most Fire handlers in this form, this returns 1 to the control unconditionally.
		/// </summary>
		private int pdfControl_FireActivateObject(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}
	    
		private int pdfControl_FireContextSensitiveMenu(object sender,System.EventArgs e)
		{
			return 1;
		}
	    
		private int pdfControl_FireLoadPage(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}
	    
		private int pdfControl_FireMouseDown(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}

		private int pdfControl_FireMouseMove(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}
	    
		private int pdfControl_FireMouseUp(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}

		private int pdfControl_FireNewObject(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}
	    

		
		/// <summary>
		/// Returns 1 without reading the expression arguments.
		/// </summary>
		private int pdfControl_FireEvaluateExpression(object sender,Amyuni.PDFCreator.IacEventArgsEvaluateExpression e)
		{
			return 1;
		}
	    

		/// <summary>
		/// Subscribed in the constructor but has an empty body, so text edits cause no reaction in
		/// this form.
		/// </summary>
		private void pdfControl_FireObjectTextChange(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{

		}

		private int pdfControl_FireSavePage(object sender,Amyuni.PDFCreator.IacEventArgs e)
		{
			return 1;
		}

		/// <summary>
		/// Enables Bring Front and Send Back (indices 12 and 13) when at least one object is
		/// selected, and the align and make-same-size buttons (15 to 20, 22 and 23) only when more
		/// than one is selected. For example, one selected object enables 12 and 13 and disables
		/// the rest; three selected enable all ten.
		/// </summary>
		private void EnableMultipleSelectionButtons()
		{
			try 
			{
				if (pdfCreator.Document.GetSelectedObjectCount() >= 1)
			{
				toolBar2.Buttons[12].Enabled=true;
				toolBar2.Buttons[13].Enabled=true;					
			}
			else
			{
				toolBar2.Buttons[12].Enabled=false;
				toolBar2.Buttons[13].Enabled=false;
			}
			// Skips 21 because it is a separator; the indices follow the toolBar2 button order.
			if (pdfCreator.Document.GetSelectedObjectCount() > 1)
			{
				toolBar2.Buttons[15].Enabled=true;
				toolBar2.Buttons[16].Enabled=true;
				toolBar2.Buttons[17].Enabled=true;
				toolBar2.Buttons[18].Enabled=true;
				toolBar2.Buttons[19].Enabled=true;
				toolBar2.Buttons[20].Enabled=true;
				toolBar2.Buttons[22].Enabled=true;
				toolBar2.Buttons[23].Enabled=true;
			}
			else
			{
				toolBar2.Buttons[15].Enabled=false;
				toolBar2.Buttons[16].Enabled=false;
				toolBar2.Buttons[17].Enabled=false;
				toolBar2.Buttons[18].Enabled=false;
				toolBar2.Buttons[19].Enabled=false;
				toolBar2.Buttons[20].Enabled=false;
				toolBar2.Buttons[22].Enabled=false;
				toolBar2.Buttons[23].Enabled=false;
			}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void pdfControl_FireSelectedObjectChange2(object sender, System.EventArgs e)
		{
			this.EnableMultipleSelectionButtons();
		}
    
		/// <summary>
		/// Opens the chosen file and hands the stream to StartSave; this method never closes it, so
		/// pages are added with Save Page and the stream is left for EndSave.
		/// </summary>
		private void menuItemStartSave_Click(object sender, System.EventArgs e)
		{
			try 
			{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*" ;
					saveFileDialog.FilterIndex = 1 ;
					saveFileDialog.RestoreDirectory = true ;

					if(saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						pdfCreator.Document.StartSave(saveFileDialog.OpenFile());
					}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Completes the save begun by Start Save; this handler has no try/catch.
		/// </summary>
		private void menuItemEndSave_Click(object sender, System.EventArgs e)
		{
			pdfCreator.Document.EndSave();
		}

		/// <summary>
		/// Saves the page number typed by the user, passed as entered; Delete Page, by contrast,
		/// subtracts 1 before calling GetPage.
		/// </summary>
		private void menuItemSavePage_Click(object sender, System.EventArgs e)
		{
			try 
			{
					PageNumberForm pageNumberForm;

					pageNumberForm = new PageNumberForm();
					if (pageNumberForm.ShowDialog()!=DialogResult.OK)
						return;

					int pageNumber;
				
					// Text that is not a whole number throws here and is reported by the catch.
					pageNumber = Convert.ToInt32(pageNumberForm.txtPageNumber.Text);
					pdfCreator.Document.SavePageNumber(pageNumber);
		}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Undo and Redo go through the document here, whereas the toolbar buttons issue the
		/// matching DoCommandTool commands.
		/// </summary>
		private void menuItemUndo_Click(object sender, System.EventArgs e)
		{					 
			try 
			{
				pdfCreator.Document.Undo();
		}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemRedo_Click(object sender, System.EventArgs e)
		{
			try 
			{
				pdfCreator.Document.Redo();
		}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Deletes the page whose 1-based number the user types: entering 3 calls GetPage(2). Any
		/// failure, including a parse error or an out-of-range number, shows "Page not found".
		/// </summary>
		private void menuItemDeletePage_Click(object sender, System.EventArgs e)
		{
			PageNumberForm pageNumberForm;

			pageNumberForm = new PageNumberForm();
			if (pageNumberForm.ShowDialog()==DialogResult.OK)
			{
				int pageNumber;
				try 
				{
					pageNumber = Convert.ToInt32(pageNumberForm.txtPageNumber.Text);
					pdfCreator.Document.GetPage(pageNumber-1).Delete(true);
				}
				catch (System.Exception)
				{
					MessageBox.Show("Page not found");
				}
			}		
		}

		/// <summary>
		/// Selects a drawing tool from the clicked button's index; IndexOf counts separators, so
		/// the Note button, added after the first separator, is case 10, not 9.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
			// Indices 9, 13 and 17 are separators and have no case, so clicking there does
			// nothing.
			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelect);
						break;
				case 1:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolLabel);
						break;
				case 2:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolLine);
						break;
				case 3:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolFrame);
						break;
				case 4:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolRoundRect);
						break;
				case 5:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolEllipse);
						break;
				case 6:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPolygon);
						break;
				case 7:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolFreeHand);
						break;
				case 8:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolImage);
						break;
				case 10:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolTextNote);
						break;
				case 11:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolHighlighter);
						break;
				case 12:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolLineArrow);
						break;
				case 14:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolField);
						break;
				case 15:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolButtonSink);
						break;
				case 16:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelection);
						break;
				case 18:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolTable);
						break;
				case 19:
						MessageBox.Show("Not implemented");
						break;
				case 20:
						MessageBox.Show("Not implemented");
						break;
				
				case 21:
						MessageBox.Show("Not implemented");
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPDFText);
						break;
				
				case 22:
						MessageBox.Show("Not implemented");
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPDFImage);
						break;
			}
					}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Applies formatting, ordering and alignment commands by button index in toolBar2 (0 to
		/// 25), where 4, 9, 11, 14, 21 and 24 are separators.
		/// </summary>
		private void toolBar2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try 
			{
				switch(toolBar2.Buttons.IndexOf(e.Button))
				{
					case 0:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectFont);
						break;
					case 1:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectFontBold);
						break;
					case 2:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectFontItalic);					
						break;
					case 3:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectFontUnderline);
						break;
					// Cases 5 to 8 act as one group: each issues its alignment command and
					// unpushes the other three, so at most one stays pushed.
					case 5:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectJustifyText);
						toolBar2.Buttons[6].Pushed=false;
						toolBar2.Buttons[7].Pushed=false;
						toolBar2.Buttons[8].Pushed=false;
						break;
					case 6:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectCenterText);
						toolBar2.Buttons[5].Pushed=false;
						toolBar2.Buttons[7].Pushed=false;
						toolBar2.Buttons[8].Pushed=false;
						break;
					case 7:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectRightAlignText);
						toolBar2.Buttons[5].Pushed=false;
						toolBar2.Buttons[6].Pushed=false;
						toolBar2.Buttons[8].Pushed=false;
						break;
					case 8:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectFullJustifyText);
						toolBar2.Buttons[5].Pushed=false;
						toolBar2.Buttons[6].Pushed=false;
						toolBar2.Buttons[7].Pushed=false;
						break;
					case 10:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectProperty);
						break;
					case 12:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectBringFront);
						break;
					case 13:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectBringBack);
						break;
					case 15:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignLeftSide);
						break;
					case 16:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignRightSide);
						break;
					case 17:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignTop);
						break;
					case 18:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignBottom);
						break;
					case 19:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignXCenters);
						break;
					case 20:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectAlignYCenters);											
						break;
					case 22:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectMakeHeightsEqual);
						break;
					case 23:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectMakeWidthsEqual);
						break;
					case 25:
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolObjectGridProperties);
						break;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Handles New, Open and Save through the menu handlers and routes the other buttons to
		/// control commands or the settings dialog; comments name each index's button.
		/// </summary>
		private void toolBar3_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try 
			{
				switch(toolBar3.Buttons.IndexOf(e.Button))
				{
					case 0: //New
						menuItemInitBlank_Click(this,null);
						break;
					case 1:	//Open
						menuItemFileOpen_Click(this,null);
						break;
					case 2:	//Save
						menuItemSave_Click(this,null);
						break;
					case 4:	//Print
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolFilePrint);
						break;
					case 6:	//Cut
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionCut);					
						break;
					case 7:	//Copy
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionCopy);
						break;
					case 8:	//Paste
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionPaste);
						break;
					case 10:	//Undo
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolEditUndo);
						break;
					case 11:	//Redo
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolEditRedo);
						break;
					// Page and normal view exclude each other: pressing one unpushes the other.
					case 13:	//Page view
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocPageFit);
						toolBar3.Buttons[14].Pushed = false;
						break;
					case 14:	//Normal View
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocNormalFit);
						toolBar3.Buttons[13].Pushed = false;
						break;
					case 15:	//Grid View
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocShowGrid);
						break;
					case 17:	//Zoom Out
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocZoomOut);
						break;
					case 18:	//Zoom In
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocZoomIn);
						break;
					case 20:	//Rotate Left
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocRotateLeft);
						break;
					case 21:	//Rotate Right
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocRotateRight);
						break;
					// Re-initialises the view, then gives the control the properties form's
					// interface, which exists only after AppForm_Load.
					case 22: //Toggle Design View
						pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocInitView);
						pdfCreator.PropertiesCtrlInterface = m_propertiesForm.PropertiesCtrlInterface;
						break;
					case 23: //Document Settings
						// Reuses the single settings form from Load, pointing it at the control
						// each time before showing it modally over this window.
						m_docSettingsForm.PDF = pdfCreator;
						m_docSettingsForm.ShowDialog(this);
						break;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Paint handler with an empty body.
		/// </summary>
		private void pdfControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Activates the object named in the dialog; any exception, including a failed lookup,
		/// shows "Object not found".
		/// </summary>
		private void menuItemActivate_Click(object sender, System.EventArgs e)
		{
			ObjectForm objForm= new ObjectForm(true);
			
			if (objForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = objForm.txtName.Text;
					pdfCreator.Document.ObjectByName(objectName).Activate();
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object not found");
				}
			}
		}

		/// <summary>
		/// Selects every object through the document, passing true.
		/// </summary>
		private void menuItemSelectAll_Click(object sender, System.EventArgs e)
		{
			try 
			{
				pdfCreator.Document.SelectAllObjects(true);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// The Rotate item holds a submenu, so the real work is in the -90, 90 and 180 handlers
		/// below.
		/// </summary>
		private void menuItemRotate_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Rotates the current page by passing its own PageNumber; the two sibling handlers differ
		/// only in the rotation option.
		/// </summary>
		private void menuItemMinus90_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Amyuni.PDFCreator.IacDocument doc = pdfCreator.Document;
				doc.RotatePage(doc.CurrentPage.PageNumber,Amyuni.PDFCreator.IacRotatePageOption.acRotatePageMinus90);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemPlus90_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Amyuni.PDFCreator.IacDocument doc = pdfCreator.Document;
				doc.RotatePage(doc.CurrentPage.PageNumber,Amyuni.PDFCreator.IacRotatePageOption.acRotatePagePlus90);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItem180_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Amyuni.PDFCreator.IacDocument doc = pdfCreator.Document;
				doc.RotatePage(doc.CurrentPage.PageNumber,Amyuni.PDFCreator.IacRotatePageOption.acRotatePage180);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Redraws the object named in the dialog; failures are reported as "Object not found".
		/// </summary>
		private void menuItemRedraw_Click(object sender, System.EventArgs e)
		{
		
			ObjectForm objForm= new ObjectForm(true);
			
			if (objForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = objForm.txtName.Text;
					pdfCreator.Document.ObjectByName(objectName).Redraw();
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object not found");
				}
			}
		}

		/// <summary>
		/// Looks an object up by name and shows its attributes; a null result and an exception
		/// produce different messages.
		/// </summary>
		private void menuItemGetObjectByName_Click(object sender, System.EventArgs e)
		{
			ObjectForm objForm= new ObjectForm(true);
			
			if (objForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = objForm.txtName.Text;
					Amyuni.PDFCreator.IacObject iacObject = pdfCreator.Document.ObjectByName(objectName);
					if (iacObject!=null)
					{	
						AttributesForm attributesForm= new AttributesForm(iacObject);
						attributesForm.ShowDialog();
					}
					else 
					{
						MessageBox.Show("Object not found");
					}
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object/Attribute not set");
				}
			}
		}

		/// <summary>
		/// Shows one attribute's value as "name = value", formatted with ToString; any exception
		/// gives a single generic message.
		/// </summary>
		private void menuItemGetAttributeByName_Click(object sender, System.EventArgs e)
		{
			AttributeForm attributeForm;

			attributeForm = new AttributeForm();
			if (attributeForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = attributeForm.txtObjectName.Text;
					string attributeName = attributeForm.txtAttributeName.Text;

					object attributeValue = pdfCreator.Document.ObjectByName(objectName).AttributeByName(attributeName).Value;

					string msg = string.Format("{0} = {1}",attributeName,attributeValue.ToString());
					MessageBox.Show(msg);
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object or attribute not set");
				}
			}
		}

		/// <summary>
		/// Adds a page through the document's command tool rather than the control's.
		/// </summary>
		private void menuItemNewPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.Document.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPageAdd);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Moves pages using three integers typed into the dialog, passed in the order from page,
		/// page count, destination; for example 2, 3, 6 calls MovePages(2, 3, 6).
		/// </summary>
		private void menuItemMovePage_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Amyuni.PDFCreator.IacDocument pdfDocument = pdfCreator.Document;

				PagesForm form;
				form = new PagesForm();

				form.ShowDialog();
				
				// ShowDialog's result is ignored and the form's DialogResult is read instead,
				// which holds the same value once the dialog closes.
				if (form.DialogResult==DialogResult.OK)
				{
					pdfDocument.MovePages(Convert.ToInt32(form.txtFromPage.Text),Convert.ToInt32(form.txtNumPages.Text),Convert.ToInt32(form.txtToPage.Text));
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemAppendPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.Document.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPageAppend);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemDuplicatePage_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				pdfCreator.Document.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolPageDuplicate);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Start Print, Print Page and End Print form a sequence; Print Page prints whichever page
		/// is current when it is clicked.
		/// </summary>
		private void menuItemStartPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.Document.StartPrint("",true);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemPrintPage_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Amyuni.PDFCreator.IacDocument pdfDocument = pdfCreator.Document;			
				pdfDocument.PrintPage(pdfDocument.CurrentPage);				
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemEndPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.Document.EndPrint();
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}


		/// <summary>
		/// Paste is enabled only after a menu Cut or Copy, but the command itself is issued the
		/// same way as the toolbar Paste.
		/// </summary>
		private void menuItemPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionPaste);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemCut_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The flag is set only after the command returns without throwing; the toolbar Cut
				// and Copy buttons do not set these flags.
				pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionCut);
				m_cut = true;
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolSelectionCopy);
				m_copy = true;
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Subscribed in the constructor but empty; selection button updates come from
		/// FireSelectedObjectChange2 and FireRefresh.
		/// </summary>
		private void pdfCreator_FireSelectedObjectChange(object sender, System.EventArgs e)
		{

		}

		private void menuItemFind_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolEditFind);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

		}

		private void menuItemReplace_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolEditReplace);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			string msg = string.Format ( "PDF Creator Sample Application \n\nControl Product Name: {0} \n\nControl Version: {1} \n\n{2}",
					pdfCreator.ProductName, pdfCreator.ProductVersion, pdfCreator.Copyright);

			MessageBox.Show(this,msg,"About PDF Creator Sample");
		}

		/// <summary>
		/// Chooses the exporter from the file extension after uppercasing the whole name, so
		/// ".html" and ".HTML" both match; "report.html" becomes "REPORT.HTML" and is exported as
		/// HTML.
		/// </summary>
		private void menuItemExportAs_Click(object sender, System.EventArgs e)
		{
		
			try 
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "HTML files (*.HTML)|*.HTML|RTF/TXT files (*.RTF/*.TXT)|*.TXT|JPEG files (*.JPG)|*.JPG|Excel files (*.XLS)|*.XLS|All files (*.*)|*.*" ;
				saveFileDialog.FilterIndex = 1 ;
				saveFileDialog.RestoreDirectory = true ;

				if(saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string filename;
					filename = saveFileDialog.FileName;
					// The uppercased name, not the typed one, is what is passed to the export
					// call.
					filename=filename.ToUpper();
					if (filename.EndsWith(".HTML"))
					{
						pdfCreator.Document.ExportToHTML(filename,Amyuni.PDFCreator.IacHtmlExportOption.acHtmlExportBMPBackground);
					}
					else if(filename.EndsWith(".RTF") || filename.EndsWith(".TXT"))
					{
						pdfCreator.Document.ExportToRTF(filename,Amyuni.PDFCreator.IacRtfExportOption.acRtfExportTextWithFormat,true);
					}
					else if(filename.EndsWith(".XLS"))
					{
						pdfCreator.Document.ExportToExcel(filename,Amyuni.PDFCreator.IacExcelExportOption.acExcelExportStructured);
					}
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

		}

		/// <summary>
		/// Deletes the named object, passing true; a failed lookup or delete shows "Object not
		/// found".
		/// </summary>
		private void menuItemDeleteObject_Click(object sender, System.EventArgs e)
		{
			 ObjectForm objForm= new ObjectForm(true);
			
			if (objForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = objForm.txtName.Text;
					pdfCreator.Document.ObjectByName(objectName).Delete(true);
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object not found");
				}
			}
		}

		/// <summary>
		/// Scrolls the named object into view; failures are reported as "Object not found".
		/// </summary>
		private void menuItemScrollIntoView_Click(object sender, System.EventArgs e)
		{
			
			 ObjectForm objForm= new ObjectForm(true);
			
			if (objForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					string objectName = objForm.txtName.Text;
					pdfCreator.Document.ObjectByName(objectName).ScrollIntoView();
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object not found");
				}
			}

		}

		/// <summary>
		/// Recomputes File menu states each time it opens: the first block sets the save items from
		/// Modified, then the second overrides Save and sets export and print from whether a
		/// document with pages is loaded.
		/// </summary>
		private void menuItemFile_Popup(object sender, System.EventArgs e)
		{
			try 
			{
				if (pdfCreator.Document.Modified)
				{
					menuItemSave.Enabled = true;
					menuItemSavePage.Enabled = true;
					menuItemStartSave.Enabled = true;
					menuItemEndSave.Enabled = true;
				}
				else
				{
					menuItemSave.Enabled = false;
					menuItemSavePage.Enabled = false;
					menuItemStartSave.Enabled = false;
					menuItemEndSave.Enabled = false;
				}

				// Because this runs second, Save depends only on pages: an unmodified two-page
				// document enables Save but disables Save Page, Start Save and End Save.
				if (m_doc && (pdfCreator.Document.PageCount)>0)
				{
					menuItemSave.Enabled = true;
					menuItemExportAs.Enabled = true;
					menuItemPrint.Enabled = true;
					menuItemStartPrint.Enabled = true;
					menuItemEndPrint.Enabled = true;
					menuItemPrintPage.Enabled = true;
				}
				else
				{
					menuItemSave.Enabled = false;
					menuItemExportAs.Enabled = false;
					menuItemPrint.Enabled = false;
					menuItemStartPrint.Enabled = false;
					menuItemEndPrint.Enabled = false;
					menuItemPrintPage.Enabled = false;
				}

			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

		}

		/// <summary>
		/// Enables Undo and Redo from the document's level counts, Cut and Copy from the selection
		/// count, and Paste from the menu cut and copy flags.
		/// </summary>
		private void menuItemEdit_Popup(object sender, System.EventArgs e)
		{
			try 
			{
				menuItemRedo.Enabled = pdfCreator.Document.RedoLevels() > 0;
				menuItemUndo.Enabled = pdfCreator.Document.UndoLevels() > 0;
			
				if (pdfCreator.Document.GetSelectedObjectCount() > 0)
				{
					menuItemCut.Enabled=true;
					menuItemCopy.Enabled=true;
				}
				else
				{
					menuItemCut.Enabled=false;
					menuItemCopy.Enabled=false;
				}

			
				if (m_cut || m_copy)
				{
					menuItemPaste.Enabled=true;
				}
				else
				{
					menuItemPaste.Enabled=false;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// New Page needs only a loaded document; the remaining page items also need at least one
		/// page.
		/// </summary>
		private void menuItemPage_Popup(object sender, System.EventArgs e)
		{
			try
			{
				if (m_doc)
				{
					menuItemNewPage.Enabled=true;
				}
				else
				{
					menuItemNewPage.Enabled=false;
				}

				if (m_doc && (pdfCreator.Document.PageCount)>0)
				{
					menuItemAppendPage.Enabled=true;
					menuItemDuplicatePage.Enabled=true;
					menuItemRotate.Enabled=true;
					menuItemMovePage.Enabled=true;
					menuItemDeletePage.Enabled=true;
					menuItemObjectCount.Enabled=true;
					menuItemClear.Enabled=true;
					menuItemCreateObject.Enabled=true;
					menuItemPageFormat.Enabled=true;
				}
				else
				{
					menuItemAppendPage.Enabled=false;
					menuItemDuplicatePage.Enabled=false;
					menuItemRotate.Enabled=false;
					menuItemMovePage.Enabled=false;
					menuItemDeletePage.Enabled=false;
					menuItemObjectCount.Enabled=false;
					menuItemClear.Enabled=false;
					menuItemCreateObject.Enabled=false;
					menuItemPageFormat.Enabled=false;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

		}

		/// <summary>
		/// Every Object item is enabled or disabled together, depending only on whether a document
		/// has been loaded.
		/// </summary>
		private void menuItemObject_Popup(object sender, System.EventArgs e)
		{
			try 
			{
				if (m_doc)
				{
					menuItemGetObjectByName.Enabled=true;
					menuItemObjectByXY.Enabled=true;
					menuItemGetAttributeByName.Enabled=true;
					menuItemSetAttributeByName.Enabled=true;
					menuItemActivate.Enabled=true;
					menuItemRedraw.Enabled=true;
					menuItemScrollIntoView.Enabled=true;
					menuItemDeleteObject.Enabled=true;
				}
				else
				{
					menuItemGetObjectByName.Enabled=false;
					menuItemObjectByXY.Enabled=false;
					menuItemGetAttributeByName.Enabled=false;
					menuItemSetAttributeByName.Enabled=false;
					menuItemActivate.Enabled=false;
					menuItemRedraw.Enabled=false;
					menuItemScrollIntoView.Enabled=false;
					menuItemDeleteObject.Enabled=false;
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}

		}

		/// <summary>
		/// Clears the current page and reports any exception in a message box.
		/// </summary>
		private void menuItemClear_Click(object sender, System.EventArgs e)
		{
			try 
			{
				pdfCreator.Document.CurrentPage.Clear();
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Counts objects on the current page only, not the whole document.
		/// </summary>
		private void menuItemObjectCount_Click(object sender, System.EventArgs e)
		{
			try
			{
				int count;
				count = pdfCreator.Document.CurrentPage.ObjectCount();
				string msg = string.Format("Number of objects on current page = {0}",count.ToString());
				MessageBox.Show(this,msg);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Creates a label on the current page with the typed name, then looks it up by that same
		/// name to set its "Text" attribute from the dialog value.
		/// </summary>
		private void menuItemCreateObject_Click(object sender, System.EventArgs e)
		{
			try
			{
				ObjectForm form = new ObjectForm(false);
				if (form.ShowDialog()==DialogResult.OK)
				{
					pdfCreator.Document.CurrentPage.CreateObject(Amyuni.PDFCreator.IacObjectType.acTypeLabel,form.txtName.Text);
					Amyuni.PDFCreator.IacAttribute attribute;

					attribute = pdfCreator.Document.CurrentPage.ObjectByName(form.txtName.Text).AttributeByName("Text");
					attribute.Value = form.txtValue.Text;	
				}
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Passes the current page's format object to the dialog; this handler does not read
		/// anything back afterwards.
		/// </summary>
		private void menuItemPageFormat_Click(object sender, System.EventArgs e)
		{
			try
			{
				PageFormatForm form = new PageFormatForm(pdfCreator.Document.CurrentPage.GetPageFormat());
				form.ShowDialog();
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Looks up the object at the typed coordinates on the current page; text that is not a
		/// whole number throws and shows "Object/Attribute not set".
		/// </summary>
		private void menuItemObjectByXY_Click(object sender, System.EventArgs e)
		{
			ObjectXYForm objXYForm= new ObjectXYForm();
			
			if (objXYForm.ShowDialog()==DialogResult.OK)
			{
				try 
				{
					int x = Convert.ToInt32(objXYForm.txtX.Text);
					int y = Convert.ToInt32(objXYForm.txtY.Text);
					Amyuni.PDFCreator.IacObject iacObject = pdfCreator.Document.CurrentPage.ObjectByXY(x,y);
					if (iacObject!=null)
					{	
						AttributesForm attributesForm= new AttributesForm(iacObject);
						attributesForm.ShowDialog();
					}
					else 
					{
						MessageBox.Show("Object not found");
					}
				}
				catch (System.Exception)
				{
					MessageBox.Show("Object/Attribute not set");
				}
			}
		}

		/// <summary>
		/// Creates the three helper forms once and makes them owned by this window, points the
		/// properties control at the PDF control, licenses and initialises the view, then builds
		/// the tabs and lays out the two side views.
		/// </summary>
		private void AppForm_Load(object sender, System.EventArgs e)
		{
            m_propertiesForm = new PropertiesForm();
			this.AddOwnedForm(m_propertiesForm);

			m_docSettingsForm = new DocSettingsForm();
			this.AddOwnedForm(m_docSettingsForm );

			m_gridForm = new GridForm();
			this.AddOwnedForm(m_gridForm );


			m_propertiesForm.PropertiesCtrl.PDFCreatorCtrl = this.pdfCreator;
			// The license is set before the first DoCommandTool call made below.
			pdfCreator.SetLicenseKey("Sample Licensee","YOUR-LICENSE-KEY");
			pdfCreator.DoCommandTool(Amyuni.PDFCreator.IacCommandTool.acToolDocInitView);
            // create pages for our tab control
			tabLeftPane.TabPages.Add(new TabPage("Bookmarks"));
            // The tab handler matches these exact texts, so renaming a tab breaks its switch.
            tabLeftPane.TabPages.Add(new TabPage("Thumbnails"));
            
            // Set positions and sizes of our tree view and thumnail image
			thumbnailView.Left = bookmarkView.Left = 2;
			thumbnailView.Width = bookmarkView.Width = panelLeftPane.Width - 4;
			// Both views sit just under the tab headers with a 2-pixel margin: if ItemSize.Height
			// were 18 in a 496-high panel, Top would be 20 and Height 474, and Width would be 212
			// in the 216-wide panel.
			thumbnailView.Top = bookmarkView.Top = tabLeftPane.ItemSize.Height + 2;
			thumbnailView.Height = bookmarkView.Height = panelLeftPane.Height - bookmarkView.Top - 2;
		
			thumbnailView.ThumbSizeFactor = 14;
		}

		/// <summary>
		/// Shows bookmarks or thumbnails by bringing the matching view to the front; the views
		/// overlap exactly, so z-order alone decides which one is visible.
		/// </summary>
		private void tabLeftPane_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (tabLeftPane.SelectedTab.Text)
			{
				case "Bookmarks":
					bookmarkView.BringToFront();
					break;
				case "Thumbnails":
					thumbnailView.BringToFront();
					break;
			}
		}

		/// <summary>
		/// Makes the activated thumbnail's page current, passing e.Page straight to GetPage with no
		/// adjustment.
		/// </summary>
		private void thumbnailView_PageActivated(object sender, Amyuni.PDFCreator.IacThumbnailView.acThumbnailViewEvenArgs e)
		{
			Amyuni.PDFCreator.IacPage selPage = pdfCreator.Document.GetPage(e.Page);
			pdfCreator.Document.CurrentPage = selPage;
		}

		/// <summary>
		/// Asks before the thumbnail view deletes pages; No is the default button, and answering No
		/// sets Cancel so the deletion does not proceed.
		/// </summary>
		private void thumbnailView_DeleteSelectedPages(object sender, Amyuni.PDFCreator.IacThumbnailView.acThumbnailViewEvenArgs e)
		{
			if ( DialogResult.No == 
					MessageBox.Show("Are you sure you want to delete the selected page(s) ?","Confirm page deletion...", 
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2,MessageBoxOptions.DefaultDesktopOnly ))
				e.Cancel = true;
		}

		/// <summary>
		/// Subscribed in InitializeComponent but empty, so selecting a thumbnail does not change
		/// the current page; only activation does.
		/// </summary>
		private void thumbnailView_PageSelected(object sender, Amyuni.PDFCreator.IacThumbnailView.acThumbnailViewEvenArgs e)
		{
		}

	}
}
