/*
 * Shows a fixed-size dialog with the program name and a version line; OK closes it.
 */
namespace ZenviTro
{
	using System;
	using System.Windows.Forms;

	public class AboutProgramForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ProgramName_lbl;
		private System.Windows.Forms.Label Version_lbl;
		private System.Windows.Forms.Button Ok_btn;

		public AboutProgramForm()
		{
			InitializeComponent();
			// The version is read from assembly metadata at construction, so the label follows the
			// build without changes to the designer text.
			Version_lbl.Text = "Версия " + typeof(AboutProgramForm).Assembly.GetName().Version;
		}

		// Close about form
		private void Ok_btnClick(object sender, System.EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ProgramName_lbl = new System.Windows.Forms.Label();
			this.Version_lbl = new System.Windows.Forms.Label();
			this.Ok_btn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProgramName_lbl
			// 
			this.ProgramName_lbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ProgramName_lbl.Location = new System.Drawing.Point(12, 15);
			this.ProgramName_lbl.Name = "ProgramName_lbl";
			this.ProgramName_lbl.Size = new System.Drawing.Size(270, 20);
			this.ProgramName_lbl.Text = "MELRANEX T-FLEX Viewer";
			// 
			// Version_lbl
			// 
			this.Version_lbl.Location = new System.Drawing.Point(12, 45);
			this.Version_lbl.Name = "Version_lbl";
			this.Version_lbl.Size = new System.Drawing.Size(270, 20);
			// 
			// Ok_btn
			// 
			this.Ok_btn.Location = new System.Drawing.Point(207, 75);
			this.Ok_btn.Name = "Ok_btn";
			this.Ok_btn.Size = new System.Drawing.Size(75, 23);
			this.Ok_btn.TabIndex = 0;
			this.Ok_btn.Text = "OK";
			this.Ok_btn.Click += new System.EventHandler(this.Ok_btnClick);
			// 
			// AboutProgramForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 110);
			this.Controls.Add(this.ProgramName_lbl);
			this.Controls.Add(this.Version_lbl);
			this.Controls.Add(this.Ok_btn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutProgramForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
