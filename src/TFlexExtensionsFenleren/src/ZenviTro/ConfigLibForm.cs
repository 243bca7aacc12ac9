/*
 * Edits the session's library configuration list through a list box that mirrors it. The list box
 * loads from the session at construction. Add appends a chosen *.lcf path to both lists, and
 * Remove deletes the selected index from both.
 */
namespace ZenviTro
{
	using System;
	using System.Windows.Forms;

	public class ConfigLibForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox ConfigLib_lstBx;
		private System.Windows.Forms.Button Add_btn;
		private System.Windows.Forms.Button Remove_btn;

		public ConfigLibForm()
		{
			InitializeComponent();

			// Library configurations live in T-FLEX CAD session
			ConfigLib_lstBx.Items.AddRange(TFlex.Application.LibraryConfigurations.ToArray());
		}

		// Add library configuration chosen in file dialog
		private void Add_btnClick(object sender, System.EventArgs e)
		{
			OpenFileDialog OpenFilesDlg = new OpenFileDialog();
			OpenFilesDlg.Extension = "*.lcf";
			OpenFilesDlg.SelectFile();

			// A null path means no file was chosen, so neither list changes.
			if (OpenFilesDlg.FilePath == null)
				return;

			TFlex.Application.LibraryConfigurations.Add(OpenFilesDlg.FilePath);
			ConfigLib_lstBx.Items.Add(OpenFilesDlg.FilePath);
		}

		// Remove selected library configuration
		private void Remove_btnClick(object sender, System.EventArgs e)
		{
			int index = ConfigLib_lstBx.SelectedIndex;
			if (index < 0)
				return;

			// One index fits both lists only because every change is applied to both lists in
			// step.
			TFlex.Application.LibraryConfigurations.RemoveAt(index);
			ConfigLib_lstBx.Items.RemoveAt(index);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ConfigLib_lstBx = new System.Windows.Forms.ListBox();
			this.Add_btn = new System.Windows.Forms.Button();
			this.Remove_btn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ConfigLib_lstBx
			// 
			this.ConfigLib_lstBx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ConfigLib_lstBx.HorizontalScrollbar = true;
			this.ConfigLib_lstBx.Location = new System.Drawing.Point(12, 12);
			this.ConfigLib_lstBx.Name = "ConfigLib_lstBx";
			this.ConfigLib_lstBx.Size = new System.Drawing.Size(370, 199);
			this.ConfigLib_lstBx.TabIndex = 0;
			// 
			// Add_btn
			// 
			this.Add_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Add_btn.Location = new System.Drawing.Point(226, 221);
			this.Add_btn.Name = "Add_btn";
			this.Add_btn.Size = new System.Drawing.Size(75, 23);
			this.Add_btn.TabIndex = 1;
			this.Add_btn.Text = "Добавить...";
			this.Add_btn.Click += new System.EventHandler(this.Add_btnClick);
			// 
			// Remove_btn
			// 
			this.Remove_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Remove_btn.Location = new System.Drawing.Point(307, 221);
			this.Remove_btn.Name = "Remove_btn";
			this.Remove_btn.Size = new System.Drawing.Size(75, 23);
			this.Remove_btn.TabIndex = 2;
			this.Remove_btn.Text = "Удалить";
			this.Remove_btn.Click += new System.EventHandler(this.Remove_btnClick);
			// 
			// ConfigLibForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 256);
			this.Controls.Add(this.ConfigLib_lstBx);
			this.Controls.Add(this.Add_btn);
			this.Controls.Add(this.Remove_btn);
			this.Name = "ConfigLibForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Конфигурации библиотек";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
