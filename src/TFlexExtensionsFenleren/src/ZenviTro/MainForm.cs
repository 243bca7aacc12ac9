/*
 * Hosts a multi-document viewer window for T-FLEX CAD files. The constructor starts a read-only
 * T-FLEX session before it builds the menus, so each child window opened later works inside that
 * session. Opening a file asks for a path through the project's own dialog wrapper. If a path is
 * chosen, the file is shown in a maximized child window that the Window menu lists by its path.
 * Other menu items open owned windows, arrange the children or exit, and hover handlers show hints
 * in the status bar.
 */
namespace ZenviTro
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	

	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip Main_mnStrp;
		private System.Windows.Forms.ToolStripMenuItem File_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Open_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Window_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem RegulateWindows_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Cascad_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Vertical_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Horizontal_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Exit_TlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem Help_tlStrpMnItm;
		private System.Windows.Forms.ToolStripMenuItem AboutProgram_TlStrpMnItm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// The status strip holds one spring label that stretches across the bar and shows the menu
		/// hints.
		/// </summary>
		private System.Windows.Forms.StatusStrip Main_sttsStrp;
		private System.Windows.Forms.ToolStripStatusLabel MenuState_tlStrpSttsLbl;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Keeps the most recently opened library configuration window.
		/// </summary>
		private ConfigLibForm openConfLib;
		private System.Windows.Forms.ToolStripMenuItem ConfigLib_TlStrpMnItm;
			
		public MainForm()
		{			
			
			//Constructor of T-FLEX CAD Session
			TFlex.ApplicationSessionSetup sessionSetup = new TFlex.ApplicationSessionSetup();
			// Settings go on the setup object before InitSession reads them, so documents open
			// read-only and closing modified ones shows no save prompt.
			sessionSetup.ReadOnly = true;
			sessionSetup.EnableMacros = true;
			sessionSetup.PromptToSaveModifiedDocuments = false;
			sessionSetup.Enable3D = true;
			TFlex.Application.Options.Precise3DObjectSelector = false;
			TFlex.Application.InitSession(sessionSetup);

			//
			//	Required for Windows Form Designer support
			//
			
			InitializeComponent();
		}


		#region Main_mnStrp menu Events
		// Open document from file menu
		private void Open_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			// This resolves to the ZenviTro wrapper, not the Windows Forms dialog, because the
			// enclosing namespace is searched first. Its FilePath stays null when the user cancels
			// or the dialog throws, because SelectFile swallows exceptions.
			OpenFileDialog OpenFilesDlg = new OpenFileDialog();
			OpenFilesDlg.Extension = "*.grb";
			OpenFilesDlg.SelectFile();

			if (OpenFilesDlg.FilePath == null)
				return;

			ChildPrototipForm ChildWnd = new ChildPrototipForm(OpenFilesDlg.FilePath);
			ChildWnd.MdiParent = this;			
			// Size is copied from the main form, but the Maximized state set below fills the MDI
			// client area anyway, so this size only applies once the window is restored.
			ChildWnd.Width = Size.Width;
			ChildWnd.Height = Size.Height;
			// The caption is the full path, and since Window_TlStrpMnItm is the MdiWindowListItem,
			// that path is what the Window menu lists for switching.
			ChildWnd.Text = OpenFilesDlg.FilePath;
			ChildWnd.ShowIcon = false;

			
			ChildWnd.WindowState = FormWindowState.Maximized;			
			ChildWnd.Show();
		}
		// Open config lib dialog window
		private void ConfigLibToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Each click creates a new instance and overwrites the field, so earlier configuration
			// windows stay open but are no longer referenced here.
			openConfLib = new ConfigLibForm();
			openConfLib.Owner = this; // Make main form parent for config lib form.
			openConfLib.Show();
		}
		// Exit from application
		private void Exit_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			// Closes all open forms and ends the message loop started in Program.Main.
			Application.Exit();
		}
		// Cascade window list case on
		private void Cascad_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			// Arranges the MDI children of this form, and does nothing when no child is open.
			LayoutMdi(MdiLayout.Cascade);
		}
		// Vertical tile window list case on
		private void Vertical_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}
		// Horizontal tile window list case on
		private void Horizontal_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}
		// Show about form
		private void AboutProgram_TlStrpMnItmClick(object sender, System.EventArgs e)
		{
			AboutProgramForm aboutF = new AboutProgramForm();
			aboutF.Owner = this; // make main form an owner of about form.
			aboutF.Show();
		}

		// Open file mouse hover set text in bar
		private void Open_TlStrpMnItmMouseHover(object sender, System.EventArgs e)
		{
			// Each hover handler pairs with a leave handler below, which blanks the label and
			// restores a transparent background so the hint disappears.
			MenuState_tlStrpSttsLbl.Text = "Открыть документ T-FLEX CAD";
			MenuState_tlStrpSttsLbl.BackColor = Color.Yellow;
		}

		// ConfigLib mouse hover set text in bar
		private void ConfigLib_TlStrpMnItmMouseHover(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "Открыть окно управления конфигурациями библиотек";
			MenuState_tlStrpSttsLbl.BackColor = Color.Yellow;
		}

		// Exit mouse hover set text in bar
		private void Exit_TlStrpMnItmMouseHover(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "Выход из приложения";
			MenuState_tlStrpSttsLbl.BackColor = Color.Yellow;
		}

		// Open file mouse leave reset text in bar
		private void Open_TlStrpMnItmMouseLeave(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "";
			MenuState_tlStrpSttsLbl.BackColor = Color.Transparent;
		}

		// ConfigLib mouse leave reset text in bar
		private void ConfigLib_TlStrpMnItmMouseLeave(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "";
			MenuState_tlStrpSttsLbl.BackColor = Color.Transparent;
		}

		// Exit mouse leave reset text in bar
		private void Exit_TlStrpMnItmMouseLeave(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "";
			MenuState_tlStrpSttsLbl.BackColor = Color.Transparent;
		}

		// Window mouse hover set text in bar
		private void Window_TlStrpMnItmMouseHover(object sender, System.EventArgs e)
		{
			// The Window menu is the MDI window list, hence the hint about switching windows.
			MenuState_tlStrpSttsLbl.Text = "Переключение между окнами";
			MenuState_tlStrpSttsLbl.BackColor = Color.Yellow;		
		}

		// Window mouse leave reset text in bar
		private void Window_TlStrpMnItmMouseLeave(object sender, System.EventArgs e)
		{
			MenuState_tlStrpSttsLbl.Text = "";
			MenuState_tlStrpSttsLbl.BackColor = Color.Transparent;
		}
		#endregion
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on a disposing call, while the base call always
			// runs so the form's own resources are freed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.Main_mnStrp = new System.Windows.Forms.MenuStrip();
			this.File_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Open_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ConfigLib_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Window_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.RegulateWindows_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Cascad_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Vertical_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Horizontal_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Help_tlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutProgram_TlStrpMnItm = new System.Windows.Forms.ToolStripMenuItem();
			this.Main_sttsStrp = new System.Windows.Forms.StatusStrip();
			this.MenuState_tlStrpSttsLbl = new System.Windows.Forms.ToolStripStatusLabel();
			this.Main_mnStrp.SuspendLayout();
			this.Main_sttsStrp.SuspendLayout();
			this.SuspendLayout();
			// 
			// Main_mnStrp
			// 
			this.Main_mnStrp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Main_mnStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_TlStrpMnItm,
            this.Window_TlStrpMnItm,
            this.RegulateWindows_TlStrpMnItm,
            this.Help_tlStrpMnItm});
			this.Main_mnStrp.Location = new System.Drawing.Point(0, 0);
			this.Main_mnStrp.MdiWindowListItem = this.Window_TlStrpMnItm;
			this.Main_mnStrp.Name = "Main_mnStrp";
			this.Main_mnStrp.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.Main_mnStrp.Size = new System.Drawing.Size(954, 24);
			this.Main_mnStrp.TabIndex = 1;
			this.Main_mnStrp.Text = "menuStrip1";
			// 
			// File_TlStrpMnItm
			// 
			this.File_TlStrpMnItm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Open_TlStrpMnItm,
            this.toolStripSeparator2,
            this.ConfigLib_TlStrpMnItm,
            this.toolStripSeparator1,
            this.Exit_TlStrpMnItm});
			this.File_TlStrpMnItm.Name = "File_TlStrpMnItm";
			this.File_TlStrpMnItm.Size = new System.Drawing.Size(45, 20);
			this.File_TlStrpMnItm.Text = "Файл";
			// 
			// Open_TlStrpMnItm
			// 
			this.Open_TlStrpMnItm.Name = "Open_TlStrpMnItm";
			this.Open_TlStrpMnItm.Size = new System.Drawing.Size(243, 22);
			this.Open_TlStrpMnItm.Text = "Открыть документ T-FLEX CAD";
			this.Open_TlStrpMnItm.MouseHover += new System.EventHandler(this.Open_TlStrpMnItmMouseHover);
			this.Open_TlStrpMnItm.MouseLeave += new System.EventHandler(this.Open_TlStrpMnItmMouseLeave);
			this.Open_TlStrpMnItm.Click += new System.EventHandler(this.Open_TlStrpMnItmClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
			// 
			// ConfigLib_TlStrpMnItm
			// 
			this.ConfigLib_TlStrpMnItm.Name = "ConfigLib_TlStrpMnItm";
			this.ConfigLib_TlStrpMnItm.Size = new System.Drawing.Size(243, 22);
			this.ConfigLib_TlStrpMnItm.Text = "Конфигурации библиотек...";
			this.ConfigLib_TlStrpMnItm.MouseHover += new System.EventHandler(this.ConfigLib_TlStrpMnItmMouseHover);
			this.ConfigLib_TlStrpMnItm.MouseLeave += new System.EventHandler(this.ConfigLib_TlStrpMnItmMouseLeave);
			this.ConfigLib_TlStrpMnItm.Click += new System.EventHandler(this.ConfigLibToolStripMenuItemClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
			// 
			// Exit_TlStrpMnItm
			// 
			this.Exit_TlStrpMnItm.Name = "Exit_TlStrpMnItm";
			this.Exit_TlStrpMnItm.Size = new System.Drawing.Size(243, 22);
			this.Exit_TlStrpMnItm.Text = "Выход";
			this.Exit_TlStrpMnItm.MouseHover += new System.EventHandler(this.Exit_TlStrpMnItmMouseHover);
			this.Exit_TlStrpMnItm.MouseLeave += new System.EventHandler(this.Exit_TlStrpMnItmMouseLeave);
			this.Exit_TlStrpMnItm.Click += new System.EventHandler(this.Exit_TlStrpMnItmClick);
			// 
			// Window_TlStrpMnItm
			// 
			this.Window_TlStrpMnItm.Name = "Window_TlStrpMnItm";
			this.Window_TlStrpMnItm.Size = new System.Drawing.Size(45, 20);
			this.Window_TlStrpMnItm.Text = "Окно";
			this.Window_TlStrpMnItm.MouseHover += new System.EventHandler(this.Window_TlStrpMnItmMouseHover);
			this.Window_TlStrpMnItm.MouseLeave += new System.EventHandler(this.Window_TlStrpMnItmMouseLeave);
			// 
			// RegulateWindows_TlStrpMnItm
			// 
			this.RegulateWindows_TlStrpMnItm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cascad_TlStrpMnItm,
            this.Vertical_TlStrpMnItm,
            this.Horizontal_TlStrpMnItm});
			this.RegulateWindows_TlStrpMnItm.Name = "RegulateWindows_TlStrpMnItm";
			this.RegulateWindows_TlStrpMnItm.Size = new System.Drawing.Size(114, 20);
			this.RegulateWindows_TlStrpMnItm.Text = "Упорядочить окна";
			// 
			// Cascad_TlStrpMnItm
			// 
			this.Cascad_TlStrpMnItm.Name = "Cascad_TlStrpMnItm";
			this.Cascad_TlStrpMnItm.Size = new System.Drawing.Size(165, 22);
			this.Cascad_TlStrpMnItm.Text = "Каскадом";
			this.Cascad_TlStrpMnItm.Click += new System.EventHandler(this.Cascad_TlStrpMnItmClick);
			// 
			// Vertical_TlStrpMnItm
			// 
			this.Vertical_TlStrpMnItm.Name = "Vertical_TlStrpMnItm";
			this.Vertical_TlStrpMnItm.Size = new System.Drawing.Size(165, 22);
			this.Vertical_TlStrpMnItm.Text = "По вертикали";
			this.Vertical_TlStrpMnItm.Click += new System.EventHandler(this.Vertical_TlStrpMnItmClick);
			// 
			// Horizontal_TlStrpMnItm
			// 
			this.Horizontal_TlStrpMnItm.Name = "Horizontal_TlStrpMnItm";
			this.Horizontal_TlStrpMnItm.Size = new System.Drawing.Size(165, 22);
			this.Horizontal_TlStrpMnItm.Text = "По горизонтали";
			this.Horizontal_TlStrpMnItm.Click += new System.EventHandler(this.Horizontal_TlStrpMnItmClick);
			// 
			// Help_tlStrpMnItm
			// 
			this.Help_tlStrpMnItm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutProgram_TlStrpMnItm});
			this.Help_tlStrpMnItm.Name = "Help_tlStrpMnItm";
			this.Help_tlStrpMnItm.Size = new System.Drawing.Size(24, 20);
			this.Help_tlStrpMnItm.Text = "?";
			// 
			// AboutProgram_TlStrpMnItm
			// 
			this.AboutProgram_TlStrpMnItm.Name = "AboutProgram_TlStrpMnItm";
			this.AboutProgram_TlStrpMnItm.Size = new System.Drawing.Size(161, 22);
			this.AboutProgram_TlStrpMnItm.Text = "О программе...";
			this.AboutProgram_TlStrpMnItm.Click += new System.EventHandler(this.AboutProgram_TlStrpMnItmClick);
			// 
			// Main_sttsStrp
			// 
			this.Main_sttsStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuState_tlStrpSttsLbl});
			this.Main_sttsStrp.Location = new System.Drawing.Point(0, 497);
			this.Main_sttsStrp.Name = "Main_sttsStrp";
			this.Main_sttsStrp.Size = new System.Drawing.Size(954, 22);
			this.Main_sttsStrp.TabIndex = 3;
			this.Main_sttsStrp.Text = "statusStrip1";
			// 
			// MenuState_tlStrpSttsLbl
			// 
			this.MenuState_tlStrpSttsLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MenuState_tlStrpSttsLbl.Name = "MenuState_tlStrpSttsLbl";
			this.MenuState_tlStrpSttsLbl.Size = new System.Drawing.Size(939, 17);
			this.MenuState_tlStrpSttsLbl.Spring = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(954, 519);
			this.Controls.Add(this.Main_sttsStrp);
			this.Controls.Add(this.Main_mnStrp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.Main_mnStrp;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MELRANEX T-FLEX Viewer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Main_mnStrp.ResumeLayout(false);
			this.Main_mnStrp.PerformLayout();
			this.Main_sttsStrp.ResumeLayout(false);
			this.Main_sttsStrp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
