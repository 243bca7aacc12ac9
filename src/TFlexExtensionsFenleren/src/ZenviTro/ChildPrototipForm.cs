/*
 * Hosts one document in a control that fills the whole form; the document is opened from the given
 * path while the form is built.
 */
namespace ZenviTro
{
	using System;
	using System.Windows.Forms;

	public class ChildPrototipForm : System.Windows.Forms.Form
	{
		private TFlex.Control Document_TFCntrl;

		public ChildPrototipForm(string path)
		{
			InitializeComponent();

			// Open T-FLEX CAD document and show it in the control
			Document_TFCntrl.Document = TFlex.Application.OpenDocument(path);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Document_TFCntrl = new TFlex.Control();
			this.SuspendLayout();
			// 
			// Document_TFCntrl
			// 
			this.Document_TFCntrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Document_TFCntrl.Name = "Document_TFCntrl";
			this.Document_TFCntrl.TabIndex = 0;
			// 
			// ChildPrototipForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.Document_TFCntrl);
			this.Name = "ChildPrototipForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
