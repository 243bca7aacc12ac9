/*
 * Drives the main window through its menus in-process and checks its title, MDI children, window
 * arrangement, library configurations, about window, exit and status-bar hints. File dialogs that
 * the menus open are answered by a WinForms timer that ticks inside the dialog's modal loop. Each
 * test gets a fresh form and an empty temporary folder, and Dispose closes every open form and
 * deletes the folder. Tests share Application.OpenForms and the static library configuration list,
 * so the assembly attribute turns off parallel runs.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenviTro.Tests
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	public class MainFormTests : IDisposable
	{
		readonly MainForm form = new MainForm();
		/// <summary>
		/// Unique for each test instance, because xUnit builds a new class instance per test; it is
		/// created in the constructor and deleted recursively in Dispose.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		public MainFormTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// ToArray takes a snapshot first, because disposing a form removes it from the live
			// OpenForms collection being enumerated.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Dispose();
			Directory.Delete(dir, true);
		}

		[Fact]
		public void StartOpensMaximizedMdiWindowWithMenus()
		{
			Assert.Equal("MELRANEX T-FLEX Viewer", form.Text);
			Assert.True(form.IsMdiContainer);
			Assert.Equal(FormWindowState.Maximized, form.WindowState);
			Assert.Equal(16, form.Icon.Width);
			Assert.Equal(new[] { "Файл", "Окно", "Упорядочить окна", "?" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
			Assert.NotNull(Find<StatusStrip>(form));
		}

		[Fact]
		public void OpenShowsChosenDocumentInMaximizedChild()
		{
			// The middle Open is cancelled, and the assertion below shows that it adds no child:
			// only the two accepted files become children, in order.
			string first = NewFile("first.grb"), second = NewFile("second.grb");
			Answering(first, Item("Open_TlStrpMnItm").PerformClick);
			Answering(null, Item("Open_TlStrpMnItm").PerformClick);
			Answering(second, Item("Open_TlStrpMnItm").PerformClick);

			Assert.Equal(new[] { first, second }, form.MdiChildren.Select(c => c.Text));
			Form child = form.MdiChildren[0];
			Assert.Equal(FormWindowState.Maximized, child.WindowState);
			Assert.False(child.ShowIcon);
			Assert.Equal(first, Find<TFlex.Control>(child).Document.FileName);
		}

		[Fact]
		public void SelectFileHandsBackDocumentShownInControl()
		{
			string path = NewFile("part.grb");
			ZenviTro.OpenFileDialog dialog = new ZenviTro.OpenFileDialog();
			dialog.Extension = "*.grb";
			TFlex.Model.Document document = null;
			TFlex.Control control = new TFlex.Control();

			// SelectFile fills both ref arguments, and the document it hands back must be the same
			// object the control shows.
			Answering(path, () => dialog.SelectFile(ref document, ref control));

			Assert.Equal(path, document.FileName);
			Assert.Same(document, control.Document);
			Assert.Equal(path, dialog.FilePath);
		}

		[Fact]
		public void WindowMenuListsChildrenAndSwitches()
		{
			// Unlike the menu-only tests, the form is shown here, because the drop-down and MDI
			// activation act on a visible window.
			form.Show();
			Answering(NewFile("a.grb"), Item("Open_TlStrpMnItm").PerformClick);
			Answering(NewFile("b.grb"), Item("Open_TlStrpMnItm").PerformClick);
			ToolStripMenuItem window = Item("Window_TlStrpMnItm");
			window.ShowDropDown();

			ToolStripItem[] items = window.DropDownItems.Cast<ToolStripItem>().ToArray();
			Assert.Equal(2, items.Length);
			items.First(i => i.Text.Contains("a.grb")).PerformClick();
			// Clicking the a.grb entry, which was opened first, must activate MdiChildren[0] even
			// though b.grb was opened last.
			Assert.Same(form.MdiChildren[0], form.ActiveMdiChild);
		}

		[Fact]
		public void ArrangeMenuLaysOutChildren()
		{
			form.Show();
			Answering(NewFile("a.grb"), Item("Open_TlStrpMnItm").PerformClick);
			Answering(NewFile("b.grb"), Item("Open_TlStrpMnItm").PerformClick);
			Form a = form.MdiChildren[0], b = form.MdiChildren[1];

			// Vertical tiling puts the windows side by side (same Top), horizontal tiling stacks
			// them (same Left), and cascading offsets both coordinates.
			Item("Vertical_TlStrpMnItm").PerformClick();
			Assert.Equal(a.Top, b.Top);
			Assert.NotEqual(a.Left, b.Left);
			Item("Horizontal_TlStrpMnItm").PerformClick();
			Assert.Equal(a.Left, b.Left);
			Assert.NotEqual(a.Top, b.Top);
			Item("Cascad_TlStrpMnItm").PerformClick();
			Assert.NotEqual(a.Left, b.Left);
			Assert.NotEqual(a.Top, b.Top);
		}

		[Fact]
		public void ConfigLibKeepsSessionConfigurations()
		{
			string first = NewFile("first.lcf"), second = NewFile("second.lcf");
			// The session list is static, so it is cleared first to start from zero entries.
			TFlex.Application.LibraryConfigurations.Clear();
			Item("ConfigLib_TlStrpMnItm").PerformClick();
			ConfigLibForm window = (ConfigLibForm)form.OwnedForms.Single();
			ListBox list = Find<ListBox>(window);
			Button add = Find<Button>(window, c => c.Text == "Добавить..."), remove = Find<Button>(window, c => c.Text == "Удалить");

			Answering(first, add.PerformClick);
			Answering(null, add.PerformClick);
			Answering(second, add.PerformClick);
			Assert.Equal(new[] { first, second }, list.Items.Cast<string>());
			// With nothing selected, Remove does nothing, and both entries stay.
			remove.PerformClick();
			Assert.Equal(2, list.Items.Count);
			// Removing index 0 drops first.lcf from the list box and the session list together.
			list.SelectedIndex = 0;
			remove.PerformClick();
			window.Close();

			// The reopened window reloads from the session list, so only second.lcf survives the
			// close.
			Item("ConfigLib_TlStrpMnItm").PerformClick();
			Assert.Equal(new[] { second }, Find<ListBox>(form.OwnedForms.Last()).Items.Cast<string>());
		}

		[Fact]
		public void AboutOpensOwnedWindowNamingProgramAndVersion()
		{
			Item("AboutProgram_TlStrpMnItm").PerformClick();

			Form about = form.OwnedForms.Single();
			Assert.True(about.Visible);
			Assert.NotNull(Find<Label>(about, c => c.Text == "MELRANEX T-FLEX Viewer"));
			Assert.NotNull(Find<Label>(about, c => c.Text == "Версия " + typeof(MainForm).Assembly.GetName().Version));
			Find<Button>(about).PerformClick();
			Assert.False(about.Visible);
		}

		[Fact]
		public void ExitEndsProgram()
		{
			// exit clicks Exit from inside the message loop after 100 ms; stuck closes the form
			// after 5 s so that a failing test cannot hang Application.Run.
			Timer exit = new Timer { Interval = 100 }, stuck = new Timer { Interval = 5000 };
			exit.Tick += delegate { exit.Stop(); Item("Exit_TlStrpMnItm").PerformClick(); };
			stuck.Tick += delegate { stuck.Stop(); form.Close(); };
			exit.Start();
			stuck.Start();

			Application.Run(form);

			// If Exit ended the loop, stuck never ticked and is still enabled; it stops itself
			// only when it has to close the form.
			Assert.True(stuck.Enabled, "Выход did not end the program");
			stuck.Dispose();
			exit.Dispose();
		}

		[Fact]
		public void HoverShowsHintOnYellowAndLeaveClearsIt()
		{
			ToolStripStatusLabel hint = (ToolStripStatusLabel)Find<StatusStrip>(form).Items[0];
			// The hover and leave handlers are protected, so reflection raises them directly
			// without moving the mouse.
			MethodInfo hover = typeof(ToolStripItem).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);
			MethodInfo leave = typeof(ToolStripItem).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (string name in new[] { "Open_TlStrpMnItm", "ConfigLib_TlStrpMnItm", "Exit_TlStrpMnItm", "Window_TlStrpMnItm" })
			{
				// While hovered, each item must show a non-empty hint on yellow; after the mouse
				// leaves, the text must be empty and the background transparent.
				hover.Invoke(Item(name), new object[] { EventArgs.Empty });
				Assert.Equal(Color.Yellow, hint.BackColor);
				Assert.NotEqual("", hint.Text);
				leave.Invoke(Item(name), new object[] { EventArgs.Empty });
				Assert.Equal("", hint.Text);
				Assert.Equal(Color.Transparent, hint.BackColor);
			}
		}

		string NewFile(string name)
		{
			string path = Path.Combine(dir, name);
			// The file must exist, because OpenDocument returns null for a missing path.
			File.WriteAllText(path, name);
			return path;
		}

		ToolStripMenuItem Item(string name)
		{
			// Menu items are private fields looked up by name, so a misspelt name makes GetField
			// return null and the call throw.
			return (ToolStripMenuItem)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static T Find<T>(Control parent, Func<Control, bool> match = null) where T : Control
		{
			// Depth-first search: it returns the parent itself when it matches both the type and
			// the predicate, and otherwise the first match among its children in order; it returns
			// null when nothing matches.
			return parent is T && (match == null || match(parent)) ? (T)parent : parent.Controls.Cast<Control>().Select(c => Find<T>(c, match)).FirstOrDefault(c => c != null);
		}

		// Runs click while answering the file dialog it shows: path, or Cancel when null.
		static void Answering(string path, Action click)
		{
			// click blocks inside the modal dialog's own message loop, so the answer comes from
			// this timer, which polls every 200 ms inside that loop.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form dialog in Application.OpenForms)
				{
					// The first open form that holds a ComboBox with empty text is taken as the
					// dialog; forms without one are skipped, and polling continues.
					Control name = Find<ComboBox>(dialog, c => c.Text == "");
					if (name == null)
						continue;
					// The timer is stopped before answering, so a later tick cannot act on the
					// next dialog.
					timer.Stop();
					if (path != null)
						name.Text = path;
					Find<Button>(dialog, c => c.Text == (path == null ? "Cancel" : "Open")).PerformClick();
					break;
				}
			};
			timer.Start();
			click();
			// The timer is disposed as soon as click returns, so it cannot tick during a later
			// call.
			timer.Dispose();
		}
	}
}
