// Stand-in for T-FLEX CAD's API: the host CAD system is not rebuilt here.
// Only the members ZenviTro calls; a Control draws the document's file name in place of T-FLEX's renderer.
namespace TFlex
{
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using TFlex.Model;

	public class ApplicationSessionSetup
	{
		public bool ReadOnly { get; set; }
		public bool EnableMacros { get; set; }
		public bool PromptToSaveModifiedDocuments { get; set; }
		public bool Enable3D { get; set; }
	}

	public class ApplicationOptions
	{
		public bool Precise3DObjectSelector { get; set; }
	}

	public static class Application
	{
		public static ApplicationOptions Options { get; } = new ApplicationOptions();

		// Library configurations (*.lcf paths) of the session.
		public static List<string> LibraryConfigurations { get; } = new List<string>();

		// The stand-in's session is this class's own state: nothing more to start.
		public static void InitSession(ApplicationSessionSetup setup)
		{
		}

		// Null when there is no such file.
		public static Document OpenDocument(string path)
		{
			return File.Exists(path) ? new Document(path) : null;
		}
	}

	public class Control : System.Windows.Forms.Control
	{
		Document document;

		public Document Document
		{
			get { return document; }
			set { document = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (document != null)
				TextRenderer.DrawText(e.Graphics, Path.GetFileName(document.FileName), Font, new System.Drawing.Point(8, 8), ForeColor);
		}
	}
}

namespace TFlex.Model
{
	public class Document
	{
		public Document(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; }
	}
}
