using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using PDFCreatorApp;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PDFCreatorApp.Tests
{
	/// <summary>
	/// Drives AppForm as a user does: all UI on one thread, menu items and toolbar buttons clicked
	/// through the form's own fields, and its modal dialogs and message boxes answered from a timer.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		static readonly HashSet<Form> answered = new HashSet<Form>();
		public static readonly List<string> Messages = new List<string>();
		static System.Windows.Forms.Timer timer;

		static Ui()
		{
			// Mono's file dialog opens in the folder it showed last; where that folder is gone, it looks for a Desktop folder and stops on a message box, so it starts here.
			typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>Starts the program's main form and runs the test on the UI thread.</summary>
		public static void Run(Action<AppForm> test)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			work.Add(() =>
			{
				AppForm form = null;
				try
				{
					if (timer == null)
					{
						timer = new System.Windows.Forms.Timer();
						timer.Interval = 50;
						timer.Tick += Tick;
						timer.Start();
					}
					Messages.Clear();
					form = new AppForm();
					form.Show();
					Application.DoEvents();
					test(form);
					if (answers.Count > 0)
						throw new Exception(answers.Count + " dialog(s) expected but not shown");
				}
				catch (Exception e) { error = e; }
				finally
				{
					answers.Clear();
					answered.Clear();
					if (form != null)
						form.Dispose();
					done.Set();
				}
			});
			if (!done.Wait(TimeSpan.FromMinutes(1)))
				throw new TimeoutException("the test's UI work did not end; a dialog may be waiting for an answer");
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>Answers the newest modal dialog; one that no answer was queued for is closed and noted.</summary>
		static void Tick(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
				if (form.Modal && form.Visible && answered.Add(form))
				{
					if (answers.Count > 0)
						answers.Dequeue()(form);
					else
					{
						Messages.Add("unexpected dialog: " + form.Text);
						form.DialogResult = DialogResult.Cancel;
					}
					return;
				}
		}

		/// <summary>Queues the answers to the next dialogs, in the order they open.</summary>
		public static void Answer(params Action<Form>[] steps)
		{
			foreach (Action<Form> step in steps)
				answers.Enqueue(step);
		}

		/// <summary>Types each value into the named text box and presses the dialog's accept button.</summary>
		public static Action<Form> Ok(params string[] namesAndValues)
		{
			return form =>
			{
				for (int i = 0; i < namesAndValues.Length; i += 2)
					form.Controls.Find(namesAndValues[i], true)[0].Text = namesAndValues[i + 1];
				((Button)form.AcceptButton).PerformClick();
			};
		}

		/// <summary>Notes a message box's text and closes it with the given button.</summary>
		public static Action<Form> Reply(DialogResult result)
		{
			return form =>
			{
				Messages.Add((string)Get(form, "msgbox_text"));
				form.DialogResult = result;
			};
		}

		public static readonly Action<Form> Close = Reply(DialogResult.OK);

		/// <summary>Types the path into a file dialog's name box and presses Open or Save.</summary>
		public static Action<Form> File(string path)
		{
			return form =>
			{
				foreach (Control control in form.Controls)
					if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
						control.Text = path;
				((Button)form.AcceptButton).PerformClick();
			};
		}

		/// <summary>Holds or releases Ctrl as the X keyboard state that Control.ModifierKeys reads.</summary>
		public static void Ctrl(bool down)
		{
			object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			((byte[])Get(keyboard, "key_state_table"))[0x11] = (byte)(down ? 0x80 : 0);
		}

		/// <summary>Drags the mouse over the page area from one pixel to another.</summary>
		public static void Drag(AppForm form, int x1, int y1, int x2, int y2)
		{
			Mouse(Pdf(form), "OnMouseDown", x1, y1);
			Mouse(Pdf(form), "OnMouseMove", (x1 + x2) / 2, y2);
			Mouse(Pdf(form), "OnMouseMove", x2, y2);
			Mouse(Pdf(form), "OnMouseUp", x2, y2);
		}

		/// <summary>Raises a control's own mouse, key or tree event handler, as the user's action does.</summary>
		public static void Raise(Control control, string handler, EventArgs e)
		{
			control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static void Mouse(Control control, string handler, int x, int y)
		{
			Raise(control, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		public static object Get(object target, string field)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (info != null)
					return info.GetValue(target);
			}
			throw new MissingFieldException(field);
		}

		public static PDFCreator Pdf(AppForm form)
		{
			return (PDFCreator)Get(form, "pdfCreator");
		}

		public static void Click(AppForm form, string menuItem)
		{
			((MenuItem)Get(form, menuItem)).PerformClick();
		}

		/// <summary>Clicks a toolbar button by its position, separators counted, as the form's handlers number them.</summary>
		public static void Button(AppForm form, string toolBar, int index)
		{
			ToolBar bar = (ToolBar)Get(form, toolBar);
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[index]) });
		}

		/// <summary>Opens a menu as a click on its title does, so that its Popup handler enables the items.</summary>
		public static MenuItem Popup(AppForm form, string menu)
		{
			MenuItem item = (MenuItem)Get(form, menu);
			typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
			return item;
		}

		/// <summary>New document, then a label made through Page > CreateObject.</summary>
		public static void NewWithLabel(AppForm form, string name, string text)
		{
			Click(form, "menuItemInitBlank");
			Answer(Ok("txtName", name, "txtValue", text));
			Click(form, "menuItemCreateObject");
		}
	}
}
